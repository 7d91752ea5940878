/*
 * Builds each help tab's topic list from a text resource when the form is constructed. Each Load
 * method reads its resource line by line, turns every marked entry into a string array, and adds
 * one radio button per entry to the tab's left group box. A tab's button array and entry list
 * share indexes. Each CheckedChanged handler finds the sender's index and uses it to read the
 * description, formula and image paths, loading images from Constants.ResourcesDirectory. The
 * about tab is filled from assembly attributes and a fixed text, and ShowDialog(string) can open
 * the dialog on a named tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;

namespace DASACT
{
    public partial class HelpForm : Form
    {
        /// <summary>
        /// Each array holds one radio button per parsed entry of its tab. Buttons are created in
        /// list order, so index i here is index i in the matching entries list, and every handler
        /// relies on that to find paths.
        /// </summary>
        RadioButton[] distanceRadioBtn;
        RadioButton[] consensusFunctionRadioBtn;
        RadioButton[] axiomaticPropertyRadioBtn;
        RadioButton[] newickRadioBtn;
        /// <summary>
        /// The FCA and pre-processing buttons live in the same group box and share one handler,
        /// which searches this array first and the next one second.
        /// </summary>
        RadioButton[] FCARadioBtn;
        RadioButton[] preProcessingRadioBtn;
        RadioButton[] terminologyRadioBtn;

        /// <summary>
        /// Each distance, Newick, FCA, pre-processing and terminology entry has three elements.
        /// Element 0 is the button text. Element 1 is the description with paragraph breaks
        /// expanded. Element 2 is an image path relative to Constants.ResourcesDirectory, or empty
        /// when the entry has no image.
        /// </summary>
        List<string[]> distancesEntries;
        /// <summary>
        /// Consensus function and axiomatic property entries have four elements: name, description,
        /// formula image path and example image path, either path empty when absent. Unlike the
        /// other lists, these two are kept sorted by name.
        /// </summary>
        List<string[]> consensusFunctionEntries;
        List<string[]> axiomaticPropertyEntries;
        List<string[]> newickEntries;
        /// <summary>
        /// FCAEntries and preProcessingEntries are filled from the same resource and split by the
        /// marker line that opens each entry.
        /// </summary>
        List<string[]> FCAEntries;
        List<string[]> preProcessingEntries;
		List<string[]> terminologyEntries;
		
		/// <summary>
		/// Text for the about tab. Every Load method below declares a local variable also named
		/// description that hides this field, so parsing never changes it; only
		/// LoadAboutProgramComponents reads it.
		/// </summary>
		string description = 
@"For reporting any bug or problem please contact us through the following:
dasact@university.example

There is variety of approaches, solutions, and methods on how to construct and derive a consensus from a selection of phylogenetic trees, whether you consider the case where trees share the same set of taxa or when you have super-trees methods. Despite the number of existing consensus functions, practitioners often use a selected few - either because they are not aware of other existing functions, or not knowing which one(s) would be suitable.
In order to tackle this problem, DASACT (Decision Aiding Software for Axiomatic Consensus Theory) has been developed in order to guide users in his choice depending on a series of axiomatic properties.

DASACT is based on a previously written paper (Miller and Baker 2013) which uses an exhaustive approach in order to examine the structural relationship (a concept lattice) among a series of axiomatic properties and consensus functions. This lattice is used  to determine relevance (determined using variety of distance functions) of consensus functions in respect to desired constraints (axiomatic properties) set by the user. It then provides the consensus trees for users to compare and choose most appropriate.
DASACT is developed for research-purposes and you may use it for non-commercial purposes by keeping a reference to the original work.

All rights reserved.

Redistribution and use in source and binary forms, with or without modification, are permitted provided that the following conditions are met:
* Redistributions of source code must retain the above copyright notice, this list of conditions and the following disclaimer.
* Redistributions in binary form must reproduce the above copyright notice, this list of conditions and the following disclaimer in the documentation and/or other materials provided with the distribution.
* Neither the name of the authors nor the names of its names of its contributors may be used to endorse or promote products derived from this software without specific prior written permission.
If you use this software in research purposes, in resulting publications please refer to usage of this software. 

THIS SOFTWARE IS PROVIDED BY THE COPYRIGHT HOLDERS AND CONTRIBUTORS ""AS IS"" AND ANY EXPRESS OR IMPLIED WARRANTIES, INCLUDING, BUT NOT LIMITED TO, THE IMPLIED WARRANTIES OF MERCHANTABILITY AND FITNESS FOR A PARTICULAR PURPOSE ARE DISCLAIMED. IN NO EVENT SHALL THE COPYRIGHT OWNER OR CONTRIBUTORS BE LIABLE FOR ANY DIRECT, INDIRECT, INCIDENTAL, SPECIAL, EXEMPLARY, OR CONSEQUENTIAL DAMAGES (INCLUDING, BUT NOT LIMITED TO, PROCUREMENT OF SUBSTITUTE GOODS OR SERVICES; LOSS OF USE, DATA, OR PROFITS; OR BUSINESS INTERRUPTION) HOWEVER CAUSED AND ON ANY THEORY OF LIABILITY, WHETHER IN CONTRACT, STRICT LIABILITY, OR TORT (INCLUDING NEGLIGENCE OR OTHERWISE) ARISING IN ANY WAY OUT OF THE USE OF THIS SOFTWARE, EVEN IF ADVISED OF THE POSSIBILITY OF SUCH DAMAGE.";

        public HelpForm()
        {
            // The designer must create the controls before anything below reads their sizes or
            // sets tab titles.
            InitializeComponent();

            // Making the minimum and maximum size equal to the designed size means the form cannot
            // be resized. The radio-button positions computed once from group box sizes therefore
            // keep matching the layout.
            this.MinimumSize = this.MaximumSize = Size;

            // Titles are set by position, so this order must match the order in which the designer
            // adds the pages to tabControl: about, terminology, consensus functions, axiomatic
            // properties, FCA, distances, Newick. ShowDialog(string) finds pages by these exact
            // titles.
            tabControl.TabPages[0].Text = "About Program";
            tabControl.TabPages[1].Text = "Terminology";
            tabControl.TabPages[2].Text = "Consensus Functions";
            tabControl.TabPages[3].Text = "Axiomatic Properties";
            tabControl.TabPages[4].Text = "FCA";
            tabControl.TabPages[5].Text = "Distance Descriptions";
            tabControl.TabPages[6].Text = "Newick Format";

            // Each Load method checks its first radio button. This fires the handler at once, so
            // every tab shows its first topic before the form is first displayed.
            LoadHelpComponents();
        }

        void LoadHelpComponents()
        {
            // Each call reads its own resource and touches only its own tab's controls and fields,
            // so reordering these calls does not change the result.
            LoadAboutProgramComponents();
            LoadTerminologyComponents();

            LoadAxiomaticPropertyComponents();
            LoadConsensusFunctionComponents();
            LoadFCAComponents();
            LoadDistanceComponents();
            LoadNewickComponents();
        }

        void LoadAboutProgramComponents()
        {
            // The four labels come from the attribute accessors below, which return an empty
            // string when the assembly lacks the attribute.
            labelProductName.Text = AssemblyProduct;
            // Shows the four-part assembly version (major.minor.build.revision) after the word
            // Version.
            labelVersion.Text = String.Format("Version {0}", AssemblyVersion);
            labelCopyright.Text = AssemblyCopyright;
            labelCompanyName.Text = AssemblyCompany;
            // The verbatim literal breaks lines with bare LF. Replacing each LF with
            // Environment.NewLine gives the text box the line endings it breaks lines on.
            textBoxDescription.Text = description.Replace("\n", Environment.NewLine);
        }

		#region Assembly Attribute Accessors

		/// <summary>
		/// Takes the version from the running assembly's name, not from an attribute, so it always
		/// has a value.
		/// </summary>
		public string AssemblyVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		/// <summary>
		/// Returns the description of the first AssemblyDescriptionAttribute, or an empty string
		/// when there is none. The next three properties follow the same pattern for their own
		/// attribute types.
		/// </summary>
		public string AssemblyDescription
		{
			get
			{
				// An absent attribute yields an empty array, so the length check below decides
				// whether the fallback is used.
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				if (attributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}

		/// <summary>
		/// Same lookup for AssemblyProductAttribute; the result becomes the product label on the
		/// about tab.
		/// </summary>
		public string AssemblyProduct
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if (attributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyProductAttribute)attributes[0]).Product;
			}
		}

		public string AssemblyCopyright
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if (attributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		/// <summary>
		/// Same lookup for AssemblyCompanyAttribute; the result becomes the company label.
		/// </summary>
		public string AssemblyCompany
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				if (attributes.Length == 0)
				{
					return "";
				}
				return ((AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}
		#endregion

        void LoadDistanceComponents()
        {
            string text = Properties.Resources.DistanceHelpFile;

            string line = "";
            string name = "";
            string description = "";
            string image = "";

            distancesEntries = new List<string[]>();
            // Consumes text one line at a time from the front. Each pass removes at least one
            // CRLF-terminated line, so the loop ends when the string is empty.
            while (text.Length != 0)
            {
                // The current line, without its CRLF.
                line = text.Substring(0, text.IndexOf("\r\n"));
                if (line == "@Entry")
                {
                    // Drops the marker line. Each later cut of the same form advances past the
                    // line just read; the +2 skips the CR and LF.
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    name = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    description = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    line = text.Substring(0, text.IndexOf("\r\n"));
                    // A non-empty line after the description is taken as the image path. An empty
                    // line is not consumed here; the next loop pass skips it as an unmarked line.
                    // So a marker placed directly after a description would be read as that
                    // entry's image.
                    if (line != "")
                    {
                        image = text.Substring(0, text.IndexOf("\r\n"));
                        text = text.Substring(text.IndexOf("\r\n") + 2);
                    }
                    else
                    {
                        image = "";
                    }
                    // The resource writes a paragraph break as the four literal characters
                    // backslash, n, backslash, n; they become two CRLFs. An image line such as
                    // *pic.png is stored as pic.png, because Substring(1) drops its first
                    // character.
                    distancesEntries.Add(new string[3] { name, (description.IndexOf("\\n\\n") == -1 ? description : description.Replace("\\n\\n", "\r\n\r\n")), (image == "" ? "" : image.Substring(1)) });
                }
                else
                {
                    // Any line outside an entry, including the empty line that closes an entry, is
                    // skipped here.
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                }
            }

            // Buttons are created in list order, so a button's index equals its entry's index.
            distanceRadioBtn = new RadioButton[distancesEntries.Count];
            for (int index = 0; index < distancesEntries.Count; index++)
            {
                // For a group box W wide and H high with n entries, a button is placed at x =
                // 0.1W, y = 0.1W + 0.9H*i/n, and is 0.9W wide. With W = 200, H = 400 and n = 4,
                // button i = 2 sits at (20, 20 + 0.9*400*0.5 = 200) and is 180 by 30. Tag carries
                // the description text.
                distanceRadioBtn[index] = new RadioButton()
                {
                    Text = distancesEntries[index][0],
                    Location = new Point((int)(distancesGroupBox.Width * 0.1), (int)(distancesGroupBox.Width * 0.1 + (distancesGroupBox.Height * ((float)index / distancesEntries.Count)) * 0.9)),
                    Size = new Size((int)(distancesGroupBox.Width * 0.9), 30),
                    Tag = distancesEntries[index][1],
                };
                // Subscribed before the first button is checked below, so that checking it fills
                // the description pane.
                distanceRadioBtn[index].CheckedChanged += new EventHandler(HelpFormDistancesRadioBtn_CheckedChanged);
                // All buttons share this one container, so WinForms checks at most one of them at
                // a time.
                distancesGroupBox.Controls.Add(distanceRadioBtn[index]);
            }
            // Fires the handler for the first entry. With no entries the array is empty and this
            // index throws, so the resource needs at least one entry.
            distanceRadioBtn[0].Checked = true;
            // Offsets the text box by the list group box's 0.1 margin on both axes. Its width then
            // keeps that margin on each side of the description group box: a 600-wide group and a
            // 20 offset give a width of 560.
            distancesDescriptionsTxtBox.Location = new Point((int)(distancesGroupBox.Width * 0.1), (int)(distancesGroupBox.Width * 0.1));
            distancesDescriptionsTxtBox.Size = new Size(distancesDescriptionsGroupBox.Width - 2 * distancesDescriptionsTxtBox.Location.X, distancesDescriptionsTxtBox.Size.Height);
        }

        /// <summary>
        /// Shows the chosen distance entry: the group title, the description and, when the entry
        /// has one, its example image centred in the description group box.
        /// </summary>
        void HelpFormDistancesRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as the one being checked.
            // Only the newly checked button does any work.
            if (!((RadioButton)sender).Checked)
                return;

            // Linear search for the sender's index, which is also its index in distancesEntries.
            for (int index = 0; index < distanceRadioBtn.Length; index++)
            {
                if ((RadioButton)sender == distanceRadioBtn[index])
                {
                    distancesDescriptionsGroupBox.Text = distanceRadioBtn[index].Text + " Description";
                    distancesDescriptionsTxtBox.Text = (string)distanceRadioBtn[index].Tag;

                    if (distancesEntries[index][2] != "")
                    {
                        // Disposing the old bitmap before replacing it frees its GDI resources and
                        // the file that a file-loaded Bitmap keeps open.
                        if (distancesExamplePictureBox.Image != null)
                            distancesExamplePictureBox.Image.Dispose();
                        // The full path is Constants.ResourcesDirectory concatenated directly with
                        // the stored relative path; no separator is added.
                        distancesExamplePictureBox.Image = new Bitmap(Constants.ResourcesDirectory + distancesEntries[index][2]);
                        // Centres the image horizontally and keeps the designer's Y. For a
                        // 600-wide group and a 200-wide image, x = 300 - 100 = 200.
                        distancesExamplePictureBox.Location = new Point(distancesDescriptionsGroupBox.Width / 2 - distancesExamplePictureBox.Image.Width / 2, distancesExamplePictureBox.Location.Y);
                        distancesExamplePictureBox.Visible = true;
                    }
                    else
                    {
                        // The picture is only hidden; the previous bitmap stays loaded until a
                        // later entry replaces it.
                        distancesExamplePictureBox.Visible = false;
                    }

                    break;
                }
            }

        }

        /// <summary>
        /// Uses the same resource format, parser and button layout as LoadDistanceComponents,
        /// applied to the Newick resource. It leaves the description text box where the designer
        /// placed it.
        /// </summary>
        void LoadNewickComponents()
        {
            string text = Properties.Resources.NewickHelpFile;

            string line = "";
            string name = "";
            string description = "";
            string image = "";

            newickEntries = new List<string[]>();
            while (text.Length != 0)
            {
                line = text.Substring(0, text.IndexOf("\r\n"));
                if (line == "@Entry")
                {
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    name = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    description = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    line = text.Substring(0, text.IndexOf("\r\n"));
                    if (line != "")
                    {
                        image = text.Substring(0, text.IndexOf("\r\n"));
                        text = text.Substring(text.IndexOf("\r\n") + 2);
                    }
                    else
                    {
                        image = "";
                    }
                    // Paragraph markers are expanded and the image path loses its first character,
                    // as in the distance parser.
                    newickEntries.Add(new string[3] { name, (description.IndexOf("\\n\\n") == -1 ? description : description.Replace("\\n\\n", "\r\n\r\n")), (image == "" ? "" : image.Substring(1)) });
                }
                else
                {
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                }
            }

            // Button index equals entry index, which the Newick handler relies on.
            newickRadioBtn = new RadioButton[newickEntries.Count];
            for (int index = 0; index < newickEntries.Count; index++)
            {
                newickRadioBtn[index] = new RadioButton()
                {
                    Text = newickEntries[index][0],
                    Location = new Point((int)(newickGroupBox.Width * 0.1), (int)(newickGroupBox.Width * 0.1 + (((float)index / newickEntries.Count) * newickGroupBox.Height) * 0.9)),
                    Size = new Size((int)(newickGroupBox.Width * 0.9), 30),
                    Tag = newickEntries[index][1],
                };
                newickRadioBtn[index].CheckedChanged += new EventHandler(HelpFormNewickRadioBtn_CheckedChanged);
                newickGroupBox.Controls.Add(newickRadioBtn[index]);
            }
            // Checks the first entry, which fires the handler. The resource needs at least one
            // entry, or this index throws.
            newickRadioBtn[0].Checked = true;
        }

        /// <summary>
        /// Works like the distance handler but does not recentre the picture, so images appear at
        /// the designer's location.
        /// </summary>
        void HelpFormNewickRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;

            for (int index = 0; index < newickRadioBtn.Length; index++)
            {
                if ((RadioButton)sender == newickRadioBtn[index])
                {
                    newickDescriptionsGroupBox.Text = newickRadioBtn[index].Text + " Description";
                    newickDescriptionsTxtBox.Text = (string)newickRadioBtn[index].Tag;

                    if (newickEntries[index][2] != "")
                    {
                        // The designer preloads NewickExample into this picture. It is disposed
                        // the first time an entry with an image is shown.
                        if (newickExamplePictureBox.Image != null)
                            newickExamplePictureBox.Image.Dispose();
                        newickExamplePictureBox.Image = new Bitmap(Constants.ResourcesDirectory + newickEntries[index][2]);
                        newickExamplePictureBox.Visible = true;
                    }
                    else
                    {
                        newickExamplePictureBox.Visible = false;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Parses the axiomatic property resource into four-element entries kept sorted
        /// case-insensitively by name. After the description come up to two optional lines: a
        /// formula image line, then an example image line. If the first optional line starts with
        /// '*', it is taken as the example image instead of a formula.
        /// </summary>
        void LoadAxiomaticPropertyComponents()
        {
            string text = Properties.Resources.AxiomaticPropertiesFile;

            string line = "";
            string name = "";
            string description = "";
            string formula = "";
            string image = "";

            bool added;

            axiomaticPropertyEntries = new List<string[]>();
            while (text.Length != 0)
            {
                line = text.Substring(0, text.IndexOf("\r\n"));
                if (line == "@Entry")
                {
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    name = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    description = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);

                    // Reset for each entry, because an entry may have neither path, one or both.
                    formula = "";
                    image = "";
                    line = text.Substring(0, text.IndexOf("\r\n"));
                    if (line != "")
                    {
                        formula = text.Substring(0, text.IndexOf("\r\n"));
                        text = text.Substring(text.IndexOf("\r\n") + 2);
                        // A starred first line means the entry has no formula and this line is its
                        // example image. If another non-empty line follows, it overwrites image,
                        // so only that second line is kept.
                        if (formula[0] == '*')
                        {
                            image = formula;
                            formula = "";
                        }

                        // The second optional line is the example image. An empty line instead
                        // ends the entry and is skipped by the next loop pass.
                        line = text.Substring(0, text.IndexOf("\r\n"));
                        if (line != "")
                        {
                            image = text.Substring(0, text.IndexOf("\r\n"));
                            text = text.Substring(text.IndexOf("\r\n") + 2);
                        }
                    }
                    // Inserts into the sorted list by walking it until the new name is not greater
                    // than the current one, then inserting before that entry. Adding beta then
                    // Alpha: alpha compares below beta, so Alpha goes to index 0. An equal name
                    // goes before its duplicate. When no entry is smaller and no break occurs,
                    // added stays true and the entry is appended; an empty list appends at once.
                    added = true;
                    for (int index = 0; index < axiomaticPropertyEntries.Count; index++)
                    {
                        // String.Compare uses the current culture, so the order follows that
                        // culture's collation of the lower-cased names.
                        added = String.Compare(name.ToLower(), axiomaticPropertyEntries[index][0].ToLower()) > 0;
                        if (!added)
                        {
                            // The formula and image paths each lose their first character, as
                            // image paths do in the other parsers.
                            axiomaticPropertyEntries.Insert(index, new string[4] { name, (description.IndexOf("\\n\\n") == -1 ? description : description.Replace("\\n\\n", "\r\n\r\n")), (formula == "" ? "" : formula.Substring(1)), (image == "" ? "" : image.Substring(1)) });
                            break;
                        }
                    }
                    if (added)
                        axiomaticPropertyEntries.Add(new string[4] { name, (description.IndexOf("\\n\\n") == -1 ? description : description.Replace("\\n\\n", "\r\n\r\n")), (formula == "" ? "" : formula.Substring(1)), (image == "" ? "" : image.Substring(1)) });
                }
                else
                {
                    // Lines outside an entry, including the empty line that closes one, are
                    // skipped one at a time.
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                }
            }

            // Buttons follow the sorted order, so button index equals index in
            // axiomaticPropertyEntries.
            axiomaticPropertyRadioBtn = new RadioButton[axiomaticPropertyEntries.Count];
            for (int index = 0; index < axiomaticPropertyEntries.Count; index++)
            {
                axiomaticPropertyRadioBtn[index] = new RadioButton()
                {
                    Text = axiomaticPropertyEntries[index][0],
                    Location = new Point((int)(axiomaticPropertyGroupBox.Width * 0.1), (int)(axiomaticPropertyGroupBox.Width * 0.1 + (((float)index / axiomaticPropertyEntries.Count) * axiomaticPropertyGroupBox.Height) * 0.9)),
                    Size = new Size((int)(axiomaticPropertyGroupBox.Width * 0.9), 30),
                    Tag = axiomaticPropertyEntries[index][1],
                };
                axiomaticPropertyRadioBtn[index].CheckedChanged += new EventHandler(HelpFormAxiomaticPropertyRadioBtn_CheckedChanged);
                axiomaticPropertyGroupBox.Controls.Add(axiomaticPropertyRadioBtn[index]);
            }
            // Checks the alphabetically first property, which fires the handler. At least one
            // entry is required, or this index throws.
            axiomaticPropertyRadioBtn[0].Checked = true;
            axiomaticPropertyDescriptionsTxtBox.Location = new Point((int)(axiomaticPropertyGroupBox.Width * 0.1), (int)(axiomaticPropertyGroupBox.Width * 0.1));
            // Makes the text box fill the upper 45 percent of the description group box, less the
            // margin above and below. With a group of 600 by 500 and an offset of 20, the box is
            // 560 by (225 - 40) = 185.
            axiomaticPropertyDescriptionsTxtBox.Size = new Size(axiomaticPropertyDescriptionsGroupBox.Width - 2 * axiomaticPropertyDescriptionsTxtBox.Location.X, (int)(axiomaticPropertyDescriptionsGroupBox.Height * 0.45 - 2 * axiomaticPropertyDescriptionsTxtBox.Location.Y));

           
        }

        /// <summary>
        /// Shows the chosen property: its description, then the formula picture and the example
        /// picture, each centred and shown only when its path is set.
        /// </summary>
        void HelpFormAxiomaticPropertyRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;

            for (int index = 0; index < axiomaticPropertyRadioBtn.Length; index++)
            {
                if ((RadioButton)sender == axiomaticPropertyRadioBtn[index])
                {
                    axiomaticPropertyDescriptionsGroupBox.Text = axiomaticPropertyRadioBtn[index].Text + " Description";
                    // Reads the description from the entry list rather than from Tag; both hold
                    // the same string.
                    axiomaticPropertyDescriptionsTxtBox.Text = axiomaticPropertyEntries[index][1];
                    if (axiomaticPropertyEntries[index][2] != "")
                    {
                        if (axiomaticPropertyFormulaPictureBox.Image != null)
                            axiomaticPropertyFormulaPictureBox.Image.Dispose();
                        // Loads the formula image from the resources directory plus the stored
                        // relative path, after disposing the one shown before.
                        axiomaticPropertyFormulaPictureBox.Image = new Bitmap(Constants.ResourcesDirectory + axiomaticPropertyEntries[index][2]);
                        axiomaticPropertyFormulaPictureBox.Location = new Point(axiomaticPropertyDescriptionsGroupBox.Width / 2 - axiomaticPropertyFormulaPictureBox.Image.Width / 2, axiomaticPropertyFormulaPictureBox.Location.Y);
                        // aConsensusLbl is shown here with the formula picture but reassigned in
                        // the example branch below. Its final visibility therefore follows whether
                        // the entry has an example image.
                        aConsensusLbl.Visible = axiomaticPropertyFormulaPictureBox.Visible = true;
                    }
                    else
                    {
                        aConsensusLbl.Visible = axiomaticPropertyFormulaPictureBox.Visible = false;
                    }
                    
                    if (axiomaticPropertyEntries[index][3] != "")
                    {
                        if (axiomaticPropertyExamplePictureBox.Image != null)
                            axiomaticPropertyExamplePictureBox.Image.Dispose();
                        // The example image is centred the same way as the formula: x = half the
                        // group width minus half the image width.
                        axiomaticPropertyExamplePictureBox.Image = new Bitmap(Constants.ResourcesDirectory + axiomaticPropertyEntries[index][3]);
                        axiomaticPropertyExamplePictureBox.Location = new Point(axiomaticPropertyDescriptionsGroupBox.Width / 2 - axiomaticPropertyExamplePictureBox.Image.Width / 2, axiomaticPropertyExamplePictureBox.Location.Y);
                        aConsensusLbl.Visible = axiomaticPropertyExamplePictureBox.Visible = true;
                    }
                    else
                    {
                        aConsensusLbl.Visible = axiomaticPropertyExamplePictureBox.Visible = false;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same resource format, optional formula and example lines, and name-sorted
        /// insertion as LoadAxiomaticPropertyComponents, applied to the consensus function
        /// resource.
        /// </summary>
        void LoadConsensusFunctionComponents()
        {
            string text = Properties.Resources.ConsensusFunctionsFile;

            string line = "";
            string name = "";
            string description = "";
            string formula = "";
            string image = "";

            bool added;

            consensusFunctionEntries = new List<string[]>();
            while (text.Length != 0)
            {
                line = text.Substring(0, text.IndexOf("\r\n"));
                if (line == "@Entry")
                {
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    name = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    description = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);

                    formula = "";
                    image = "";
                    line = text.Substring(0, text.IndexOf("\r\n"));
                    if (line != "")
                    {
                        formula = text.Substring(0, text.IndexOf("\r\n"));
                        text = text.Substring(text.IndexOf("\r\n") + 2);
                        // A starred first optional line is the example image, not a formula; a
                        // second non-empty line, if present, replaces it.
                        if (formula[0] == '*')
                        {
                            image = formula;
                            formula = "";
                        }

                        line = text.Substring(0, text.IndexOf("\r\n"));
                        if (line != "")
                        {
                            image = text.Substring(0, text.IndexOf("\r\n"));
                            text = text.Substring(text.IndexOf("\r\n") + 2);
                        }
                    }

                    // Sorted insertion by lower-cased, culture-aware comparison. An equal name
                    // lands before the existing one, and a name greater than all others is
                    // appended.
                    added = true;
                    for (int index = 0; index < consensusFunctionEntries.Count; index++)
                    {
                        added = String.Compare(name.ToLower(), consensusFunctionEntries[index][0].ToLower()) > 0;
                        if (!added)
                        {
                            consensusFunctionEntries.Insert(index, new string[4] { name, (description.IndexOf("\\n\\n") == -1 ? description : description.Replace("\\n\\n", "\r\n\r\n")), (formula == "" ? "" : formula.Substring(1)), (image == "" ? "" : image.Substring(1)) });
                            break;
                        }
                    }
                    if (added)
                        consensusFunctionEntries.Add(new string[4] { name, (description.IndexOf("\\n\\n") == -1 ? description : description.Replace("\\n\\n", "\r\n\r\n")), (formula == "" ? "" : formula.Substring(1)), (image == "" ? "" : image.Substring(1)) });
                }
                else
                {
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                }
            }

            consensusFunctionRadioBtn = new RadioButton[consensusFunctionEntries.Count];
            for (int index = 0; index < consensusFunctionEntries.Count; index++)
            {
                consensusFunctionRadioBtn[index] = new RadioButton()
                {
                    Text = consensusFunctionEntries[index][0],
                    Location = new Point((int)(consensusFunctionGroupBox.Width * 0.1), (int)(consensusFunctionGroupBox.Width * 0.1 + (((float)index / consensusFunctionEntries.Count) * consensusFunctionGroupBox.Height) * 0.9)),
                    Size = new Size((int)(consensusFunctionGroupBox.Width * 0.9), 30),
                    Tag = consensusFunctionEntries[index][1],
                };
                consensusFunctionRadioBtn[index].CheckedChanged += new EventHandler(HelpFormConsensusFunctionRadioBtn_CheckedChanged);
                consensusFunctionGroupBox.Controls.Add(consensusFunctionRadioBtn[index]);
            }
            // Checks the alphabetically first function, which fires the handler. The resource must
            // contain at least one entry.
            consensusFunctionRadioBtn[0].Checked = true;
            consensusFunctionDescriptionsTxtBox.Location = new Point((int)(consensusFunctionGroupBox.Width * 0.1), (int)(consensusFunctionGroupBox.Width * 0.1));
            // Sizes the text box to the upper 45 percent of the description group box, the same
            // way as on the axiomatic tab.
            consensusFunctionDescriptionsTxtBox.Size = new Size(consensusFunctionDescriptionsGroupBox.Width - 2 * consensusFunctionDescriptionsTxtBox.Location.X, (int)(consensusFunctionDescriptionsGroupBox.Height * 0.45 - 2 * consensusFunctionDescriptionsTxtBox.Location.Y));
        }

        /// <summary>
        /// Shows the chosen consensus function: its description, then the formula and example
        /// pictures, each centred and shown only when its path is set.
        /// </summary>
        void HelpFormConsensusFunctionRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;

            for (int index = 0; index < consensusFunctionRadioBtn.Length; index++)
            {
                if ((RadioButton)sender == consensusFunctionRadioBtn[index])
                {
                    consensusFunctionDescriptionsGroupBox.Text = consensusFunctionRadioBtn[index].Text + " Description";
                    // The description comes from the entry list; Tag holds the same string.
                    consensusFunctionDescriptionsTxtBox.Text = consensusFunctionEntries[index][1];
                    if (consensusFunctionEntries[index][2] != "")
                    {
                        if (consensusFunctionFormulaPictureBox.Image != null)
                            consensusFunctionFormulaPictureBox.Image.Dispose();
                        consensusFunctionFormulaPictureBox.Image = new Bitmap(Constants.ResourcesDirectory + consensusFunctionEntries[index][2]);
                        consensusFunctionFormulaPictureBox.Location = new Point(consensusFunctionDescriptionsGroupBox.Width / 2 - consensusFunctionFormulaPictureBox.Image.Width / 2, consensusFunctionFormulaPictureBox.Location.Y);
                        // consensusLbl follows the formula here but is reassigned by the example
                        // branch below, so its final visibility follows the example image.
                        consensusLbl.Visible = consensusFunctionFormulaPictureBox.Visible = true;
                    }
                    else
                    {
                        consensusLbl.Visible = consensusFunctionFormulaPictureBox.Visible = false;
                    }

                    if (consensusFunctionEntries[index][3] != "")
                    {
                        if (consensusFunctionExamplePictureBox.Image != null)
                            consensusFunctionExamplePictureBox.Image.Dispose();
                        // Loads the example picture from the resources directory plus the stored
                        // relative path, after disposing the previous one.
                        consensusFunctionExamplePictureBox.Image = new Bitmap(Constants.ResourcesDirectory + consensusFunctionEntries[index][3]);
                        consensusFunctionExamplePictureBox.Location = new Point(consensusFunctionDescriptionsGroupBox.Width / 2 - consensusFunctionExamplePictureBox.Image.Width / 2, consensusFunctionExamplePictureBox.Location.Y);
                        consensusLbl.Visible = consensusFunctionExamplePictureBox.Visible = true;
                    }
                    else
                    {
                        consensusLbl.Visible = consensusFunctionExamplePictureBox.Visible = false;
                    }

                    break;
                }
            }
        }

        void LoadFCAComponents()
        {
            string text = Properties.Resources.FCAHelpFile;

            string line = "";
            string name = "";
            string description = "";
            string image = "";
            bool fca = false;

            FCAEntries = new List<string[]>();
            preProcessingEntries = new List<string[]>();
            while (text.Length != 0)
            {
                line = text.Substring(0, text.IndexOf("\r\n"));
                if (line == "@FCAEntry" || line == "@Pre-ProcessingEntry")
                {
                    // Records which list this entry belongs to. The rest of the entry has the same
                    // layout as a distance entry.
                    fca = line == "@FCAEntry";
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    name = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    description = text.Substring(0, text.IndexOf("\r\n"));
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                    // Reset per entry; a following empty line leaves it empty and is skipped on
                    // the next pass.
                    image = "";
                    line = text.Substring(0, text.IndexOf("\r\n"));
                    if (line != "")
                    {
                        image = text.Substring(0, text.IndexOf("\r\n"));
                        text = text.Substring(text.IndexOf("\r\n") + 2);
                    }
                    if (fca)
                    {
                        FCAEntries.Add(new string[3] { name, (description.IndexOf("\\n\\n") == -1 ? description : description.Replace("\\n\\n", "\r\n\r\n")), (image == "" ? "" : image.Substring(1)) });
                    }
                    else
                    {
                        preProcessingEntries.Add(new string[3] { name, (description.IndexOf("\\n\\n") == -1 ? description : description.Replace("\\n\\n", "\r\n\r\n")), (image == "" ? "" : image.Substring(1)) });
                    }
                }
                else
                {
                    // Unmarked lines, including entry separators, are skipped one at a time.
                    text = text.Substring(text.IndexOf("\r\n") + 2);
                }
            }

            FCARadioBtn = new RadioButton[FCAEntries.Count];
            for (int index = 0; index < FCAEntries.Count; index++)
            {
                // The 0.44 factor, instead of 0.9, keeps each list in under half the box height.
                // With W = 200, H = 400 and n = 5, button i = 4 gets y = 20 + 320*0.44 = 160.8,
                // truncated to 160.
                FCARadioBtn[index] = new RadioButton()
                {
                    Text = FCAEntries[index][0],
                    Location = new Point((int)(FCAGroupBox.Width * 0.1), (int)(FCAGroupBox.Width * 0.1 + (((float)index / FCAEntries.Count) * FCAGroupBox.Height) * 0.44)),
                    Size = new Size((int)(FCAGroupBox.Width * 0.9), 30),
                    Tag = FCAEntries[index][1],
                };
                FCARadioBtn[index].CheckedChanged += new EventHandler(HelpFormFCARadioBtn_CheckedChanged);
                FCAGroupBox.Controls.Add(FCARadioBtn[index]);
            }

            preProcessingRadioBtn = new RadioButton[preProcessingEntries.Count];
            for (int index = 0; index < preProcessingEntries.Count; index++)
            {
                // Uses the same spacing as the FCA list, pushed down by the bottom edge of
                // preProcessingLbl. With the label at y 150 and 20 high, the first button lands at
                // 20 + 0 + 170 = 190.
                preProcessingRadioBtn[index] = new RadioButton()
                {
                    Text = preProcessingEntries[index][0],
                    Location = new Point((int)(FCAGroupBox.Width * 0.1), (int)(FCAGroupBox.Width * 0.1 + (((float)index / preProcessingEntries.Count) * FCAGroupBox.Height) * 0.44 + preProcessingLbl.Location.Y + preProcessingLbl.Height)),
                    Size = new Size((int)(FCAGroupBox.Width * 0.9), 30),
                    Tag = preProcessingEntries[index][1],
                };
                // Shares the FCA handler. Because both button sets sit in one group box, checking
                // a pre-processing button also clears any checked FCA button.
                preProcessingRadioBtn[index].CheckedChanged += new EventHandler(HelpFormFCARadioBtn_CheckedChanged);
                FCAGroupBox.Controls.Add(preProcessingRadioBtn[index]);
            }
            // Unlike the other tabs, empty lists are tolerated. The first FCA entry is selected,
            // else the first pre-processing entry, else nothing, and the pane keeps its designer
            // text.
            if(FCARadioBtn.Length > 0)
                FCARadioBtn[0].Checked = true;
            else if(preProcessingRadioBtn.Length > 0)
                preProcessingRadioBtn[0].Checked = true;

            // Places and sizes the description text box with the same margin rule as the distance
            // tab.
            FCADescriptionsTxtBox.Location = new Point((int)(FCAGroupBox.Width * 0.1), (int)(FCAGroupBox.Width * 0.1));
            FCADescriptionsTxtBox.Size = new Size(FCADescriptionsGroupBox.Width - 2 * FCADescriptionsTxtBox.Location.X, FCADescriptionsTxtBox.Size.Height);
        }

        /// <summary>
        /// Searches the FCA buttons first, then the pre-processing buttons. Both lists feed the
        /// same description box and picture.
        /// </summary>
        void HelpFormFCARadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;

            for (int index = 0; index < FCARadioBtn.Length; index++)
            {
                if ((RadioButton)sender == FCARadioBtn[index])
                {
                    FCADescriptionsGroupBox.Text = FCARadioBtn[index].Text + " Description";
                    // Tag carries the description, matching element 1 of the same FCA entry.
                    FCADescriptionsTxtBox.Text = (string)FCARadioBtn[index].Tag;

                    if (FCAEntries[index][2] != "")
                    {
                        if (FCAExamplePictureBox.Image != null)
                            FCAExamplePictureBox.Image.Dispose();
                        FCAExamplePictureBox.Image = new Bitmap(Constants.ResourcesDirectory + FCAEntries[index][2]);
                        FCAExamplePictureBox.Location = new Point(FCADescriptionsGroupBox.Width / 2 - FCAExamplePictureBox.Image.Width / 2, FCAExamplePictureBox.Location.Y);
                        FCAExamplePictureBox.Visible = true;
                    }
                    else
                    {
                        FCAExamplePictureBox.Visible = false;
                    }

                    // Returns instead of breaking, so a match here skips the pre-processing search
                    // below.
                    return;
                }
            }

            for (int index = 0; index < preProcessingRadioBtn.Length; index++)
            {
                if ((RadioButton)sender == preProcessingRadioBtn[index])
                {
                    FCADescriptionsGroupBox.Text = preProcessingRadioBtn[index].Text + " Description";
                    FCADescriptionsTxtBox.Text = (string)preProcessingRadioBtn[index].Tag;

                    // Indexes preProcessingEntries with the index found in preProcessingRadioBtn;
                    // both were built in the same order.
                    if (preProcessingEntries[index][2] != "")
                    {
                        if (FCAExamplePictureBox.Image != null)
                            FCAExamplePictureBox.Image.Dispose();
                        FCAExamplePictureBox.Image = new Bitmap(Constants.ResourcesDirectory + preProcessingEntries[index][2]);
                        FCAExamplePictureBox.Location = new Point(FCADescriptionsGroupBox.Width / 2 - FCAExamplePictureBox.Image.Width / 2, FCAExamplePictureBox.Location.Y);
                        FCAExamplePictureBox.Visible = true;
                    }
                    else
                    {
                        FCAExamplePictureBox.Visible = false;
                    }

                    return;
                }
            }
        }

		/// <summary>
		/// Uses the same resource format, parser, button layout and text box placement as
		/// LoadDistanceComponents, applied to the terminology resource.
		/// </summary>
		void LoadTerminologyComponents()
		{
			string text = Properties.Resources.TerminologyHelpFile;

			string line = "";
			string name = "";
			string description = "";
			string image = "";

			terminologyEntries = new List<string[]>();
			while (text.Length != 0)
			{
				line = text.Substring(0, text.IndexOf("\r\n"));
				if (line == "@Entry")
				{
					text = text.Substring(text.IndexOf("\r\n") + 2);
					name = text.Substring(0, text.IndexOf("\r\n"));
					text = text.Substring(text.IndexOf("\r\n") + 2);
					description = text.Substring(0, text.IndexOf("\r\n"));
					text = text.Substring(text.IndexOf("\r\n") + 2);
					line = text.Substring(0, text.IndexOf("\r\n"));
					if (line != "")
					{
						image = text.Substring(0, text.IndexOf("\r\n"));
						text = text.Substring(text.IndexOf("\r\n") + 2);
					}
					else
					{
						image = "";
					}
					// Stores name, expanded description and image path without its first
					// character, in file order.
					terminologyEntries.Add(new string[3] { name, (description.IndexOf("\\n\\n") == -1 ? description : description.Replace("\\n\\n", "\r\n\r\n")), (image == "" ? "" : image.Substring(1)) });
				}
				else
				{
					text = text.Substring(text.IndexOf("\r\n") + 2);
				}
			}

			terminologyRadioBtn = new RadioButton[terminologyEntries.Count];
			for (int index = 0; index < terminologyEntries.Count; index++)
			{
				terminologyRadioBtn[index] = new RadioButton()
				{
					Text = terminologyEntries[index][0],
					Location = new Point((int)(terminologyGroupBox.Width * 0.1), (int)(terminologyGroupBox.Width * 0.1 + (terminologyGroupBox.Height * ((float)index / terminologyEntries.Count)) * 0.9)),
					Size = new Size((int)(terminologyGroupBox.Width * 0.9), 30),
					Tag = terminologyEntries[index][1],
				};
				terminologyRadioBtn[index].CheckedChanged += new EventHandler(HelpFormTerminologyRadioBtn_CheckedChanged);
				terminologyGroupBox.Controls.Add(terminologyRadioBtn[index]);
			}
			// Checks the first term, which fires the handler. The resource needs at least one
			// entry.
			terminologyRadioBtn[0].Checked = true;
			terminologyDescriptionsTxtBox.Location = new Point((int)(terminologyGroupBox.Width * 0.1), (int)(terminologyGroupBox.Width * 0.1));
			terminologyDescriptionsTxtBox.Size = new Size(terminologyDescriptionsGroupBox.Width - 2 * terminologyDescriptionsTxtBox.Location.X, terminologyDescriptionsTxtBox.Size.Height);
		}

		/// <summary>
		/// Shows the chosen term's description and, when it has one, its example image centred in
		/// the description group box.
		/// </summary>
		void HelpFormTerminologyRadioBtn_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;

			for (int index = 0; index < terminologyRadioBtn.Length; index++)
			{
				if ((RadioButton)sender == terminologyRadioBtn[index])
				{
					terminologyDescriptionsGroupBox.Text = terminologyRadioBtn[index].Text + " Description";
					// Tag holds the same description string as element 1 of the entry.
					terminologyDescriptionsTxtBox.Text = (string)terminologyRadioBtn[index].Tag;

					if (terminologyEntries[index][2] != "")
					{
						if (terminologyExamplePictureBox.Image != null)
							terminologyExamplePictureBox.Image.Dispose();
						terminologyExamplePictureBox.Image = new Bitmap(Constants.ResourcesDirectory + terminologyEntries[index][2]);
						// Centres horizontally and keeps the designer's Y: x = half the group
						// width minus half the image width.
						terminologyExamplePictureBox.Location = new Point(terminologyDescriptionsGroupBox.Width / 2 - terminologyExamplePictureBox.Image.Width / 2, terminologyExamplePictureBox.Location.Y);
						terminologyExamplePictureBox.Visible = true;
					}
					else
					{
						terminologyExamplePictureBox.Visible = false;
					}

					break;
				}
			}

		}

		/// <summary>
		/// Opens the help dialog modally, first arranging for the page whose title equals tabName
		/// to be selected. Only the four listed titles are looked up. Any other value, null
		/// included, shows the dialog without changing the current selection.
		/// </summary>
		public void ShowDialog(String tabName)
		{
			switch (tabName)
			{
				case "Axiomatic Properties":
				case "Consensus Functions":
				case "Distance Descriptions":
				case "Newick Format":
					// Matches against the titles set in the constructor, so a title change there
					// must be mirrored in these case labels.
					for (int index = 0; index < tabControl.TabPages.Count; index++)
					{
						if(tabControl.TabPages[index].Text == tabName)
						{
							// Chosen once the form is visible again: under Mono a tab chosen while
							// the form is hidden leaves the old page showing in front of it.
							TabPage page = tabControl.TabPages[index];
							// Declared before it is assigned so the anonymous method can
							// unsubscribe itself. The selection therefore runs once, on the first
							// visibility change after this call, which is the dialog appearing.
							EventHandler select = null;
							select = delegate { VisibleChanged -= select; tabControl.SelectedTab = page; };
							VisibleChanged += select;
							break;
						}
					}
					break;
			}
			// Blocks until the dialog closes; the Close button's Cancel DialogResult ends the
			// modal loop.
			this.ShowDialog();
		}

		private void closeBtn_Click(object sender, EventArgs e)
		{
			// Hides the form instead of disposing it. Together with the button's Cancel
			// DialogResult, this ends the modal ShowDialog call.
			this.Hide();
		}

		private void tutorialBtn_Click(object sender, EventArgs e)
		{
			// The tutorial opens as its own modal dialog on top of the help form.
			new TutorialForm().ShowDialog();
			// tutorialBtn also carries DialogResult.Cancel, which would close the help dialog once
			// this handler returns. Resetting the result to None keeps the help form open.
			DialogResult = DialogResult.None;
		}
    }
}
