/*
 * Deletes the file at Path if it exists; a missing file is not an error, while an empty Path
 * throws.
 */
using System.IO;

namespace GenRpa
{
    public class FileDeleteAction : FileFolderAction
    {
        protected override void RunInternal()
        {
            CheckStringNullOrEmpty(ModelString.ContentLabel_FolderPath, Path);

            if (File.Exists(Path) == true)
            {
                File.Delete(Path);
            }
        }
    }
}
