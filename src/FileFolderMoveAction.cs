/*
 * Adds a TargetPath to the file and folder base for move actions. TargetPath is persisted under
 * PropertyFileFolderTargetPath. The overridden content builder appends it as a second labelled
 * line after the path, so every caller of BuildFolderFileStringContent gets both lines.
 */
using System.Collections.Generic;
using System.Text;

namespace GenRpa
{
    public abstract class FileFolderMoveAction : FileFolderAction
    {
        private string _targetPath;
        public string TargetPath { get => _targetPath; set { _targetPath = value; OnChanged(); } }

        public override List<PropertyInfo> ToProperties()
        {
            List<PropertyInfo> properties = base.ToProperties();

            AddProperty(properties, ModelKeyString.PropertyFileFolderTargetPath, _targetPath);

            return properties;
        }

        protected override void LoadProperty(PropertyInfo property)
        {
            if (property.Key == ModelKeyString.PropertyFileFolderTargetPath)
            {
                _targetPath = property.Value;
            }
            else
            {
                // Other keys fall through to FileFolderAction and then to ProcessElement.
                base.LoadProperty(property);
            }
        }

        protected override void BuildFolderFileStringContent(StringBuilder stringBuilder)
        {
            // The base writes the path line first and the target line follows on a new line, for
            // example "경로: C:\a" then "대상 경로: C:\b".
            base.BuildFolderFileStringContent(stringBuilder);
            stringBuilder.Append(System.Environment.NewLine);
            stringBuilder.Append(BuildLabelString(ModelString.ContentLabel_FolderTargetPath));
            stringBuilder.Append(_targetPath);
        }

        public override string ToStringContent()
        {
            StringBuilder stringBuilder = new StringBuilder();
            BuildFolderFileStringContent(stringBuilder);

            return stringBuilder.ToString();
        }
    }
}
