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

                    DialogDriver.Click(advisor, "allXBtn");
                    Assert.Empty(Table(advisor));
                }
            });
        }

        [Fact]
        public void New_average_weights_recompute_the_averages_and_the_best_function_and_Cancel_keeps_them()
        {
            UiThread.Run(() =>
            {
                using (ConsensusAdvisorForm advisor = new ConsensusAdvisorForm())
                {
                    advisor.Show();
                    // Pareto Optimality must be lacked: only Projection lacks it.
                    Choose(advisor, 0, 1);
                    Assert.Equal("Projection", BestAverage(advisor));

                    using (new DialogDriver().Then<AvgWeightForm>(w => { DialogDriver.Find<NumericUpDown>(w, "D3WeightBox").Value = 10; DialogDriver.Click(w, "okBtn"); }))
                        DialogDriver.Click(advisor, "avgBtn");
                    List<KeyValuePair<string, int[]>> rows = Table(advisor);
                    Assert.All(rows, r => Assert.Equal((r.Value[0] + r.Value[1] + 10 * r.Value[2] + r.Value[3] + r.Value[4]) / 14, r.Value[5]));
                    Assert.Equal("Majority", BestAverage(advisor));

                    decimal shownD3 = 0;
                    using (new DialogDriver().Then<AvgWeightForm>(w => { shownD3 = DialogDriver.Find<NumericUpDown>(w, "D3WeightBox").Value; DialogDriver.Find<NumericUpDown>(w, "D1WeightBox").Value = 100; DialogDriver.Click(w, "cancelBtn"); }))
                        DialogDriver.Click(advisor, "avgBtn");
                    Assert.Equal(10, shownD3);
                    Assert.Equal(rows.Select(r => r.Value[5]), Table(advisor).Select(r => r.Value[5]));
                    Assert.Equal("Majority", BestAverage(advisor));
                }
            });
        }
    }
}
