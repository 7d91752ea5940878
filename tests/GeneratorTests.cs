/*
 * Drives the advisor, generator, tree-entry, selection and results forms through DialogDriver,
 * whose Then queues a handler for a later dialog of a given type or caption, matched in the order
 * the dialogs open. Each handler is queued before the click that opens its dialog, because a modal
 * dialog blocks that click until it closes. Values are captured inside handlers and asserted once
 * the dialogs have closed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DASACT.Tests
{
    /// <summary>
    /// Sharing xUnit's Program collection makes these tests run one at a time with the advisor and
    /// consensus-function tests in that collection.
    /// </summary>
    [Collection("Program")]
    public class GeneratorTests
    {
        /// <summary>Strict: {A,B}; Majority: {A,B}, {A,B,C}; the second tree differs.</summary>
        private static readonly string[] Profile = { "(((A,B),C),(D,E));", "(((A,B),D),(C,E));", "(((A,B),C),D,E);" };

        /// <summary>Adds each tree through the "+" button and the Newick parser dialog.</summary>
        internal static void AddTrees(DialogDriver driver, Form generator, IEnumerable<string> trees)
        {
            foreach (string tree in trees)
            {
                // The foreach variable is fresh on each pass, so each queued handler enters its
                // own tree.
                driver.Then<TreeForm>(t => { DialogDriver.Find<TextBox>(t, "inputTxtBox").Text = tree; DialogDriver.Click(t, "submitBtn"); });
                DialogDriver.Click(generator, "addNewTreeBtn");
            }
        }

        internal static List<CheckBox> Functions(Form generator)
        {
            // OfType keeps only the check boxes, in their Controls order, and skips the progress
            // bars that share the group box.
            return DialogDriver.Find<GroupBox>(generator, "consensusFunctionsGroupBox").Controls.OfType<CheckBox>().ToList();
        }

        /// <summary>The rows of the results window: function, then consensus tree.</summary>
        private static List<string[]> Results(ConsensusTreesForm results)
        {
            return DialogDriver.Find<DataGridView>(results, "consensusTreesTable").Rows.Cast<DataGridViewRow>()
                .Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToList();
        }

        [Fact]
        public void The_advisor_opens_the_generator_on_its_table_order_or_else_on_all_functions_alphabetically()
        {
            UiThread.Run(() =>
            {
                List<string> afterLookup = null, withoutLookup = null;
                // This starts at -1, and the flags start at false, so a handler that never ran
                // fails the asserts below.
                int bars = -1;
                bool allChecked = false, noneChecked = false;
                using (ConsensusAdvisorForm advisor = new ConsensusAdvisorForm())
                using (DialogDriver driver = new DialogDriver())
                {
                    advisor.Show();
                    // All Yes fills the advisor's table, so the generator should open on that
                    // table's order.
                    DialogDriver.Click(advisor, "allYesBtn");
                    List<string> tableOrder = DialogDriver.Find<DataGridView>(advisor, "resultTable").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList();
                    driver.Then<ConsensusGeneratorForm>(g =>
                    {
                        afterLookup = Functions(g).Select(c => c.Text).ToList();
                        bars = DialogDriver.Find<GroupBox>(g, "consensusFunctionsGroupBox").Controls.OfType<ProgressBar>().Count();
                        DialogDriver.Click(g, "selectAllBtn");
                        allChecked = Functions(g).All(c => c.Checked);
                        DialogDriver.Click(g, "clearBtn");
                        noneChecked = Functions(g).All(c => !c.Checked);
                        DialogDriver.Click(g, "cancelBtn");
                    });
                    DialogDriver.Click(advisor, "consensusGeneratorBtn");
                    Assert.Equal(tableOrder, afterLookup);
                    // One progress bar per function, 17 in all.
                    Assert.Equal(17, bars);
                    Assert.True(allChecked);
                    Assert.True(noneChecked);

                    // All X empties the table, which leaves no order to copy.
                    DialogDriver.Click(advisor, "allXBtn");
                    driver.Then<ConsensusGeneratorForm>(g => { withoutLookup = Functions(g).Select(c => c.Text).ToList(); DialogDriver.Click(g, "cancelBtn"); });
                    DialogDriver.Click(advisor, "consensusGeneratorBtn");
                }
                Assert.Equal(17, withoutLookup.Count);
                // Ordinal order compares character codes, so for example "Prune and Regraft" comes
                // before "R*" and "Local" comes before "Loose".
                Assert.Equal(withoutLookup.OrderBy(n => n, System.StringComparer.Ordinal), withoutLookup);
            });
        }

        [Fact]
        public void Generate_shows_the_consensus_tree_of_each_checked_function()
        {
            UiThread.Run(() =>
            {
                List<string[]> all = null, projectionCancelled = null;
                bool emptyRequest = false;
                using (ConsensusGeneratorForm generator = new ConsensusGeneratorForm())
                using (DialogDriver driver = new DialogDriver())
                {
                    // All interaction runs in this handler, because ShowDialog below blocks until
                    // the final Cancel closes the generator.
                    driver.Then<ConsensusGeneratorForm>(g =>
                    {
                        AddTrees(driver, g, Profile);
                        DialogDriver.Click(g, "selectAllBtn");
                        // Oligarchy comes first in alphabetical order: the first and third trees.
                        driver.Then<InputTreeSelectionForm>(s => { ListBox list = DialogDriver.Find<ListBox>(s, "treesListBox"); list.SetSelected(0, true); list.SetSelected(2, true); DialogDriver.Click(s, "okBtn"); })
                            .Then<InputTreeSelectionForm>(s => { DialogDriver.Find<ListBox>(s, "treesListBox").SetSelected(1, true); DialogDriver.Click(s, "okBtn"); })
                            .Then<ConsensusTreesForm>(r => { all = Results(r); r.Close(); });
                        // Opens the two selection dialogs in turn and then the results window,
                        // each handled by the queue above.
                        DialogDriver.Click(g, "generateBtn");

                        DialogDriver.Click(g, "clearBtn");
                        // With every box cleared, Generate is expected to show this message box.
                        driver.Then("Empty Request!", m => { emptyRequest = true; m.Close(); });
                        DialogDriver.Click(g, "generateBtn");

                        Functions(g).Single(c => c.Text == "Projection").Checked = true;
                        Functions(g).Single(c => c.Text == "Strict").Checked = true;
                        // Cancelling Projection's selection drops its row, so the results hold
                        // Strict alone.
                        driver.Then<InputTreeSelectionForm>(s => DialogDriver.Click(s, "cancelBtn"))
                            .Then<ConsensusTreesForm>(r => { projectionCancelled = Results(r); r.Close(); });
                        DialogDriver.Click(g, "generateBtn");
                        // Cancel asks for confirmation; answering Yes closes the generator so that
                        // the ShowDialog call below returns.
                        driver.Then("Confirm exit", m => DialogDriver.Answer(m, "Yes"));
                        DialogDriver.Click(g, "cancelBtn");
                    });
                    // Empty lists open the generator on every function in alphabetical order, as
                    // the previous test checks.
                    generator.ShowDialog(new List<string>(), new List<int>());
                }
                Assert.Equal(17, all.Count);
                Dictionary<string, string> trees = all.ToDictionary(r => r[0], r => r[1]);
                // Only {A,B} is in all three trees. Majority adds {A,B,C}, which is in two of
                // three trees, while {D,E} and {C,E} are in one each.
                Assert.Equal("((A,B),C,D,E)", trees["Strict"]);
                Assert.Equal("(((A,B),C),D,E)", trees["Majority"]);
                Assert.Equal("(((A,B),D),(C,E))", trees["Projection"]);
                // The first and third trees share {A,B} and {A,B,C}, but {D,E} is only in the
                // first tree, so it drops out.
                Assert.Equal("(((A,B),C),D,E)", trees["Oligarchy"]);
                // Sorting a tree's letters to exactly ABCDE means each taxon appears once and no
                // other letter does.
                Assert.All(all, r => Assert.Equal("ABCDE", string.Concat(r[1].Where(char.IsLetter).OrderBy(c => c))));
                Assert.True(emptyRequest);
                Assert.Equal(new[] { "Strict" }, projectionCancelled.Select(r => r[0]));
            });
        }

        [Fact]
        public void Generate_refuses_a_profile_of_fewer_than_three_taxa()
        {
            UiThread.Run(() =>
            {
                bool smallProfile = false;
                using (ConsensusGeneratorForm generator = new ConsensusGeneratorForm())
                using (DialogDriver driver = new DialogDriver())
                {
                    driver.Then<ConsensusGeneratorForm>(g =>
                    {
                        // A single two-taxon tree is below the three-taxon minimum that Generate
                        // needs.
                        AddTrees(driver, g, new[] { "(A,B);" });
                        DialogDriver.Click(g, "selectAllBtn");
                        driver.Then("Small Profile Detected", m => { smallProfile = true; m.Close(); });
                        DialogDriver.Click(g, "generateBtn");
                        driver.Then("Confirm exit", m => DialogDriver.Answer(m, "Yes"));
                        DialogDriver.Click(g, "cancelBtn");
                    });
                    generator.ShowDialog(new List<string>(), new List<int>());
                }
                Assert.True(smallProfile);
                Assert.Equal(0, ItemsDictionary.MAX);
            });
        }
    }
}
