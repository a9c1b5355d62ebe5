/*
 * Builds a temporary folder holding three small files, then runs each file, folder and clipboard
 * action once in turn. Every action goes through Run, which shows the action's type and settings,
 * runs it, then prints its reported result and a check of what changed. The actions share one
 * static ProcessVariableDictionary and depend on order: the listing runs before a.txt moves,
 * "@name" is stored before the clipboard write, and the final delete removes everything the
 * earlier steps left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GenRpa;

// Creates the real actions over a temp folder, runs each and prints its settings, result and effect.
string root = Path.Combine(Path.GetTempPath(), "genrpa-example-" + Guid.NewGuid().ToString("N"));
string inbox = Path.Combine(root, "in");
string outbox = Path.Combine(root, "out");
Directory.CreateDirectory(inbox);
Directory.CreateDirectory(outbox);
foreach (string name in new[] { "a.txt", "b.txt", "c.txt" })
{
    File.WriteAllText(Path.Combine(inbox, name), name);
}

void Run(ProcessElement action, Func<string> effect)
{
    action.RunResultChanged = (isSuccess, message) => Console.WriteLine($"  success: {isSuccess} {message}");
    // Replace indents each line of multi-line content, so "경로: in" and "대상 경로: out" each print as
    // their own line with two leading spaces.
    Console.WriteLine($"{action.GetType().Name}{Environment.NewLine}  {action.ToStringContent().Replace(Environment.NewLine, Environment.NewLine + "  ")}");
    action.Run();
    // The effect delegate runs only after Run, so it reports the state that the action left
    // behind.
    Console.WriteLine("  " + effect());
}

// The listing happens before any move, so "@files" holds all three full paths.
Run(new FolderFileListGetAction { Path = inbox, Variable = "@files" },
    () => "@files: " + string.Join(", ", (List<string>)ProcessVariableDictionary.GetVariableValue("@files").Value));
Run(new FileMoveAction { FileName = "a.txt", Path = inbox, TargetPath = outbox },
    () => "out now holds: " + string.Join(", ", Directory.GetFiles(outbox)));
// The moved folder keeps its name, so "out" ends up as a subfolder of "in".
Run(new FolderMoveAction { Path = outbox, TargetPath = inbox },
    () => "out now under in: " + Directory.Exists(Path.Combine(inbox, "out")));
Run(new FileDeleteAction { Path = Path.Combine(inbox, "b.txt") },
    () => "b.txt exists: " + File.Exists(Path.Combine(inbox, "b.txt")));
ProcessVariableDictionary.AddVariableValue("@name", new ProcessVariableValue("GenRpa"));
// A leading "$" makes the text before the comma a format string, filled from the variables named
// after it, here "@name" stored just above.
Run(new ClipboardTextWriteAction { Value = "$Hello from {0},@name" },
    () => "written to the clipboard");
Run(new ClipboardTextGetAction { Variable = "@clip" },
    () => "@clip: " + ProcessVariableDictionary.GetVariableValue("@clip"));
// The recursive delete also removes "in/out" and every remaining file.
Run(new FolderDeleteAction { Path = root },
    () => "temp folder exists: " + Directory.Exists(root));
