using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DASACT.Tests
{
    /// <summary>
    /// The advisor on the working folder's context: Strict (J) has all nine properties, Majority
    /// (K) has Pareto Optimality and Dictatorship only, Projection (L) has none. Its lattice, by
    /// intents: the empty set; {A,B} (Strict, Majority); {c,...,i} (Majority, Projection); the
    /// three functions; and the bottom, all 35 attributes, where the 14 functions that the context
    /// lacks fall.
    /// </summary>
    [Collection("Program")]
    public class AdvisorTests
    {
        private static void Choose(ConsensusAdvisorForm advisor, int property, int column)
        {
            List<GroupBox> rows = DialogDriver.Find<GroupBox>(advisor, "axiomaticPropertiesGroupBox").Controls.OfType<GroupBox>().ToList();
            rows[property].Controls.OfType<RadioButton>().ElementAt(column).PerformClick();
        }

        /// <summary>Each row: the function's name, then D1 to D5 and the average.</summary>
        private static List<KeyValuePair<string, int[]>> Table(ConsensusAdvisorForm advisor)
        {
            return DialogDriver.Find<DataGridView>(advisor, "resultTable").Rows.Cast<DataGridViewRow>()
                .Select(r => new KeyValuePair<string, int[]>((string)r.Cells[0].Value, Enumerable.Range(1, 6).Select(c => (int)r.Cells[c].Value).ToArray()))
                .ToList();
        }

        private static string BestAverage(ConsensusAdvisorForm advisor)
        {
            return DialogDriver.Find<Label>(advisor, "theFPwithSmallestAvgLbl").Text;
        }

        [Fact]
        public void A_lookup_lists_the_functions_by_their_distances_in_the_context_lattice()
        {
            UiThread.Run(() =>
            {
                using (ConsensusAdvisorForm advisor = new ConsensusAdvisorForm())
                {
                    advisor.Show();
                    string[] battery = File.ReadAllLines("battery.txt");
                    Assert.Equal(19683, battery.Length);
                    Assert.All(battery, line => Assert.Equal(85, line.Split(' ').Count(v => v != "@" && int.TryParse(v, out _))));

                    // Pareto Optimality must be had: its concept is {A,B}, above Strict and Majority.
                    Choose(advisor, 0, 0);
                    List<KeyValuePair<string, int[]>> rows = Table(advisor);
                    Assert.Equal(17, rows.Count);
                    Assert.Equal(rows.Select(r => r.Value[0]).OrderBy(d => d), rows.Select(r => r.Value[0]));
                    Assert.All(rows, r => Assert.Equal(r.Value.Take(5).Sum() / 5, r.Value[5]));
                    // Projection is three edges away every way round, and shares no attribute.
                    Assert.Equal(new[] { 3, 3, 3, 3, 12, 4 }, rows.Last().Value);
                    Assert.Equal("Projection", rows.Last().Key);
                    Assert.Equal(new[] { "Majority", "Strict" }, rows.Take(2).Select(r => r.Key).OrderBy(n => n));
                    Assert.All(rows.Take(2), r => { Assert.Equal(1, r.Value[0]); Assert.Equal(8, r.Value[4]); });
                    Assert.All(rows.Skip(2).Take(14), r => { Assert.Equal(2, r.Value[0]); Assert.Equal(33, r.Value[4]); });
                    Assert.Equal(rows.First(r => r.Value[5] == rows.Min(m => m.Value[5])).Key, BestAverage(advisor));
                    Assert.Equal(rows[0].Key, DialogDriver.Find<Label>(advisor, "firstFPOnTheTableLbl").Text);

                    // Every property must be had: that is Strict's concept itself. Majority meets
                    // it in {A,B} below and in the bottom above; Projection meets it only in the
                    // empty set and the bottom, and a way round that avoids both ends runs through
                    // {A,B}, Majority and {c,...,i}.
                    DialogDriver.Click(advisor, "allYesBtn");
                    rows = Table(advisor);
                    Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, rows.Single(r => r.Key == "Strict").Value);
                    Assert.Equal(new[] { 2, 2, 2, 2, 16, 4 }, rows.Single(r => r.Key == "Majority").Value);
                    Assert.Equal(new[] { 2, 4, 2, 4, 20, 6 }, rows.Single(r => r.Key == "Projection").Value);

                    DialogDriver.Click(advisor, "allXBtn");
                    Assert.Empty(Table(advisor));
                }
            });
        }

        /// <summary>
        /// Runs the body in a working folder of its own, as a new user's: the first-start marker,
        /// the given context (none if null), and no battery.txt yet.
        /// </summary>
        private static void InFolderWith(string context, System.Action body)
        {
            string folder = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(folder, "folder-" + System.Guid.NewGuid().ToString("N"))).FullName);
            try
            {
                File.WriteAllText("isRanForTheFirstTime.dasact", "");
                if (context != null)
                    File.WriteAllText("All.txt", context);
                body();
            }
            finally
            {
                Directory.SetCurrentDirectory(folder);
            }
        }

        /// <summary>
        /// Seven functions, where Pareto Optimality must be had: Greedy (O) is the nearest on
        /// average, and Nelson-Page (P), which lacks the property, is as near by D1 and nearer by
        /// D2: Greedy is 3, 5, 3, 3, 9 away and Nelson-Page 3, 4, 5, 3, 11.
        /// </summary>
        private const string SevenFunctions = "Strict:J A B C D e f g H I\nMajority:K A B C D E f g h i\nProjection:L A B C D e f g h i\nOligarchy:M A b c D E F g h i\nLoose:N A b c D E f g h i\nGreedy:O A b c d E f G h i\nNelson-Page:P a B C D e F G H I\n";

        [Fact]
        public void New_average_weights_recompute_the_averages_and_the_best_function_and_Cancel_keeps_them()
        {
            // The advisor builds this folder's battery.txt with a second ContextAdvisor of the run.
            UiThread.Run(() => InFolderWith(SevenFunctions, () =>
            {
                using (ConsensusAdvisorForm advisor = new ConsensusAdvisorForm())
                {
                    advisor.Show();
                    Choose(advisor, 0, 0);
                    Assert.Equal(new[] { 3, 5, 3, 3, 9, 4 }, Table(advisor).Single(r => r.Key == "Greedy").Value);
                    Assert.Equal(new[] { 3, 4, 5, 3, 11, 5 }, Table(advisor).Single(r => r.Key == "Nelson-Page").Value);
                    Assert.Equal("Greedy", BestAverage(advisor));

                    using (new DialogDriver().Then<AvgWeightForm>(w => { DialogDriver.Find<NumericUpDown>(w, "D1WeightBox").Value = 100; DialogDriver.Find<NumericUpDown>(w, "D2WeightBox").Value = 100; DialogDriver.Click(w, "okBtn"); }))
                        DialogDriver.Click(advisor, "avgBtn");
                    List<KeyValuePair<string, int[]>> rows = Table(advisor);
                    Assert.All(rows, r => Assert.Equal((100 * r.Value[0] + 100 * r.Value[1] + r.Value[2] + r.Value[3] + r.Value[4]) / 203, r.Value[5]));
                    Assert.Equal("Nelson-Page", BestAverage(advisor));

                    decimal shownD1 = 0;
                    using (new DialogDriver().Then<AvgWeightForm>(w => { shownD1 = DialogDriver.Find<NumericUpDown>(w, "D1WeightBox").Value; DialogDriver.Find<NumericUpDown>(w, "D5WeightBox").Value = 100; DialogDriver.Click(w, "cancelBtn"); }))
                        DialogDriver.Click(advisor, "avgBtn");
                    Assert.Equal(100, shownD1);
                    Assert.Equal(rows.Select(r => r.Value[5]), Table(advisor).Select(r => r.Value[5]));
                    Assert.Equal("Nelson-Page", BestAverage(advisor));
                }
            }));
        }

        [Fact]
        public void A_missing_context_is_reported_once_and_the_advisor_still_opens()
        {
            UiThread.Run(() => InFolderWith(null, () =>
            {
                int reports = 0;
                using (new DialogDriver().Then("File Not Found", m => { reports++; m.Close(); }))
                using (ConsensusAdvisorForm advisor = new ConsensusAdvisorForm())
                {
                    advisor.Show();
                    Assert.True(advisor.Visible);
                }
                Assert.Equal(1, reports);
                Assert.False(File.Exists("battery.txt"));
            }));
        }
    }
}
