/*
 * Tests how input trees are imported, parsed, edited, saved and cleared, both by calling
 * NewickHandler directly and by driving ConsensusGeneratorForm and TreeForm on the shared UI
 * thread. The UI tests queue DialogDriver steps before each click that opens a modal dialog, so a
 * waiting step acts on the dialog from inside its message loop. NewickHandler.InputTrees and
 * ItemsDictionary.MAX are static, and a failed parse is expected to leave them empty and zero.
 * Several tests run under a comma-decimal culture to check that branch lengths such as 0.5 are
 * still stripped rather than misread.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DASACT.Tests
{
    /// <summary>
    /// The "Program" collection shares the WorkingFolder fixture, so relative paths resolve in the
    /// run's temporary folder.
    /// </summary>
    [Collection("Program")]
    public class InputTreesTests
    {
        /// <summary>
        /// The file name is unique per call, so tests never read each other's files, and the full
        /// path can be typed into a file dialog and compared after the form closes.
        /// </summary>
        private static string WriteTrees(params string[] lines)
        {
            string path = Path.GetFullPath("trees-" + System.Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>Runs the body with a locale whose decimal separator is a comma.</summary>
        private static void WithCommaDecimals(System.Action body)
        {
            // UiThread reuses one thread for every test, so the old culture must be restored in
            // finally, or fr-FR would leak into later tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            try { body(); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void Import_lists_plain_distance_and_labelled_trees_in_plain_Newick_and_a_failed_import_keeps_the_file_that_Save_writes()
        {
            // The comma culture is applied inside the UI thread because CurrentCulture belongs to
            // the thread that parses.
            UiThread.Run(() => WithCommaDecimals(() =>
            {
                // The blank second line must be skipped, and distances and inner labels like x, y
                // and z must be dropped, giving four rows.
                string path = WriteTrees("((A,B),(C,D));", "", "(((A:1,B:1):1,C:2):1,D:3);", "((A,C)x,(B,D)y)z;", "((A:0.5,B:0.5):1,(C:0.5,D:0.5):1);");
                // The outer opening parenthesis is never closed, so this import fails.
                string malformed = WriteTrees("((A,B),C,D;");
                List<string> rows = null;
                string title = null;
                using (ConsensusGeneratorForm generator = new ConsensusGeneratorForm())
                using (DialogDriver driver = new DialogDriver())
                {
                    // The whole session is one step that starts when ShowDialog makes the
                    // generator visible, and it runs inside the generator's modal loop.
                    driver.Then<ConsensusGeneratorForm>(g =>
                    {
                        // Queued before the click, because the click blocks in the file dialog's
                        // loop until this step presses Open.
                        driver.Then(IsFileDialog, d => ChooseFile(d, path, "Open"));
                        DialogDriver.Click(g, "importInputTreesBtn");
                        // The rows are read before the failing import, so they show what the good
                        // file produced.
                        rows = DialogDriver.Find<DataGridView>(g, "inputTreesTable").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList();
                        title = DialogDriver.Find<GroupBox>(g, "inputTreesGroupBox").Text;

                        // Save after a failed import still writes the file imported before.
                        driver.Then(IsFileDialog, d => ChooseFile(d, malformed, "Open"))
                            .Then("Parsing Failed", m => m.Close());
                        // The queued steps pick the malformed file and close its "Parsing Failed"
                        // box, and the table keeps its earlier rows.
                        DialogDriver.Click(g, "importInputTreesBtn");
                        // The extra tree becomes the last line the save below must write.
                        GeneratorTests.AddTrees(driver, g, new[] { "((A,B),C,D);" });
                        driver.Then("Successfully Saved", m => m.Close());
                        // Save is expected to write to the last successfully imported path, not
                        // the malformed one.
                        DialogDriver.Click(g, "saveTreeBtn");
                        // Cancel closes the generator, so ShowDialog returns and the asserts run.
                        DialogDriver.Click(g, "cancelBtn");
                    });
                    generator.ShowDialog(new List<string>(), new List<int>());
                }
                // The fourth line, with its 0.5 lengths, must yield ((A,B),(C,D)) under the comma
                // culture, and no row keeps its semicolon.
                Assert.Equal(new[] { "((A,B),(C,D))", "(((A,B),C),D)", "((A,C),(B,D))", "((A,B),(C,D))" }, rows);
                // No trailing asterisk means the import left nothing unsaved.
                Assert.Equal("Input Trees", title);
                // The failed import must not overwrite the malformed file.
                Assert.Equal(new[] { "((A,B),C,D;" }, File.ReadAllLines(malformed));
                Assert.Equal(rows.Concat(new[] { "((A,B),C,D)" }), File.ReadAllLines(path));
            }));
        }

        [Fact]
        public void Import_names_the_malformed_tree_by_its_place_and_keeps_no_tree()
        {
            // The malformed tree is the fourth line but is reported as tree #3, because the blank
            // line is not counted.
            string error = NewickHandler.ProcessInputFile(WriteTrees("((A,B),(C,D));", "", "(((A,B),C),D);", "((A,B),C,D;"));
            Assert.StartsWith("Tree #3 is not in correct Newick Format", error);
            Assert.Contains("There are 1 unmatched opening parentheses.", error);
            // One bad tree discards the whole import, including the two good trees before it.
            Assert.Empty(NewickHandler.InputTrees);
            Assert.Equal(0, ItemsDictionary.MAX);

            // Here the outer parentheses close early, and the earlier valid tree is again
            // discarded.
            error = NewickHandler.ProcessInputFile(WriteTrees("((A,B),C);", "(A,B),C;"));
            Assert.StartsWith("Tree #2 is not in correct Newick Format:\n > A closing parenthesis is missing on position: 8", error);
            Assert.Empty(NewickHandler.InputTrees);
        }

        [Fact]
        public void Reading_the_table_skips_an_empty_row_and_names_a_malformed_one_by_its_place()
        {
            UiThread.Run(() =>
            {
                // The table only needs one text column; it is never shown.
                using (DataGridView table = new DataGridView())
                {
                    // The table lets the user add rows, so its last row is the empty new-entry row.
                    table.Columns.Add("Tree", "");
                    table.Rows.Add("((A,B),C,D)");
                    table.Rows.Add("((A,C),B,D)");
                    // An empty string is the success result, and the empty new-entry row is not
                    // read as a tree.
                    Assert.Equal("", NewickHandler.ProcessInputTreesTable(table));
                    Assert.Equal(2, NewickHandler.InputTrees.Count);

                    // The third row lacks its closing parenthesis, so the whole table read fails
                    // and the two trees kept before are cleared.
                    table.Rows.Add("((A,B),C,D");
                    Assert.StartsWith("Tree #3 is not in correct Newick Format", NewickHandler.ProcessInputTreesTable(table));
                    Assert.Empty(NewickHandler.InputTrees);
                }
            });
        }

        /// <summary>Types a tree into the Newick parser dialog and submits it.</summary>
        private static TreeForm Submit(string tree, out DialogResult result, out string report)
        {
            TreeForm form = new TreeForm();
            string shown = null;
            // The step clicks Submit, reads the report, and presses Cancel if the form stayed
            // open, so ShowDialog always returns.
            using (new DialogDriver().Then<TreeForm>(t =>
            {
                DialogDriver.Click(t, "submitBtn");
                shown = DialogDriver.Find<TextBox>(t, "resultsTxtBox").Text;
                // A DialogResult of None after Submit means the tree was rejected and the form is
                // still open.
                if (t.DialogResult == DialogResult.None)
                    DialogDriver.Click(t, "cancelBtn");
            }))
            {
                // ShowDialog takes the tree as its starting input text.
                result = form.ShowDialog(tree);
            }
            report = shown;
            // The form is returned undisposed so the caller can read FilteredInputTree, and the
            // caller must dispose it.
            return form;
        }

        [Fact]
        public void The_parser_dialog_strips_distances_and_inner_labels()
        {
            UiThread.Run(() => WithCommaDecimals(() =>
            {
                DialogResult result;
                string report;
                // The last case expects the redundant parentheses around a single subtree to go,
                // giving (A,B).
                foreach (var tree in new Dictionary<string, string> { { "(A,(B,C));", "(A,(B,C))" }, { "(A:0.1,(B:0.2,C:0.3):0.4);", "(A,(B,C))" }, { "((A,B)x,C)y;", "((A,B),C)" }, { "((A:1,B:1):1,(C:1,D:1):1);", "((A,B),(C,D))" }, { "((A:1,B:1):1);", "(A,B)" } })
                {
                    using (TreeForm form = Submit(tree.Key, out result, out report))
                    {
                        Assert.Equal(DialogResult.OK, result);
                        Assert.Equal(tree.Value, form.FilteredInputTree);
                    }
                }
            }));
        }

        [Fact]
        public void The_parser_dialog_reports_an_unbalanced_or_empty_tree_and_keeps_it_open()
        {
            UiThread.Run(() =>
            {
                // The whitespace-only tree checks that blanks count as empty.
                foreach (var tree in new Dictionary<string, string> { { "((A,B),C;", "There are 1 unmatched opening parentheses." }, { "  ", "Empty Tree!" }, { "(A,B),C;", "A closing parenthesis is missing on position: 8" } })
                {
                    DialogResult result;
                    string report;
                    // Only the result and report matter, so the form is disposed at once.
                    Submit(tree.Key, out result, out report).Dispose();
                    // Cancel here comes from Submit pressing Cancel after the form stayed open.
                    Assert.Equal(DialogResult.Cancel, result);
                    Assert.StartsWith(tree.Value, report);
                }
            });
        }

        private static IEnumerable<Control> Descendants(Control root)
        {
            // Recurses depth-first, listing each control before its children.
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        private static bool IsFileDialog(Form form)
        {
            // Any visible form holding a ComboBox counts as the file dialog.
            return Descendants(form).OfType<ComboBox>().Any();
        }

        /// <summary>Types the path into the file dialog's name box and presses its button.</summary>
        private static void ChooseFile(Form dialog, string path, string button)
        {
            // The editable combo box is taken as the file-name box.
            Descendants(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            // Ampersands are removed because they mark mnemonics, so "&Open" matches "Open".
            Descendants(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
        }

        [Fact]
        public void Input_trees_are_edited_deleted_and_saved_one_a_line_and_unsaved_ones_are_asked_about()
        {
            UiThread.Run(() =>
            {
                // The file is not created first; Save As must create it.
                string path = Path.GetFullPath("saved-" + System.Guid.NewGuid().ToString("N") + ".txt");
                string titleAfterSave = null, titleAfterDeleteAll = null;
                bool keptOpen = false;
                // The -1 shows that the step never reached the count.
                int rowsAfterDeleteAll = -1;
                using (ConsensusGeneratorForm generator = new ConsensusGeneratorForm())
                using (DialogDriver driver = new DialogDriver())
                {
                    driver.Then<ConsensusGeneratorForm>(g =>
                    {
                        GeneratorTests.AddTrees(driver, g, new[] { "((A,B),C,D);", "((A,C),B,D);", "((A,D),B,C);" });
                        DataGridView table = DialogDriver.Find<DataGridView>(g, "inputTreesTable");
                        GroupBox box = DialogDriver.Find<GroupBox>(g, "inputTreesGroupBox");

                        // Editing row 0 with distances must store ((A,B),C,D) without them, as the
                        // saved file shows.
                        table.CurrentCell = table[0, 0];
                        driver.Then<TreeForm>(t => { DialogDriver.Find<TextBox>(t, "inputTxtBox").Text = "((A:1,B:1):1,C:1,D:1);"; DialogDriver.Click(t, "submitBtn"); });
                        DialogDriver.Click(g, "editBtn");
                        // Deleting row 1 removes ((A,C),B,D), leaving two trees to save.
                        table.CurrentCell = table[0, 1];
                        DialogDriver.Click(g, "deleteTreeBtn");

                        driver.Then(IsFileDialog, d => ChooseFile(d, path, "Save"));
                        driver.Then("Successfully Saved", m => m.Close());
                        DialogDriver.Click(g, "saveAsTreesBtn");
                        titleAfterSave = box.Text;

                        // Answering Yes confirms deleting every tree.
                        driver.Then("Warning", m => DialogDriver.Answer(m, "Yes"));
                        DialogDriver.Click(g, "deleteAllBtn");
                        rowsAfterDeleteAll = table.Rows.Count;
                        // The asterisk marks the table as changed since the save.
                        titleAfterDeleteAll = box.Text;
                        // Closing the window: No keeps it; the next close is answered Yes.
                        driver.Then("Confirm exit", m =>
                        {
                            DialogDriver.Answer(m, "No");
                            // Posted so it runs after the "No" answer has cancelled the close and
                            // the message box is gone.
                            g.BeginInvoke(new System.Action(() =>
                            {
                                keptOpen = g.Visible;
                                driver.Then("Confirm exit", again => DialogDriver.Answer(again, "Yes"));
                                g.Close();
                            }));
                        });
                        // This first close is expected to ask for confirmation, because trees were
                        // deleted after the save.
                        g.Close();
                    });
                    generator.ShowDialog(new List<string>(), new List<int>());
                }
                Assert.True(keptOpen);
                // Trees are saved one per line, without semicolons, in table order.
                Assert.Equal(new[] { "((A,B),C,D)", "((A,D),B,C)" }, File.ReadAllLines(path));
                Assert.Equal("Input Trees", titleAfterSave);
                Assert.Equal(0, rowsAfterDeleteAll);
                Assert.Equal("Input Trees*", titleAfterDeleteAll);
            });
        }
    }
}
