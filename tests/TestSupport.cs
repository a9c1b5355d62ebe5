using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GenRpa.Tests
{
    /// <summary>
    /// Clears the shared variables and makes a fresh temp folder for each test.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string TempFolder = Path.Combine(Path.GetTempPath(), "genrpa-" + Guid.NewGuid().ToString("N"));

        protected TestBase()
        {
            ProcessVariableDictionary.Initialize();
            Directory.CreateDirectory(TempFolder);
        }

        public void Dispose()
        {
            Directory.Delete(TempFolder, true);
        }

        protected string MakeFile(string folder, string name, string text = "x")
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Runs the element and returns what RunResultChanged reported, after checking it matches
        /// IsRunSuccess.
        /// </summary>
        protected static (bool IsSuccess, string Message) RunAndReport(ProcessElement element)
        {
            (bool, string) reported = (false, null);
            element.RunResultChanged = (isSuccess, message) => reported = (isSuccess, message);
            element.Run();
            Assert.Equal(element.IsRunSuccess, reported.Item1);
            return reported;
        }
    }
}
