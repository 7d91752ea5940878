/*
 * Checks start-up behaviour and the help window on the shared UI thread: the context advisor's
 * title, the tutorial shown on a first start, and which help tab each help button opens. HelpForm
 * is a single shared instance in Program.HelpForm that is hidden rather than closed, so later
 * tests show it again. The first-start test deletes the marker file in the working folder and
 * expects it written back, which keeps the tutorial from appearing in other tests. The help-text
 * test parses the resource texts with EntryNames and compares them with the radio buttons HelpForm
 * builds.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DASACT.Tests
{
    [Collection("Program")]
    public class StartAndHelpTests
    {
        [Fact]
        public void Start_builds_the_help_then_opens_the_context_advisor()
        {
            UiThread.Run(() =>
            {
                // As Program.Main does, short of Application.Run, which under Mono ends the
                // thread's message loop for the later tests: the shared HelpForm, then the window.
                Program.HelpForm = new HelpForm();
                using (ConsensusAdvisorForm advisor = new ConsensusAdvisorForm())
                {
                    // Show is used instead of ShowDialog, so the test can check the form and go
                    // on.
                    advisor.Show();
                    Assert.Equal("DASACT - Context Advisor", advisor.Text);
                    Assert.True(advisor.Visible);
                }
            });
        }

        [Fact]
        public void First_start_shows_the_tutorial_then_writes_the_marker()
        {
            UiThread.Run(() =>
            {
                // With the marker gone, the next advisor must treat the start as the first one.
                File.Delete("isRanForTheFirstTime.dasact");
                bool tutorialShown = false;
                using (new DialogDriver().Then<TutorialForm>(t => { tutorialShown = true; DialogDriver.Click(t, "closeBtn"); }))
                {
                    // The advisor is never shown, so the tutorial must come from construction
                    // alone.
                    new ConsensusAdvisorForm().Dispose();
                }
                Assert.True(tutorialShown);
                // The marker is written back, so later advisors skip the tutorial.
                Assert.True(File.Exists("isRanForTheFirstTime.dasact"));
            });
        }

        [Fact]
        public void Help_button_opens_the_help_whose_tutorial_button_shows_the_tutorial()
        {
            UiThread.Run(() =>
            {
                string tab = null;
                bool tutorialShown = false, helpStaysOpen = false;
                using (ConsensusAdvisorForm advisor = new ConsensusAdvisorForm())
                using (new DialogDriver()
                    .Then<HelpForm>(h => { tab = DialogDriver.Find<TabControl>(h, "tabControl").SelectedTab.Text; DialogDriver.Click(h, "tutorialBtn"); helpStaysOpen = h.Visible; DialogDriver.Click(h, "closeBtn"); })
                    .Then<TutorialForm>(t => { tutorialShown = true; DialogDriver.Click(t, "closeBtn"); }))
                {
                    advisor.Show();
                    DialogDriver.Click(advisor, "helpBtn");
                }
                // The help is expected to open on its About Program tab.
                Assert.Equal("About Program", tab);
                Assert.True(tutorialShown);
                Assert.True(helpStaysOpen);
            });
        }

        [Fact]
        public void Question_mark_buttons_open_the_help_on_their_tab_after_the_about_page_closed_it()
        {
            UiThread.Run(() =>
            {
                List<string> tabs = new List<string>();
                List<bool> shown = new List<bool>();
                using (ConsensusAdvisorForm advisor = new ConsensusAdvisorForm())
                using (ConsensusGeneratorForm generator = new ConsensusGeneratorForm())
                using (DialogDriver driver = new DialogDriver())
                {
                    advisor.Show();
                    generator.Show();
                    // The first opening, from the About page, closes the shared help, and each
                    // button below must show it again.
                    driver.Then<HelpForm>(h => DialogDriver.Click(h, "closeBtn"));
                    DialogDriver.Click(advisor, "helpBtn");
                    foreach (var button in new[] { new { Form = (Form)advisor, Name = "axiomaticHelpBtn" }, new { Form = (Form)advisor, Name = "distanceHelpBtn" }, new { Form = (Form)generator, Name = "consensusHelpBtn" } })
                    {
                        driver.Then<HelpForm>(h =>
                        {
                            TabControl tabControl = DialogDriver.Find<TabControl>(h, "tabControl");
                            tabs.Add(tabControl.SelectedTab.Text);
                            // Only the chosen tab may be visible, not the About page.
                            shown.Add(tabControl.SelectedTab.Visible && !tabControl.TabPages[0].Visible);
                            // The About page holds the Close button: the test closes the help there.
                            tabControl.SelectedIndex = 0;
                            DialogDriver.Click(h, "closeBtn");
                        });
                        DialogDriver.Click(button.Form, button.Name);
                    }
                }
                Assert.Equal(new[] { "Axiomatic Properties", "Distance Descriptions", "Consensus Functions" }, tabs);
                Assert.Equal(new[] { true, true, true }, shown);
            });
        }

        /// <summary>
        /// The names of the entries of a help text, in the form HelpForm parses.
        /// </summary>
        private static List<string> EntryNames(string text, string header)
        {
            // The help texts are split on CRLF only.
            string[] lines = text.Split(new[] { "\r\n" }, System.StringSplitOptions.None);
            // The line after each header line is the entry's name.
            return lines.Select((line, i) => line == header ? lines[i + 1] : null).Where(name => name != null).ToList();
        }

        [Fact]
        public void Every_help_tab_lists_the_entries_of_its_help_text_and_shows_the_chosen_one()
        {
            UiThread.Run(() =>
            {
                using (HelpForm help = new HelpForm())
                {
                    var tabs = new[]
                    {
                        new { Box = "terminologyGroupBox", Names = EntryNames(Properties.Resources.TerminologyHelpFile, "@Entry"), Text = "terminologyDescriptionsTxtBox" },
                        new { Box = "consensusFunctionGroupBox", Names = EntryNames(Properties.Resources.ConsensusFunctionsFile, "@Entry"), Text = "consensusFunctionDescriptionsTxtBox" },
                        new { Box = "axiomaticPropertyGroupBox", Names = EntryNames(Properties.Resources.AxiomaticPropertiesFile, "@Entry"), Text = "axiomaticPropertyDescriptionsTxtBox" },
                        new { Box = "FCAGroupBox", Names = EntryNames(Properties.Resources.FCAHelpFile, "@FCAEntry").Concat(EntryNames(Properties.Resources.FCAHelpFile, "@Pre-ProcessingEntry")).ToList(), Text = "FCADescriptionsTxtBox" },
                        new { Box = "distancesGroupBox", Names = EntryNames(Properties.Resources.DistanceHelpFile, "@Entry"), Text = "distancesDescriptionsTxtBox" },
                        new { Box = "newickGroupBox", Names = EntryNames(Properties.Resources.NewickHelpFile, "@Entry"), Text = "newickDescriptionsTxtBox" },
                    };
                    // Fixed counts make the test fail if EntryNames finds too few entries in these
                    // three texts.
                    Assert.Equal(17, tabs[1].Names.Count);
                    Assert.Equal(9, tabs[2].Names.Count);
                    Assert.Equal(5, tabs[4].Names.Count);
                    foreach (var tab in tabs)
                    {
                        List<RadioButton> entries = DialogDriver.Find<GroupBox>(help, tab.Box).Controls.OfType<RadioButton>().ToList();
                        // Both lists are sorted, so only the set of names is compared, not their
                        // order.
                        Assert.Equal(tab.Names.OrderBy(n => n), entries.Select(r => r.Text).OrderBy(n => n));
                        RadioButton last = entries.Last();
                        // Checking the last entry must show its description, titled with its name
                        // plus " Description".
                        last.Checked = true;
                        Assert.Equal(last.Text + " Description", DialogDriver.Find<TextBox>(help, tab.Text).Parent.Text);
                        Assert.False(string.IsNullOrEmpty(DialogDriver.Find<TextBox>(help, tab.Text).Text));
                    }
                }
            });
        }
    }
}

