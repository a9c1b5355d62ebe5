/*
 * Moves a named file from the Path folder into the TargetPath folder, replacing a file of the same
 * name there. FileName, Path and TargetPath are all required. A missing source file or target
 * folder makes the run a silent no-op. FileName is persisted under PropertyFileName on top of the
 * path properties from its bases.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GenRpa
{
    public class FileMoveAction : FileFolderMoveAction
    {
        private string _fileName;
        public string FileName { get => _fileName; set { _fileName = value; OnChanged(); } }

        public override List<PropertyInfo> ToProperties()
        {
            List<PropertyInfo> properties = base.ToProperties();

            AddProperty(properties, ModelKeyString.PropertyFileName, _fileName);

            return properties;
        }

        protected override void LoadProperty(PropertyInfo property)
        {
            if (property.Key == ModelKeyString.PropertyFileName)
            {
                _fileName = property.Value;
            }
            else
            {
                base.LoadProperty(property);
            }
        }

        public override string ToStringContent()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // The file name line comes first, then the path and target lines from
            // FileFolderMoveAction.
            stringBuilder.Append(BuildLabelString(ModelString.ContentLabel_FileName));
            stringBuilder.Append(_fileName);

            stringBuilder.Append(System.Environment.NewLine);
            BuildFolderFileStringContent(stringBuilder);

            return stringBuilder.ToString();
        }

        protected override void RunInternal()
        {
            CheckStringNullOrEmpty(ModelString.ContentLabel_FileName, _fileName);
            CheckStringNullOrEmpty(ModelString.ContentLabel_FolderPath, Path);
            CheckStringNullOrEmpty(ModelString.ContentLabel_FolderTargetPath, TargetPath);

            // Both paths share the file name: Path "C:\in", TargetPath "C:\out" and FileName
            // "a.txt" give C:\in\a.txt moved to C:\out\a.txt.
            string sourcePath = System.IO.Path.Combine(Path, _fileName);
            string destinationPath = System.IO.Path.Combine(TargetPath, _fileName);

            if (File.Exists(sourcePath) == true && Directory.Exists(TargetPath) == true)
            {
                // A target that is the Path folder leaves the file in place; deleting the
                // destination there would delete the source.
                if (System.IO.Path.GetFullPath(destinationPath) == System.IO.Path.GetFullPath(sourcePath))
                {
                    return;
                }

                // Cleared first because File.Move without an overwrite flag throws when the
                // destination exists.
                if (File.Exists(destinationPath) == true)
                {
                    File.Delete(destinationPath);
                }

                File.Move(sourcePath, destinationPath);
            }
        }
    }
}
