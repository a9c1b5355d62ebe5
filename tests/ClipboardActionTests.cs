/*
 * Checks clipboard writes by writing a value and reading it back into a variable. The read-back
 * goes through the shared clipboard and the ProcessVariableDictionary, which TestBase clears
 * before each test.
 */
using Xunit;

namespace GenRpa.Tests
{
    public class ClipboardActionTests : TestBase
    {
        private static string WriteAndReadBack(string value)
        {
            var write = new ClipboardTextWriteAction { Value = value };
            // A successful run reports exactly true together with an empty message.
            Assert.Equal((true, string.Empty), RunAndReport(write));

            var get = new ClipboardTextGetAction { Variable = "@read" };
            Assert.True(RunAndReport(get).IsSuccess);
            return ProcessVariableDictionary.GetVariableValue("@read").ToString();
        }

        [Fact]
        public void WriteResolvesLiteralVariableAndFormatValues()
        {
            ProcessVariableDictionary.AddVariableValue("@name", new ProcessVariableValue("Kim"));
            ProcessVariableDictionary.AddVariableValue("@n", new ProcessVariableValue(3));

            // Non-ASCII text passes through unchanged.
            Assert.Equal("안녕 text", WriteAndReadBack("안녕 text"));
            Assert.Equal("Kim", WriteAndReadBack("@name"));
            // The names after the format string's comma fill {0} and {1} in order, and the space
            // after the comma is tolerated.
            Assert.Equal("Hi Kim 3", WriteAndReadBack("$Hi {0} {1},@name, @n"));
            // An unregistered name writes an empty string, not the literal "@unknown".
            Assert.Equal(string.Empty, WriteAndReadBack("@unknown"));

            // A variable that is declared but has no value fills its placeholder with nothing,
            // which leaves "Hi ".
            ProcessVariableDictionary.AddVariable("@declared");
            Assert.Equal("Hi ", WriteAndReadBack("$Hi {0},@declared"));
        }

        [Fact]
        public void WriteFailsOnEmptyValueOrMissingFormatArgument()
        {
            Assert.Equal((false, "값 - null일 수 없습니다."), RunAndReport(new ClipboardTextWriteAction()));
            // Two placeholders with only one argument make the run fail.
            Assert.False(RunAndReport(new ClipboardTextWriteAction { Value = "$Hi {0} {1},@a" }).IsSuccess);
        }

        [Fact]
        public void GetStoresTextUnderItsVariableForALaterWrite()
        {
            new ClipboardTextWriteAction { Value = "copied" }.Run();
            var get = new ClipboardTextGetAction { Variable = "@clip" };
            Assert.True(RunAndReport(get).IsSuccess);

            // Writing "@clip" back returns "copied", which shows the get action stored the
            // clipboard text under that variable.
            Assert.Equal("copied", WriteAndReadBack("@clip"));
            Assert.Equal("변수: @clip", get.ToStringContent());
        }
    }
}
