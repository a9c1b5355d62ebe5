/*
 * Shared base for file and folder actions that holds the Path property. Path is saved and restored
 * under PropertyFileFolderPath and rendered by BuildFolderFileStringContent. Subclasses override
 * that method to add lines, while ToStringContent keeps calling it.
 */
using System.Collections.Generic;
using System.Text;

namespace GenRpa
{
    public abstract class FileFolderAction : DefaultAction
    {
        private string _path;
        public string Path { get => _path; set { _path = value; OnChanged(); } }

        public override List<PropertyInfo> ToProperties()
        {
            List<PropertyInfo> properties = base.ToProperties();

            // Skipped when empty, like every property added through AddProperty.
            AddProperty(properties, ModelKeyString.PropertyFileFolderPath, _path);

            return properties;
        }

        protected override void LoadProperty(PropertyInfo property)
        {
            if (property.Key == ModelKeyString.PropertyFileFolderPath)
            {
                // Assigned to the field so loading does not raise Changed.
                _path = property.Value;
            }
            else
            {
                base.LoadProperty(property);
            }
        }

        protected virtual void BuildFolderFileStringContent(StringBuilder stringBuilder)
        {
            stringBuilder.Append(BuildLabelString(ModelString.ContentLabel_FolderPath));
            stringBuilder.Append(_path);
        }

        public override string ToStringContent()
        {
            StringBuilder stringBuilder = new StringBuilder();
            BuildFolderFileStringContent(stringBuilder);

            return stringBuilder.ToString();
        }
    }
}
