/*
 * Deletes the folder at Path together with everything inside it; a missing folder is not an error.
 */
using System.IO;

namespace GenRpa
{
    public class FolderDeleteAction : FileFolderAction
    {
        protected override void RunInternal()
        {
            CheckStringNullOrEmpty(ModelString.ContentLabel_FolderPath, Path);

            if (Directory.Exists(Path) == true)
            {
                // Passing true makes the delete recursive, so non-empty folders are removed too.
                Directory.Delete(Path, true);
            }
        }
    }
}
