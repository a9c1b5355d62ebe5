/*
 * Moves the Path folder, under its own name, into the TargetPath folder, replacing any folder of
 * that name already there.
 */
using System.IO;

namespace GenRpa
{
    public class FolderMoveAction : FileFolderMoveAction
    {
        protected override void RunInternal()
        {
            CheckStringNullOrEmpty(ModelString.ContentLabel_FolderPath, Path);
            CheckStringNullOrEmpty(ModelString.ContentLabel_FolderTargetPath, TargetPath);

            if (Directory.Exists(Path) == true)
            {
                var directoryInfo = new DirectoryInfo(Path);
                // The last segment of Path becomes the name under TargetPath: Path "C:\data\in"
                // and TargetPath "D:\out" give D:\out\in.
                string folderName = directoryInfo.Name;

                string destinationPath = System.IO.Path.Combine(TargetPath, folderName);

                // A target that already holds this folder leaves it in place; deleting the
                // destination there would delete the source.
                if (System.IO.Path.GetFullPath(destinationPath) == System.IO.Path.TrimEndingDirectorySeparator(directoryInfo.FullName))
                {
                    return;
                }

                if(Directory.Exists(destinationPath) == true)
                {
                    // Removed recursively because Directory.Move fails when the destination
                    // exists.
                    Directory.Delete(destinationPath, true);
                }

                Directory.Move(Path, destinationPath);
            }
        }
    }
}
