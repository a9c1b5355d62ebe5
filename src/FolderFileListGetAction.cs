/*
 * Stores the paths of the files directly inside the Path folder as a List<string> under Variable.
 * Subfolders are not searched.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace GenRpa
{
    public class FolderFileListGetAction : FileFolderAction
    {
        public override string ToStringContent()
        {
            StringBuilder stringBuilder = new StringBuilder();

            BuildFolderFileStringContent(stringBuilder);
            stringBuilder.Append(System.Environment.NewLine);
            stringBuilder.Append(BuildLabelString(ModelString.ContentLabel_Variable));
            stringBuilder.Append(Variable);

            return stringBuilder.ToString();
        }

        protected override void RunInternal()
        {
            CheckStringNullOrEmpty(ModelString.ContentLabel_FolderPath, Path);
            CheckStringNullOrEmpty(ModelString.ContentLabel_Variable, Variable);

            // If the folder is missing nothing is stored, so any earlier value of the variable
            // stays.
            if (Directory.Exists(Path) == true)
            {
                // Top level only; each entry begins with Path as given and is not just a bare file
                // name.
                string[] files = Directory.GetFiles(Path);

                AddVariableValue(Variable, files.ToList());
            }
        }
    }
}
