/*
 * Tests the shared ProcessElement behavior through a bare Sequence subclass and a few concrete
 * actions. Setting Variable registers the name in the static variable dictionary, and removing an
 * owned element clears the variables of its whole subtree. An owner numbers its children by
 * OrderIndex, runs them in that order and stops at the first failure. The Changed callback fires
 * once per property set, or once per BeginChange/EndChange pair, and not at all during
 * LoadProperties.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace GenRpa.Tests
{
    public class ElementTests : TestBase
    {
        /// <summary>
        /// A caller's task: ProcessElement's own RunInternal runs the owned elements.
        /// </summary>
        private class Sequence : ProcessElement { }

        [Fact]
        public void VariableRegistersRenamesAndClears()
        {
            var list = new FolderFileListGetAction { Path = TempFolder, Variable = "@a" };
            Assert.Contains("@a", ProcessVariableDictionary.Variables);

            // Renaming replaces the old registration, so only "@b" remains.
            list.Variable = "@b";
            Assert.Equal(new[] { "@b" }, ProcessVariableDictionary.Variables);

            // An empty name removes the registration, drops "variable" from the saved properties,
            // and makes the run fail with a message that names the empty field.
            list.Variable = "";
            Assert.Empty(list.Variable);
            Assert.Empty(ProcessVariableDictionary.Variables);
            Assert.DoesNotContain(list.ToProperties(), p => p.Key == "variable");
            Assert.Equal((false, "변수 - null일 수 없습니다."), RunAndReport(list));
        }

        [Fact]
        public void OwnedElementsKeepOrderAndRemovalClearsSubtreeVariables()
        {
            var root = new Sequence();
            var first = new Sequence { Variable = "@first" };
            var second = new Sequence();
            // The grandchild's "@grand" is registered as well, and removing "second" clears it
            // along with second's subtree.
            var grandChild = new FileDeleteAction { Variable = "@grand" };
            second.AddOwnedElement(grandChild);
            var third = new Sequence();
            root.AddOwnedElement(first);
            root.AddOwnedElement(second);
            root.AddOwnedElement(third);
            Assert.Equal(new[] { 0, 1, 2 }, new[] { first.OrderIndex, second.OrderIndex, third.OrderIndex });

            root.RemoveOwnedElement(second);
            // Indices are renumbered after a removal, so third moves from 2 to 1.
            Assert.Equal(new[] { 0, 1 }, new[] { first.OrderIndex, third.OrderIndex });
            Assert.Equal(new[] { "@first" }, ProcessVariableDictionary.Variables);

            first.OrderIndex = 1;
            third.OrderIndex = 0;
            // Sorting reorders OwnedElements by OrderIndex, which puts third before first.
            root.SortOwnedElements();
            Assert.Equal(new IModelElement[] { third, first }, root.OwnedElements);
        }

        [Fact]
        public void OwnerRunsChildrenInOrderAndStopsAtFirstFailure()
        {
            string a = MakeFile(TempFolder, "a.txt");
            string c = MakeFile(TempFolder, "c.txt");
            var root = new Sequence();
            root.AddOwnedElement(new FileDeleteAction { Path = a });
            // This middle child has no Path, so it fails and the third child never runs, which
            // leaves c.txt in place.
            root.AddOwnedElement(new FileDeleteAction());
            root.AddOwnedElement(new FileDeleteAction { Path = c });

            root.Run();

            Assert.False(File.Exists(a));
            Assert.False(root.OwnedElements[1].IsRunSuccess);
            Assert.True(File.Exists(c));
        }

        [Fact]
        public void ChangedFiresOnEachChangeAndOncePerBeginEnd()
        {
            int changes = 0;
            var move = new FileMoveAction();
            move.Changed = () => changes++;

            move.Path = "in";
            move.Variable = "@v";
            // Each of the two property sets fires Changed once.
            Assert.Equal(2, changes);

            move.BeginChange();
            move.FileName = "a.txt";
            move.TargetPath = "out";
            // The two sets inside BeginChange and EndChange fire Changed only once, at EndChange,
            // for a total of 3.
            move.EndChange();
            Assert.Equal(3, changes);

            // Loading properties leaves Changed unfired, so the count stays at 3.
            move.LoadProperties(new List<PropertyInfo> { new PropertyInfo("path", "x") });
            Assert.Equal(3, changes);
        }
    }
}
