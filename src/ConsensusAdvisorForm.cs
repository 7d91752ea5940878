/*
 * Lets the user mark each of nine axiomatic properties as required, excluded or ignored, and lists
 * for seventeen consensus functions five distances and their weighted average, read from a
 * precomputed battery.txt. At construction, if battery.txt is missing, LoadAxiomaticProperties
 * asks a ContextAdvisor about all 3^9 patterns and writes one line per pattern, in the order
 * GetNextPattern produces. Each radio change rebuilds the pattern string, maps it through
 * GetInFileIndexOfPattern to its line number, parses that line into the table and sorts it. The
 * D1W to D5W weights are shared by updateAverages and the weight dialog, and updateTableFootNotes
 * reruns after every fill, sort or weight change.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;

namespace DASACT
{
	public class ConsensusAdvisorForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Number of table rows per pattern; each battery line holds five distances for this many
		/// functions, then "@".
		/// </summary>
		public const int NumberOfFunctionalProperties = 17;
		/// <summary>
		/// Weights for columns D1 to D5 in the weighted average; all start at 1 and change only
		/// through the weight dialog.
		/// </summary>
		private int D1W, D2W, D3W, D4W, D5W;

		private int numberOfAxiomaticProperties = 9;
		/// <summary>
		/// One row per property; column 0 is include ("1"), column 1 exclude ("0"), column 2 ignore
		/// ("X"), matching getPreference.
		/// </summary>
		private RadioButton[,] APRadioBtns;

		/// <summary>
		/// CA is created only when battery.txt is missing, to build it.
		/// </summary>
		private ContextAdvisor CA;
		private AvgWeightForm avgWeightForm;
		private ConsensusGeneratorForm consensusGeneratorForm;

		public ConsensusAdvisorForm()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			InitializeComponent();

			APRadioBtns = new RadioButton[numberOfAxiomaticProperties, 3];
			fillAxiomaticPropertiesGroupBox();

			CA = null;
			LoadAxiomaticProperties();

			D1W = D2W = D3W = D4W = D5W = 1;
			avgWeightForm = new AvgWeightForm(D1W, D2W, D3W, D4W, D5W);

			resultTable.Sorted += new EventHandler(resultTableSorted);
			// Fixing the size keeps valid the layout that fillAxiomaticPropertiesGroupBox computes
			// once from the group box size.
			MinimumSize = MaximumSize = Size;

			consensusGeneratorForm = new ConsensusGeneratorForm();

			// The marker file records the first run; if creating it fails the error is swallowed
			// and the tutorial shows again at the next start.
			if (!File.Exists("isRanForTheFirstTime.dasact"))
			{
				new TutorialForm().ShowDialog();
				try
				{
					File.Create("isRanForTheFirstTime.dasact").Close();
				}
				catch { }
			}
		}

		/// <summary>
		/// Clicking a column header re-sorts the table, so the label naming the first row must be
		/// refreshed.
		/// </summary>
		private void resultTableSorted(object sender, EventArgs e)
		{
			updateTableFootNotes();
		}

		private void fillAxiomaticPropertiesGroupBox()
		{
			Label[] Ls = new Label[numberOfAxiomaticProperties];
			for (int i = 0; i < numberOfAxiomaticProperties; ++i)
			{
				Ls[i] = new Label();
				Ls[i].Size = new Size(200, 20);
			}
			Ls[0].Text = "Pareto Optimality";
			Ls[1].Text = "Dictatorship";
			Ls[2].Text = "Co-Pareto Optimality";
			Ls[3].Text = "Ternary Pareto Optimality";
			Ls[4].Text = "Nesting Preservation";
			Ls[5].Text = "Quality Strong Presence";
			Ls[6].Text = "Strong Presence";
			Ls[7].Text = "Upper Strong Presence";
			Ls[8].Text = "Betweenness";
			Ls[0].Tag = "The consensus tree will contain the clusters present in all the trees.";
			Ls[1].Tag = "An input tree dictates over the consensus tree by having all of its clusters included in the consensus tree.";
			Ls[2].Tag = "Every cluster from the consensus tree must appear in at least one of the input tree.";
			Ls[3].Tag = "A common separation of two taxa from a third taxon among every input tree must be respected in the consensus tree.";
			Ls[4].Tag = "If two subsets are nested from each other in every input tree, they must also be nested in the consensus tree.";
			Ls[5].Tag = "Any two clusters of the consensus tree that are nested from each other must also be nested in every input tree.";
			Ls[6].Tag = "If two subsets are nested in the consensus tree, they must be nested in all the trees of the profile.";
			Ls[7].Tag = "The clusters of the consensus tree have to be nested in S in each tree of the profile.";
			Ls[8].Tag = "For every family of clusters from the input trees there must be a cluster in the consensus tree that includes the intersection and is included in the union of the family.";

			GroupBox[] GBs = new GroupBox[numberOfAxiomaticProperties];

			for (int i = 0; i < numberOfAxiomaticProperties; ++i)
			{
				GBs[i] = new GroupBox();
				// Each property gets a box 90% of the parent's width and 0.9/9 of its height,
				// placed at (i + 0.75)/9 of 90% of the height so the first one sits below the
				// parent's title and the all-buttons.
				GBs[i].Size = new Size((int)(axiomaticPropertiesGroupBox.Size.Width * 0.9), (int)(axiomaticPropertiesGroupBox.Size.Height * 0.9 * (1.0 / numberOfAxiomaticProperties)));
				GBs[i].Location = new Point((int)(axiomaticPropertiesGroupBox.Size.Width * 0.05), (int)(axiomaticPropertiesGroupBox.Size.Height * 0.9 * ((i + 0.75) / numberOfAxiomaticProperties)));

				Ls[i].Location = new Point((int)(GBs[i].Width * 0.05), GBs[i].Height / 2 - Ls[i].Size.Height / 3);
				GBs[i].Controls.Add(Ls[i]);
				toolTip1.SetToolTip(Ls[i], (string)Ls[i].Tag);

				for (int j = 0; j < 3; ++j)
				{
					APRadioBtns[i, j] = new RadioButton();
					APRadioBtns[i, j].Size = new Size(15, 15);
					// An x of (3.4 + j)/6 of the box width puts the three buttons at about 57%,
					// 73% and 90%, right of the label.
					APRadioBtns[i, j].Location = new Point((int)(GBs[i].Width * ((3.4 + j) / 6.0)), GBs[i].Height / 2 - APRadioBtns[i, j].Size.Height / 3);
					// Ignore is the default, so the starting pattern is all X and the table starts
					// empty.
					if (j == 2)
						APRadioBtns[i, j].Checked = true;
					APRadioBtns[i, j].CheckedChanged += new EventHandler(AxiomaticProperty_CheckedChanged);
					// Giving the three buttons their own box makes them mutually exclusive, one
					// choice per property.
					GBs[i].Controls.Add(APRadioBtns[i, j]);
				}

				axiomaticPropertiesGroupBox.Controls.Add(GBs[i]);
			}
		}

		#region Event Listeners

		/// <summary>
		/// Checking one button unchecks its sibling, raising this event twice; only the newly
		/// checked button goes on, so the table is rebuilt once per choice.
		/// </summary>
		private void AxiomaticProperty_CheckedChanged(object sender, EventArgs e)
		{
			if (!((RadioButton)sender).Checked)
				return;

			string pattern = "";
			for (int i = 0; i < numberOfAxiomaticProperties; ++i)
				pattern += getPreference(APRadioBtns[i, 0], APRadioBtns[i, 1], APRadioBtns[i, 2]);

			// With every property ignored there is nothing to look up, so the table is just
			// emptied.
			if (pattern == new string('X', numberOfAxiomaticProperties))
			{
				resultTable.Rows.Clear();
				return;
			}

			int lineIndex = GetInFileIndexOfPattern(pattern);

			// lineIndex is 1-based, so Skip(lineIndex - 1) yields exactly that line; the file is
			// reread on each change.
			string distances = File.ReadLines("battery.txt").Skip(lineIndex - 1).Take(1).ToArray()[0];
			resultTable.Rows.Clear();
			string name = "";
			string tooltip = "";
			// The case order must match the function letters 'J' onward used when battery.txt was
			// written, since row i takes the i-th group of five values.
			for (int i = 0; i < NumberOfFunctionalProperties; i++)
			{
				switch (i)
				{
					case 0:
						name = "Strict";
						tooltip = "SFP";
						break;
					case 1:
						name = "Majority";
						tooltip = "MFP";
						break;
					case 2:
						name = "Projection";
						tooltip = "DFP";
						break;
					case 3:
						name = "Oligarchy";
						tooltip = "OFP";
						break;
					case 4:
						name = "Loose";
						tooltip = "LFP";
						break;
					case 5:
						name = "Greedy";
						tooltip = "GFP";
						break;
					case 6:
						name = "Nelson-Page";
						tooltip = "NPFP";
						break;
					case 7:
						name = "Adams";
						tooltip = "AFP";
						break;
					case 8:
						name = "Durchshnitt";
						tooltip = "Dur";
						break;
					case 9:
						name = "Median";
						tooltip = "MedFP";
						break;
					case 10:
						name = "Local";
						tooltip = "LCFP";
						break;
					case 11:
						name = "Majority Plus";
						tooltip = "M+FP";
						break;
					case 12:
						name = "Loose and Majority";
						tooltip = "LMFP";
						break;
					case 13:
						name = "Frequency Difference";
						tooltip = "FDFP";
						break;
					case 14:
						name = "Asymmetric Median";
						tooltip = "AMedFP";
						break;
					case 15:
						name = "Prune and Regraft";
						tooltip = "PnRFP";
						break;
					case 16:
						name = "R*";
						tooltip = "RStarFP";
						break;
				}

				int index = resultTable.Rows.Add();
				resultTable.Rows[index].Cells[0].Value = name;
				resultTable.Rows[index].Cells[0].ToolTipText = tooltip;
				for (int j = 1; j <= 5; ++j)
				{
					resultTable.Rows[index].Cells[j].Value = getNextDistanceValue(ref distances);
				}
				// Each line ends in "@" after its last group; once only that is left no more
				// functions are read, so a shorter line gives fewer rows.
				if (distances[0] == '@')
					break;
			}
			// Sorting ascending by D1 puts the function with the smallest D1 first, which
			// firstFPOnTheTableLbl then reports.
			resultTable.Sort(resultTable.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
			updateTableFootNotes();
			avgBtn.Enabled = true;
		}

		private string getPreference(RadioButton rbYes, RadioButton rbNo, RadioButton rbX)
		{
			if (rbYes.Checked)
				return "1";
			if (rbNo.Checked)
				return "0";
			if (rbX.Checked)
				return "X";
			return "__";
		}

		private void cleanBtn_Click(object sender, System.EventArgs e)
		{
			resultTable.Rows.Clear();
		}

		private void allYesBtn_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < numberOfAxiomaticProperties; i++)
			{
				APRadioBtns[i, 0].Checked = true;
			}
		}

		private void allNoBtn_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < numberOfAxiomaticProperties; i++)
			{
				APRadioBtns[i, 1].Checked = true;
			}
		}

		private void allXBtn_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < numberOfAxiomaticProperties; i++)
			{
				APRadioBtns[i, 2].Checked = true;
			}
		}

		/// <summary>
		/// A fresh dialog per click starts from the current weights and is disposed once closed.
		/// </summary>
		private void avgBtn_Click(object sender, EventArgs e)
		{
			avgWeightForm = new AvgWeightForm(D1W, D2W, D3W, D4W, D5W);
			avgWeightForm.VisibleChanged += new EventHandler(updateWeightsOrNot);
			avgWeightForm.ShowDialog();
			avgWeightForm.Dispose();

		}

		/// <summary>
		/// Handles VisibleChanged, which fires when the dialog opens and again when it closes;
		/// weights are copied and the averages recomputed only when the dialog reports DoUpdate.
		/// </summary>
		private void updateWeightsOrNot(object sender, EventArgs e)
		{
			if (avgWeightForm.DoUpdate)
			{
				D1W = avgWeightForm.D1W;
				D2W = avgWeightForm.D2W;
				D3W = avgWeightForm.D3W;
				D4W = avgWeightForm.D4W;
				D5W = avgWeightForm.D5W;
				updateTableFootNotes();
			}
		}

		/// <summary>
		/// Writes the weighted mean of D1 to D5 into column 6 with integer division, so it
		/// truncates: values 3, 4, 5, 6, 7 with weights 2, 1, 1, 1, 1 give 28 / 6 = 4.
		/// </summary>
		private void updateAverages()
		{
			for (int i = 0; i < resultTable.Rows.Count; ++i)
			{
				resultTable.Rows[i].Cells[6].Value =
					((int)resultTable.Rows[i].Cells[1].Value * D1W +
					(int)resultTable.Rows[i].Cells[2].Value * D2W +
					(int)resultTable.Rows[i].Cells[3].Value * D3W +
					(int)resultTable.Rows[i].Cells[4].Value * D4W +
					(int)resultTable.Rows[i].Cells[5].Value * D5W) /
					(D1W + D2W + D3W + D4W + D5W);
			}
			resultTable.Refresh();
		}

		private void updateTableFootNotes()
		{
			// Nothing to report before a pattern has been loaded.
			if (resultTable.Rows.Count == 0)
				return;
			int tempIndex = -1;
			// The search starts from (9 + 17) * 2 = 52, and the strict less-than keeps the
			// earliest row among ties.
			int tempMin = (numberOfAxiomaticProperties + NumberOfFunctionalProperties) * 2;

			// Averages must be current before the minimum is searched.
			updateAverages();
			for (int i = 0; i < resultTable.Rows.Count; i++)
			{
				if ((int)resultTable.Rows[i].Cells[6].Value < tempMin)
				{
					tempMin = (int)resultTable.Rows[i].Cells[6].Value;
					tempIndex = i;
				}
			}
			theFPwithSmallestAvgLbl.Text = resultTable.Rows[tempIndex].Cells[0].Value.ToString();
			firstFPOnTheTableLbl.Text = resultTable.Rows[0].Cells[0].Value.ToString();
		}

		private void consensusGeneratorBtn_Click(object sender, EventArgs e)
		{
			List<string> FPNames = new List<string>();
			List<int> FPAvgs = new List<int>();
			if (resultTable.Rows.Count != 0)
			{
				for (int i = 0; i < resultTable.Rows.Count; i++)
				{
					FPNames.Add(resultTable[0, i].Value.ToString());
					// Each name is sent with the value of whichever column the table is sorted by,
					// not always the average; the table is always sorted once it has rows.
					FPAvgs.Add(int.Parse(resultTable[resultTable.SortedColumn.Index, i].Value.ToString()));
				}
			}

			// Empty lists are passed when no pattern has been chosen yet.
			consensusGeneratorForm.ShowDialog(FPNames, FPAvgs);
		}

		private void helpBtn_Click(object sender, EventArgs e)
		{
			Program.HelpForm.ShowDialog("About Program");
		}

		/// <summary>
		/// Writes battery.txt from the context when it is missing: line n holds, for the pattern
		/// that GetInFileIndexOfPattern maps to n, D1 to D5 of each function in the table's order.
		/// </summary>
		private void LoadAxiomaticProperties()
		{
			// An existing battery is used as is and never regenerated, so CA stays null.
			if (File.Exists("battery.txt"))
				return;
			bool hasFailedToLoad;
			CA = new ContextAdvisor(out hasFailedToLoad);
			// If the context cannot be loaded, no battery is written.
			if (hasFailedToLoad)
				return;
			using (StreamWriter battery = new StreamWriter("battery.txt"))
			{
				// GetNextPattern walks from "111111111" to "XXXXXXXXX" in the same base-3 order
				// that GetInFileIndexOfPattern counts, so the nth line written is the one it maps
				// to n; "@" ends the walk.
				for (string pattern = new string('1', numberOfAxiomaticProperties); pattern != "@"; pattern = GetNextPattern(pattern))
				{
					// A property k that must be had is (char)('A' + k), one that must be lacked is
					// (char)('a' + k), and an ignored one has no letter.
					string patternLetters = "";
					for (int k = 0; k < numberOfAxiomaticProperties; ++k)
					{
						if (pattern[k] == '1')
							patternLetters += (char)('A' + k);
						else if (pattern[k] == '0')
							patternLetters += (char)('a' + k);
					}
					for (int i = 0; i < NumberOfFunctionalProperties; ++i)
					{
						// The function letter runs from 'J' for the first function to 'Z' for the
						// seventeenth, in table row order.
						CA.getDistancesForChoices(patternLetters, ((char)('J' + i)).ToString());
						// Each function adds five space-separated values, and the closing "@" is
						// what the reading loop stops at.
						battery.Write(CA.AnyPathDistance + " " + CA.AnyPathWithoutEndsDistance + " " + CA.InfDistance + " " + CA.SupDistance + " " + CA.DeltaDistance + " ");
					}
					battery.WriteLine("@");
				}
			}
		}

		private void distanceHelpBtn_Click(object sender, EventArgs e)
		{
			Program.HelpForm.ShowDialog("Distance Descriptions");
		}

		private void axiomaticHelpBtn_Click(object sender, EventArgs e)
		{
			Program.HelpForm.ShowDialog("Axiomatic Properties");
		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// Parses the integer before the first space and cuts it and that space off the string;
		/// text that doesn't parse yields 0. Example: "12 7 @" returns 12 and leaves "7 @".
		/// </summary>
		private int getNextDistanceValue(ref string distance)
		{
			int temp = 0;
			int.TryParse(distance.Substring(0, distance.IndexOf(' ')), out temp);

			distance = distance.Substring(distance.IndexOf(' ') + 1);

			return temp;
		}

		private int GetInFileIndexOfPattern(string inputPattern)
		{
			double index = 0;
			int temp = 0;

			for (int i = 0; i < inputPattern.Length; ++i)
			{
				if (inputPattern[i] == '1')
					temp = 0;
				else if (inputPattern[i] == '0')
					temp = 1;
				else if (inputPattern[i] == 'X')
					temp = 2;
				index += Math.Pow(3, inputPattern.Length - (i + 1)) * temp;
			}
			return (int)index + 1;
		}

		private string GetNextPattern(string inputPattern)
		{
			int offset = inputPattern.Length - 1;

			// The loop stops at offset 0 without testing it, so the first character is handled by
			// the check below.
			for (; offset > 0; --offset)
			{
				if (inputPattern[offset] != 'X')
					break;

			}

			// This is the last pattern XXXXXX...
			if (offset == 0 && inputPattern[0] == 'X')
				return "@";

			if (inputPattern[offset] == '1')
				inputPattern = inputPattern.Substring(0, offset) + '0' + inputPattern.Substring(offset + 1);
			else if (inputPattern[offset] == '0')
				inputPattern = inputPattern.Substring(0, offset) + 'X' + inputPattern.Substring(offset + 1);

			for (int i = offset + 1; i < inputPattern.Length; ++i)
				inputPattern = inputPattern.Substring(0, i) + '1' + inputPattern.Substring(i + 1);


			return inputPattern;

		}

		#endregion

		#region Stuff I don't like to look at
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
				typeof(ConsensusAdvisorForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.axiomaticPropertiesGroupBox = new System.Windows.Forms.GroupBox();
			this.axiomaticHelpBtn = new System.Windows.Forms.Button();
			this.allYesBtn = new System.Windows.Forms.Button();
			this.allXBtn = new System.Windows.Forms.Button();
			this.allNoBtn = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.resultTable = new System.Windows.Forms.DataGridView();
			this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.D1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.D2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.D3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.D4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.D5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.avg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label2 = new System.Windows.Forms.Label();
			this.avgBtn = new System.Windows.Forms.Button();
			this.firstFPOnTheTableLbl = new System.Windows.Forms.Label();
			this.theFPwithSmallestAvgLbl = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.consensusGeneratorBtn = new System.Windows.Forms.Button();
			this.helpBtn = new System.Windows.Forms.Button();
			this.distanceHelpBtn = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.axiomaticPropertiesGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.resultTable)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// axiomaticPropertiesGroupBox
			// 
			this.axiomaticPropertiesGroupBox.Controls.Add(this.axiomaticHelpBtn);
			this.axiomaticPropertiesGroupBox.Controls.Add(this.allYesBtn);
			this.axiomaticPropertiesGroupBox.Controls.Add(this.allXBtn);
			this.axiomaticPropertiesGroupBox.Controls.Add(this.allNoBtn);
			this.axiomaticPropertiesGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.axiomaticPropertiesGroupBox.Location = new System.Drawing.Point(12, 12);
			this.axiomaticPropertiesGroupBox.Name = "axiomaticPropertiesGroupBox";
			this.axiomaticPropertiesGroupBox.Size = new System.Drawing.Size(507, 615);
			this.axiomaticPropertiesGroupBox.TabIndex = 0;
			this.axiomaticPropertiesGroupBox.TabStop = false;
			this.axiomaticPropertiesGroupBox.Text = "Axiomatic Properties";
			// 
			// axiomaticHelpBtn
			// 
			this.axiomaticHelpBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.axiomaticHelpBtn.Location = new System.Drawing.Point(156, -1);
			this.axiomaticHelpBtn.Name = "axiomaticHelpBtn";
			this.axiomaticHelpBtn.Size = new System.Drawing.Size(23, 23);
			this.axiomaticHelpBtn.TabIndex = 30;
			this.axiomaticHelpBtn.Text = "?";
			this.axiomaticHelpBtn.UseVisualStyleBackColor = true;
			this.axiomaticHelpBtn.Click += new System.EventHandler(this.axiomaticHelpBtn_Click);
			// 
			// allYesBtn
			// 
			this.allYesBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.allYesBtn.Image = ((System.Drawing.Image)(resources.GetObject("allYesBtn.Image")));
			this.allYesBtn.Location = new System.Drawing.Point(262, 13);
			this.allYesBtn.Name = "allYesBtn";
			this.allYesBtn.Size = new System.Drawing.Size(51, 28);
			this.allYesBtn.TabIndex = 14;
			this.toolTip1.SetToolTip(this.allYesBtn, "Include All");
			this.allYesBtn.UseVisualStyleBackColor = true;
			this.allYesBtn.Click += new System.EventHandler(this.allYesBtn_Click);
			// 
			// allXBtn
			// 
			this.allXBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.allXBtn.Image = ((System.Drawing.Image)(resources.GetObject("allXBtn.Image")));
			this.allXBtn.Location = new System.Drawing.Point(416, 13);
			this.allXBtn.Name = "allXBtn";
			this.allXBtn.Size = new System.Drawing.Size(51, 28);
			this.allXBtn.TabIndex = 16;
			this.toolTip1.SetToolTip(this.allXBtn, "Ignore All");
			this.allXBtn.UseVisualStyleBackColor = true;
			this.allXBtn.Click += new System.EventHandler(this.allXBtn_Click);
			// 
			// allNoBtn
			// 
			this.allNoBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.allNoBtn.Image = ((System.Drawing.Image)(resources.GetObject("allNoBtn.Image")));
			this.allNoBtn.Location = new System.Drawing.Point(339, 13);
			this.allNoBtn.Name = "allNoBtn";
			this.allNoBtn.Size = new System.Drawing.Size(51, 28);
			this.allNoBtn.TabIndex = 15;
			this.toolTip1.SetToolTip(this.allNoBtn, "Exclude All");
			this.allNoBtn.UseVisualStyleBackColor = true;
			this.allNoBtn.Click += new System.EventHandler(this.allNoBtn_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(529, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(233, 20);
			this.label1.TabIndex = 18;
			this.label1.Text = "Alternatives (roll over D for info.)";
			// 
			// resultTable
			// 
			this.resultTable.AllowUserToAddRows = false;
			this.resultTable.AllowUserToDeleteRows = false;
			this.resultTable.AllowUserToOrderColumns = true;
			this.resultTable.AllowUserToResizeColumns = false;
			this.resultTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.resultTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.resultTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.resultTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.D1,
            this.D2,
            this.D3,
            this.D4,
            this.D5,
            this.avg});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.resultTable.DefaultCellStyle = dataGridViewCellStyle2;
			this.resultTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.resultTable.Location = new System.Drawing.Point(533, 39);
			this.resultTable.Name = "resultTable";
			this.resultTable.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.resultTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.resultTable.RowHeadersWidth = 20;
			this.resultTable.Size = new System.Drawing.Size(509, 409);
			this.resultTable.TabIndex = 19;
			// 
			// No
			// 
			this.No.FillWeight = 200F;
			this.No.HeaderText = "Consensus Functions";
			this.No.Name = "No";
			this.No.ReadOnly = true;
			this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.No.Width = 200;
			// 
			// D1
			// 
			this.D1.FillWeight = 45F;
			this.D1.HeaderText = "D1";
			this.D1.Name = "D1";
			this.D1.ReadOnly = true;
			this.D1.ToolTipText = "Topological Distance";
			this.D1.Width = 45;
			// 
			// D2
			// 
			this.D2.FillWeight = 45F;
			this.D2.HeaderText = "D2";
			this.D2.Name = "D2";
			this.D2.ReadOnly = true;
			this.D2.ToolTipText = "Topological Distance without either ends";
			this.D2.Width = 45;
			// 
			// D3
			// 
			this.D3.FillWeight = 45F;
			this.D3.HeaderText = "D3";
			this.D3.Name = "D3";
			this.D3.ReadOnly = true;
			this.D3.ToolTipText = "Infimum Distance";
			this.D3.Width = 45;
			// 
			// D4
			// 
			this.D4.FillWeight = 45F;
			this.D4.HeaderText = "D4";
			this.D4.Name = "D4";
			this.D4.ReadOnly = true;
			this.D4.ToolTipText = "Supremum Distance";
			this.D4.Width = 45;
			// 
			// D5
			// 
			this.D5.FillWeight = 45F;
			this.D5.HeaderText = "D5";
			this.D5.Name = "D5";
			this.D5.ReadOnly = true;
			this.D5.ToolTipText = "Delta Distance";
			this.D5.Width = 45;
			// 
			// avg
			// 
			this.avg.FillWeight = 45F;
			this.avg.HeaderText = "Avg.";
			this.avg.Name = "avg";
			this.avg.ReadOnly = true;
			this.avg.ToolTipText = "Weighted Average";
			this.avg.Width = 45;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.label2.Location = new System.Drawing.Point(5, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(192, 20);
			this.label2.TabIndex = 20;
			this.label2.Text = "Best Consensus Function";
			// 
			// avgBtn
			// 
			this.avgBtn.Enabled = false;
			this.avgBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.avgBtn.Location = new System.Drawing.Point(6, 12);
			this.avgBtn.Name = "avgBtn";
			this.avgBtn.Size = new System.Drawing.Size(178, 29);
			this.avgBtn.TabIndex = 21;
			this.avgBtn.Text = "Set Average Weights";
			this.avgBtn.UseVisualStyleBackColor = true;
			this.avgBtn.Click += new System.EventHandler(this.avgBtn_Click);
			// 
			// firstFPOnTheTableLbl
			// 
			this.firstFPOnTheTableLbl.AutoSize = true;
			this.firstFPOnTheTableLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.firstFPOnTheTableLbl.Location = new System.Drawing.Point(33, 47);
			this.firstFPOnTheTableLbl.Name = "firstFPOnTheTableLbl";
			this.firstFPOnTheTableLbl.Size = new System.Drawing.Size(0, 20);
			this.firstFPOnTheTableLbl.TabIndex = 22;
			// 
			// theFPwithSmallestAvgLbl
			// 
			this.theFPwithSmallestAvgLbl.AutoSize = true;
			this.theFPwithSmallestAvgLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.theFPwithSmallestAvgLbl.Location = new System.Drawing.Point(33, 50);
			this.theFPwithSmallestAvgLbl.Name = "theFPwithSmallestAvgLbl";
			this.theFPwithSmallestAvgLbl.Size = new System.Drawing.Size(0, 20);
			this.theFPwithSmallestAvgLbl.TabIndex = 23;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.theFPwithSmallestAvgLbl);
			this.groupBox2.Controls.Add(this.avgBtn);
			this.groupBox2.Location = new System.Drawing.Point(533, 546);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(390, 81);
			this.groupBox2.TabIndex = 24;
			this.groupBox2.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.firstFPOnTheTableLbl);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Location = new System.Drawing.Point(533, 454);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(390, 81);
			this.groupBox3.TabIndex = 25;
			this.groupBox3.TabStop = false;
			// 
			// consensusGeneratorBtn
			// 
			this.consensusGeneratorBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.consensusGeneratorBtn.Location = new System.Drawing.Point(929, 459);
			this.consensusGeneratorBtn.Name = "consensusGeneratorBtn";
			this.consensusGeneratorBtn.Size = new System.Drawing.Size(113, 74);
			this.consensusGeneratorBtn.TabIndex = 26;
			this.consensusGeneratorBtn.Text = "Consensus Generator";
			this.consensusGeneratorBtn.UseVisualStyleBackColor = true;
			this.consensusGeneratorBtn.Click += new System.EventHandler(this.consensusGeneratorBtn_Click);
			// 
			// helpBtn
			// 
			this.helpBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.helpBtn.Location = new System.Drawing.Point(929, 552);
			this.helpBtn.Name = "helpBtn";
			this.helpBtn.Size = new System.Drawing.Size(113, 74);
			this.helpBtn.TabIndex = 27;
			this.helpBtn.Text = "Help";
			this.helpBtn.UseVisualStyleBackColor = true;
			this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
			// 
			// distanceHelpBtn
			// 
			this.distanceHelpBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.distanceHelpBtn.Location = new System.Drawing.Point(768, 12);
			this.distanceHelpBtn.Name = "distanceHelpBtn";
			this.distanceHelpBtn.Size = new System.Drawing.Size(23, 23);
			this.distanceHelpBtn.TabIndex = 29;
			this.distanceHelpBtn.Text = "?";
			this.distanceHelpBtn.UseVisualStyleBackColor = true;
			this.distanceHelpBtn.Click += new System.EventHandler(this.distanceHelpBtn_Click);
			// 
			// ConsensusAdvisorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1054, 637);
			this.Controls.Add(this.distanceHelpBtn);
			this.Controls.Add(this.helpBtn);
			this.Controls.Add(this.consensusGeneratorBtn);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.resultTable);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.axiomaticPropertiesGroupBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ConsensusAdvisorForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DASACT - Context Advisor";
			this.axiomaticPropertiesGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resultTable)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		#region Instance Attribute Declaration

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox axiomaticPropertiesGroupBox;

		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Column 0 holds the function name, columns 1 to 5 the distances D1 to D5 as ints, and
		/// column 6 the weighted average.
		/// </summary>
		private System.Windows.Forms.DataGridView resultTable;
		private System.Windows.Forms.DataGridViewTextBoxColumn No;
		private System.Windows.Forms.DataGridViewTextBoxColumn D1;
		private System.Windows.Forms.DataGridViewTextBoxColumn D2;
		private System.Windows.Forms.DataGridViewTextBoxColumn D3;
		private System.Windows.Forms.DataGridViewTextBoxColumn D4;
		private System.Windows.Forms.DataGridViewTextBoxColumn D5;
		private System.Windows.Forms.DataGridViewTextBoxColumn avg;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button avgBtn;
		private System.Windows.Forms.Label firstFPOnTheTableLbl;
		private System.Windows.Forms.Label theFPwithSmallestAvgLbl;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button consensusGeneratorBtn;
		private System.Windows.Forms.Button helpBtn;
		private System.Windows.Forms.Button allYesBtn;
		private System.Windows.Forms.Button allNoBtn;
		private System.Windows.Forms.Button allXBtn;
		private System.Windows.Forms.Button distanceHelpBtn;
		private System.Windows.Forms.ToolTip toolTip1;
		private Button axiomaticHelpBtn;

		#endregion
	}
}
