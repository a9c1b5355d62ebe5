/*
 * Runs each file and folder action against the temp folder from TestBase and checks the effect on
 * disk, the reported result and the failure message. Every action succeeds without error when its
 * source is already gone, and fails naming the field by its label when a required field is empty.
 * The last tests check how properties are saved and loaded, and the "label: value" text that
 * ToStringContent builds.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace GenRpa.Tests
{
    public class FileFolderActionTests : TestBase
    {
        [Fact]
        public void FileDeleteRemovesTheFileAndSkipsAMissingOne()
        {
            string file = MakeFile(TempFolder, "a.txt");
            var delete = new FileDeleteAction { Path = file };

            Assert.True(RunAndReport(delete).IsSuccess);
            Assert.False(File.Exists(file));
            // A second run on the already deleted file still reports success.
            Assert.True(RunAndReport(delete).IsSuccess);
            Assert.Equal((false, "경로 - null일 수 없습니다."), RunAndReport(new FileDeleteAction()));
        }

        [Fact]
        public void FileMoveReplacesTheTargetFileAndSkipsMissingFolders()
        {
            string source = Path.Combine(TempFolder, "in");
            string target = Path.Combine(TempFolder, "out");
            MakeFile(source, "a.txt", "new");
            // The target already holds an "old" a.txt, and the move overwrites it with the "new"
            // one.
            MakeFile(target, "a.txt", "old");
            var move = new FileMoveAction { FileName = "a.txt", Path = source, TargetPath = target };

            Assert.True(RunAndReport(move).IsSuccess);
            Assert.False(File.Exists(Path.Combine(source, "a.txt")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(target, "a.txt")));

            MakeFile(source, "a.txt");
            // When the target folder does not exist, the run reports success but leaves the source
            // file where it is.
            move.TargetPath = Path.Combine(TempFolder, "missing");
            Assert.True(RunAndReport(move).IsSuccess);
            Assert.True(File.Exists(Path.Combine(source, "a.txt")));

            // When the target is the same as the source, the run succeeds and the file stays in
            // place.
            move.TargetPath = source;
            Assert.True(RunAndReport(move).IsSuccess);
            Assert.True(File.Exists(Path.Combine(source, "a.txt")));
        }

        [Fact]
        public void FileMoveNamesTheEmptyField()
        {
            // Each case leaves a different one of the three fields empty, and the message names
            // that field.
            Assert.Equal((false, "이름 - null일 수 없습니다."), RunAndReport(new FileMoveAction { Path = "a", TargetPath = "b" }));
            Assert.Equal((false, "경로 - null일 수 없습니다."), RunAndReport(new FileMoveAction { FileName = "a", TargetPath = "b" }));
            Assert.Equal((false, "대상 경로 - null일 수 없습니다."), RunAndReport(new FileMoveAction { FileName = "a", Path = "b" }));
        }

        [Fact]
        public void FolderDeleteRemovesAllContentsAndSkipsAMissingFolder()
        {
            string folder = Path.Combine(TempFolder, "data");
            // The file sits inside a nested subfolder, so the delete has to remove the folder's
            // contents recursively.
            MakeFile(Path.Combine(folder, "sub"), "a.txt");
            var delete = new FolderDeleteAction { Path = folder };

            Assert.True(RunAndReport(delete).IsSuccess);
            Assert.False(Directory.Exists(folder));
            Assert.True(RunAndReport(delete).IsSuccess);
            // Deleting a missing folder succeeds, but leaving Path unset fails.
            Assert.False(RunAndReport(new FolderDeleteAction()).IsSuccess);
        }

        [Fact]
        public void FolderMoveKeepsTheNameAndReplacesTheTargetFolder()
        {
            string folder = Path.Combine(TempFolder, "data");
            string target = Path.Combine(TempFolder, "out");
            MakeFile(folder, "new.txt");
            // The target already contains a "data" folder with old.txt, and the move replaces that
            // whole folder instead of merging into it.
            MakeFile(Path.Combine(target, "data"), "old.txt");

            Assert.True(RunAndReport(new FolderMoveAction { Path = folder, TargetPath = target }).IsSuccess);
            Assert.False(Directory.Exists(folder));
            Assert.True(File.Exists(Path.Combine(target, "data", "new.txt")));
            Assert.False(File.Exists(Path.Combine(target, "data", "old.txt")));

            // Moving a folder into the parent it already has succeeds and keeps its contents.
            Assert.True(RunAndReport(new FolderMoveAction { Path = Path.Combine(target, "data"), TargetPath = target }).IsSuccess);
            Assert.True(File.Exists(Path.Combine(target, "data", "new.txt")));
            // With no TargetPath set, the run fails.
            Assert.False(RunAndReport(new FolderMoveAction { Path = folder }).IsSuccess);
        }

        [Fact]
        public void FolderFileListStoresTopLevelFullPaths()
        {
            string a = MakeFile(TempFolder, "a.txt");
            string b = MakeFile(TempFolder, "b.txt");
            // c.txt sits in a subfolder and is left out, since only top-level files are listed, as
            // full paths.
            MakeFile(Path.Combine(TempFolder, "sub"), "c.txt");
            var list = new FolderFileListGetAction { Path = TempFolder, Variable = "@files" };

            Assert.True(RunAndReport(list).IsSuccess);
            var files = (List<string>)ProcessVariableDictionary.GetVariableValue("@files").Value;
            // The list is sorted before the comparison because the test does not rely on the order
            // the files come back in.
            files.Sort();
            Assert.Equal(new[] { a, b }, files);
            Assert.Equal((false, "변수 - null일 수 없습니다."), RunAndReport(new FolderFileListGetAction { Path = TempFolder }));
        }

        [Fact]
        public void PropertiesSaveInLevelOrderAndReloadEqual()
        {
            var move = new FileMoveAction { Variable = "@v", Path = "in", TargetPath = "out", FileName = "a.txt" };
            List<PropertyInfo> saved = move.ToProperties();
            // Properties are saved with their keys in this fixed order.
            Assert.Equal(new[] { "variable", "path", "targetPath", "fileName" }, saved.ConvertAll(p => p.Key));

            var loaded = new FileMoveAction();
            // The unknown key is ignored on load, so the reloaded action saves the same list and
            // shows the same content.
            loaded.LoadProperties(new List<PropertyInfo>(saved) { new PropertyInfo("unknown", "x") });
            Assert.Equal(saved, loaded.ToProperties());
            Assert.Equal(move.ToStringContent(), loaded.ToStringContent());

            Assert.Equal(new[] { "value" }, new ClipboardTextWriteAction { Value = "v" }.ToProperties().ConvertAll(p => p.Key));
            // A property set to an empty string is not saved at all.
            Assert.Empty(new FileMoveAction { Path = "" }.ToProperties());
        }

        [Fact]
        public void ContentShowsLabelValueLines()
        {
            string nl = System.Environment.NewLine;
            var move = new FileMoveAction { FileName = "a.txt", Path = "in", TargetPath = "out" };
            // Content puts one "label: value" line per set field, joined by NewLine, with the name
            // first; the unset Variable produces no line.
            Assert.Equal("이름: a.txt" + nl + "경로: in" + nl + "대상 경로: out", move.ToStringContent());
            Assert.Equal("경로: in" + nl + "대상 경로: out", new FolderMoveAction { Path = "in", TargetPath = "out" }.ToStringContent());
            Assert.Equal("경로: in" + nl + "변수: @f", new FolderFileListGetAction { Path = "in", Variable = "@f" }.ToStringContent());
            Assert.Equal("값: v", new ClipboardTextWriteAction { Value = "v" }.ToStringContent());
        }
    }
}
