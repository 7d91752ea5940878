/*
 * A Windows Forms dialog for building consensus trees from a profile of input trees. The caller
 * passes a list of consensus function names and an optional list of distance values. The form
 * turns these into check boxes and ranking bars. Trees come from a file or from TreeForm edits and
 * are kept as text in a one-column grid. Each change to the grid is parsed again through
 * NewickHandler, which fills NewickHandler.InputTrees and ItemsDictionary. Generate reads that
 * parsed state, asks for input-tree choices where a function needs them, and hands the chosen
 * names to the ConsensusTreesForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DASACT
{
    #region "Methods"

    /// <summary>
    /// Holds the tree table, the file path it was loaded from or saved to, and a flag telling
    /// whether the parsed copy in NewickHandler lags behind the table.
    /// </summary>
    public class ConsensusGeneratorForm : Form
    {
        #region "Private Fields"

        /// <summary>
        /// Rebuilt on each ShowDialog call, one box per name and in the same order as the name
        /// list; Generate reads them in this order.
        /// </summary>
        private CheckBox[] ConsensusFunctionsCheckBoxes;
        /// <summary>
        /// Bar i is placed beside check box i, so it only lines up when both lists have the same
        /// length and order.
        /// </summary>
        private ProgressBar[] ConsensusFunctionsProgressBars;
        private ConsensusTreesForm consensusTreesForm;
        /// <summary>
        /// Empty until a file is imported or saved; Save asks for a path while it is empty.
        /// </summary>
        private string inputFilePath = "";
        /// <summary>
        /// Set to true when the table changes after the last parse into NewickHandler; Generate
        /// re-parses before it uses InputTrees while this is set.
        /// </summary>
        private bool refreshNewick = false;
        private IContainer components;
        private Button generateBtn;
        private GroupBox consensusFunctionsGroupBox;
        private Button importInputTreesBtn;
        private Button clearBtn;
        private Button consensusHelpBtn;
        private GroupBox inputTreesGroupBox;
        private DataGridView inputTreesTable;
        private Button saveAsTreesBtn;
        private Button addNewTreeBtn;
        private Button deleteTreeBtn;
        private Button saveTreeBtn;
        private Button cancelBtn;
        private Button deleteAllBtn;
        private ToolTip toolTip1;
        private Button editBtn;
        private DataGridViewTextBoxColumn Tree;
        private Button selectAllBtn;

        #endregion "Private Fields"

        #region "Public Constructors"

        public ConsensusGeneratorForm()
        {
            InitializeComponent();
            // Makes the minimum and maximum equal to the designed size, so the form cannot be
            // resized and the computed check box positions stay valid.
            this.MinimumSize = this.MaximumSize = Size;
            // A single results form is created here and reused by every Generate click.
            consensusTreesForm = new ConsensusTreesForm();
        }

        #endregion "Public Constructors"

        #region "Public Methods"

        /// <summary>
        /// Rebuilds the function list each time the dialog opens, then shows it modally.
        /// </summary>
        public void ShowDialog(List<String> consensusFunctionsOrder, List<int> distanceValues)
        {
            // Clear also removes the three header buttons placed by the designer, so they are
            // added back before the new boxes and bars.
            consensusFunctionsGroupBox.Controls.Clear();
            consensusFunctionsGroupBox.Controls.Add(this.consensusHelpBtn);
            consensusFunctionsGroupBox.Controls.Add(this.clearBtn);
            consensusFunctionsGroupBox.Controls.Add(this.selectAllBtn);
            // An empty list is filled in place with 17 names and sorted. The caller's list is
            // changed, so later calls with the same list skip this block.
            if (consensusFunctionsOrder.Count == 0)
            {
                consensusFunctionsOrder.Add("Strict");
                consensusFunctionsOrder.Add("Majority");
                consensusFunctionsOrder.Add("Projection");
                consensusFunctionsOrder.Add("Oligarchy");
                consensusFunctionsOrder.Add("Loose");
                consensusFunctionsOrder.Add("Greedy");
                consensusFunctionsOrder.Add("Nelson-Page");
                consensusFunctionsOrder.Add("Adams");
                consensusFunctionsOrder.Add("Durchshnitt");
                consensusFunctionsOrder.Add("Median");
                consensusFunctionsOrder.Add("Asymmetric Median");
                consensusFunctionsOrder.Add("Majority Plus");
                consensusFunctionsOrder.Add("Loose and Majority");
                consensusFunctionsOrder.Add("Frequency Difference");
                consensusFunctionsOrder.Add("Prune and Regraft");
                consensusFunctionsOrder.Add("R*");
                consensusFunctionsOrder.Add("Local");
                consensusFunctionsOrder.Sort();
            }
            InitializeCheckBoxes(consensusFunctionsOrder);

            // Bars are left out when no distances are given; then ConsensusFunctionsProgressBars
            // keeps whatever it held before.
            if (distanceValues.Count != 0) {
                InitializeProgressBars(distanceValues);
            }

            ShowDialog();
        }

        #endregion "Public Methods"

        #region "Private Methods"

        /// <summary>
        /// Gives the tooltip text for a check box label; an unknown label gets an empty tooltip.
        /// </summary>
        private String getDescriptionForConsensusFunction(String consensusLabel) {
            switch (consensusLabel) {
                case "Strict":
                    return "Considers only the clusters appearing in all trees.";
                case "Majority":
                    return "Made of clusters that are present in at least half of the trees.";
                case "Projection":
                    return "The consensus tree is determined by one specific input tree.";
                case "Oligarchy":
                    return "The clusters common to a subset of input trees forms the consensus.";
                case "Loose":
                    return "Considers clusters compatible with all trees of the profile.";
                case "Greedy":
                    return "Taking the most frequent clusters of the profile as long as they are compatible with the clusters already taken.";
                case "Nelson-Page":
                    return "Taking the most frequent compatible clusters (appearing more than once), and in case of tie, by taking the intersection.";
                case "Adams":
                    return "The consensus tree is built from the set commonly nested in all input trees.";
                case "Durchshnitt":
                    return "Takes the intersection of all clusters at the same depth.";
                case "Median":
                    return "Tree minimizing the symmetric difference distance to each input tree.";
                case "Asymmetric Median":
                    return "Tree minimizing the difference between each input tree and the consensus tree.";
                case "Majority Plus":
                    return "Made of clusters appearing in the profile more often than being not compatible.";
                case "Loose and Majority":
                    return "Made of the Loose function and the Majority function.";
                case "Frequency Difference":
                    return "Takes clusters as long as they appear in the profile more frequently than any cluster not compatible with them.";
                case "Prune and Regraft":
                    return "Uses the maximum agreement subtree, and rebuild the consensus tree from it.";
                case "R*":
                    return "Evaluate, between the three possible ab|c, ac|b and bc|a for any triplets a,  b, c in S, which one appear strictly more often than the others, and build the biggest consensus tree whose ternary relation is in it.";
                case "Local":
                    return "Smallest tree containing the ternary sets common to all input trees.";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Spreads the boxes down 95% of the group box height, starting 4% from the top. With
        /// height 536 and 17 names, box 0 is at y = 21 and box 1 at 21.44 + 1/17 × 536 × 0.95 ≈
        /// 51.39, giving 51. x = 17 + 100 = 117 for width 354, which leaves room for the 100-pixel
        /// bar on the left.
        /// </summary>
        private void InitializeCheckBoxes(List<String> consensusFunctionsOrder)
        {
            ConsensusFunctionsCheckBoxes = new CheckBox[consensusFunctionsOrder.Count];
            for (int i = 0; i < ConsensusFunctionsCheckBoxes.Length; i++)
            {
                // The cast to float keeps i / Length from being integer division, which would put
                // every box at the same y.
                ConsensusFunctionsCheckBoxes[i] = new CheckBox() { Text = consensusFunctionsOrder[i], Location = new Point((int)(0.05 * consensusFunctionsGroupBox.Width) + 100, (int)((0.04 * consensusFunctionsGroupBox.Height) + ((float)i / ConsensusFunctionsCheckBoxes.Length * consensusFunctionsGroupBox.Height * 0.95))), Size = new Size(300, 30), BackColor = Color.Transparent };
                toolTip1.SetToolTip(ConsensusFunctionsCheckBoxes[i], getDescriptionForConsensusFunction(consensusFunctionsOrder[i]));
                consensusFunctionsGroupBox.Controls.Add(ConsensusFunctionsCheckBoxes[i]);
            }
        }

        /// <summary>
        /// Draws one bar per distance, scaled between the smallest and largest value in the list.
        /// It relies on ConsensusFunctionsCheckBoxes already being built, because its vertical step
        /// uses their count.
        /// </summary>
        private void InitializeProgressBars(List<int> distanceValues) {
            ConsensusFunctionsProgressBars = new ProgressBar[distanceValues.Count];
            int minVal = Int32.MaxValue;
            int maxVal = Int32.MinValue;

            for (int i = 0; i < distanceValues.Count; i++) {
                if (minVal > distanceValues[i]) {
                    minVal = distanceValues[i];
                }
                if (maxVal < distanceValues[i]) {
                    maxVal = distanceValues[i];
                }
            }

            for (int i = 0; i < ConsensusFunctionsProgressBars.Length; i++) {
                // Value = max − d + min inverts the scale, so the smallest distance gives a full
                // bar. For distances {2, 5, 8}: 2 → 8 (full), 5 → 5, 8 → 2 (empty). When all
                // values are equal, minimum, maximum and value are the same. The +5 centres the
                // 20-pixel bar against its 30-pixel check box.
                ConsensusFunctionsProgressBars[i] = new ProgressBar() { Location = new Point((int)(0.04 * consensusFunctionsGroupBox.Width), (int)((0.04 * consensusFunctionsGroupBox.Height) + ((float)i / ConsensusFunctionsCheckBoxes.Length * consensusFunctionsGroupBox.Height * 0.95)) + 5), Minimum = minVal, Maximum = maxVal, Value = maxVal - distanceValues[i] + minVal, Size = new Size(100, 20) };
                consensusFunctionsGroupBox.Controls.Add(ConsensusFunctionsProgressBars[i]);
            }
        }

        /// <summary>
        /// Loads a tree file through NewickHandler and, on success, shows its trees in the table.
        /// </summary>
        private void importInputTreesBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                String error = NewickHandler.ProcessInputFile(dialog.FileName);
                // An empty error string means the file parsed. Only then is the path stored, so a
                // later Save writes to that file and never to one that failed to parse.
                if (error == "")
                {
                    inputFilePath = dialog.FileName;
                    generateBtn.Enabled = true;
                    // Clearing and refilling the rows makes the table match the file, not what was
                    // shown before.
                    inputTreesTable.Rows.Clear();
                    int index = -1;
                    // Each new cell value re-reads the table into InputTrees (CellValueChanged), so
                    // the rows are filled from a copy of the trees read from the file.
                    foreach (TREE tmp in new List<TREE>(NewickHandler.InputTrees))
                    {
                        index = inputTreesTable.Rows.Add();
                        inputTreesTable[0, index].Value = tmp.getNewickFormat();
                    }
                    // Each cell assignment above raised CellValueChanged, which marked the table
                    // unsaved and stale. These three lines come after the loop so the table is
                    // again marked as matching the file.
                    inputTreesGroupBox.Text = "Input Trees";
                    saveTreeBtn.Enabled = false;
                    refreshNewick = false;
                }
                else
                {
                    MessageBox.Show("The parser has failed to fully parse the tree for the following reason:\n" + error, "Parsing Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Hides the form so its instance, table contents and path are kept for the next time it is
        /// shown.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Parses the table, checks that there are enough taxa, collects the checked functions and
        /// opens the results form.
        /// </summary>
        private void generateBtn_Click(object sender, EventArgs e)
        {
            // Parsed without checking refreshNewick, so the taxon count below reflects the table
            // as it is now.
            NewickHandler.ProcessInputTreesTable(inputTreesTable);
            // ItemsDictionary.MAX is read as the count of unique taxa. With fewer than 3, the
            // parsed items are cleared and nothing is generated.
            if (ItemsDictionary.MAX < 3)
            {
                MessageBox.Show("The input profile of trees have less than 3 unique taxa." + Environment.NewLine + "Please use at least 3 unique taxa in order to proceed.", "Small Profile Detected", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ItemsDictionary.Items.Clear();
                return;
            }
            List<String> functions = new List<String>();

            bool okProj = true;
            bool okOlig = true;

            InputTreeSelectionForm selectBoxProj = null;
            InputTreeSelectionForm selectBoxOlig = null;

            // Names are gathered in check box order. Projection and Oligarchy are only added if
            // their selection dialog returns OK; a cancelled one drops that function but not the
            // others.
            foreach (CheckBox box in ConsensusFunctionsCheckBoxes)
            {
                if (box.Checked)
                {
                    if (box.Text == "Projection")
                    {
                        // Re-parsing here makes the selection dialog list the trees now in the
                        // table and not an older parse.
                        if (refreshNewick)
                        {
                            NewickHandler.ProcessInputTreesTable(inputTreesTable);
                            refreshNewick = false;
                        }
                        selectBoxProj = new InputTreeSelectionForm();
                        // The second argument is true for Projection and false for Oligarchy; its
                        // meaning belongs to InputTreeSelectionForm.
                        okProj = selectBoxProj.ShowDialog(NewickHandler.InputTrees, true) == DialogResult.OK;

                        if (okProj)
                        {
                            functions.Add(box.Text);
                        }
                    }
                    
                    else if (box.Text == "Oligarchy")
                    {
                        if (refreshNewick)
                        {
                            NewickHandler.ProcessInputTreesTable(inputTreesTable);
                            refreshNewick = false;
                        }
                        selectBoxOlig = new InputTreeSelectionForm();
                        okOlig = selectBoxOlig.ShowDialog(NewickHandler.InputTrees, false) == DialogResult.OK;

                        if (okOlig)
                        {
                            functions.Add(box.Text);
                        }
                    }
                    else
                    {
                        functions.Add(box.Text);
                    }
                }
            }
            // Nothing is generated when no box is checked or when every checked box's selection
            // dialog was cancelled.
            if (functions.Count == 0)
            {
                MessageBox.Show("Please select at least one of the consensus functions.", "Empty Request!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else 
            {
                if (refreshNewick)
                {
                    NewickHandler.ProcessInputTreesTable(inputTreesTable);
                    refreshNewick = false;
                }
                // A selection form stays null when its function was not checked; both are passed
                // with the name list.
                consensusTreesForm.ShowDialog(functions, selectBoxProj, selectBoxOlig);
            }
        }

        /// <summary>
        /// Unchecks every box, including ones disabled by the taxon limit.
        /// </summary>
        private void clearBtn_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ConsensusFunctionsCheckBoxes.Length; i++)
            {
                ConsensusFunctionsCheckBoxes[i].Checked = false;
            }
        }

        private void consensusHelpBtn_Click(object sender, EventArgs e)
        {
            Program.HelpForm.ShowDialog("Consensus Functions");
        }

        /// <summary>
        /// Appends the tree text returned by TreeForm on OK and marks the table as unsaved and
        /// stale.
        /// </summary>
        private void addNewTreeBtn_Click(object sender, EventArgs e) {
            using (TreeForm treeForm = new TreeForm()) {
                if (treeForm.ShowDialog() == DialogResult.OK) {
                    int newRow = inputTreesTable.Rows.Add();
                    inputTreesTable[0, newRow].Value = treeForm.FilteredInputTree;

                    inputTreesGroupBox.Text = "Input Trees*";
                    saveTreeBtn.Enabled = true;
                    refreshNewick = true;
                    if (!generateBtn.Enabled) {
                        // A table that was empty after a delete gets Generate enabled again once a
                        // tree is added.
                        generateBtn.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the tree in the row of the first selected cell; the table is single-select, so
        /// there is at most one.
        /// </summary>
        private void editBtn_Click(object sender, EventArgs e) {
            if (inputTreesTable.SelectedCells.Count != 0) {
                using (TreeForm treeForm = new TreeForm()) {
                    // The current cell text is passed to TreeForm so it opens with the existing
                    // tree for editing.
                    if (treeForm.ShowDialog(inputTreesTable[0, inputTreesTable.SelectedCells[0].RowIndex].Value.ToString()) == DialogResult.OK) {
                        inputTreesTable[0, inputTreesTable.SelectedCells[0].RowIndex].Value = treeForm.FilteredInputTree;
                        inputTreesGroupBox.Text = "Input Trees*";
                        saveTreeBtn.Enabled = true;
                        refreshNewick = true;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected row and marks the table as changed.
        /// </summary>
        private void deleteTreeBtn_Click(object sender, EventArgs e) {
            if (inputTreesTable.SelectedCells.Count != 0) {
                for (int i = 0; i < inputTreesTable.SelectedCells.Count; i++) {
                    inputTreesTable.Rows.RemoveAt(inputTreesTable.SelectedCells[i].RowIndex);
                }
                
                // An empty table turns Generate off, since there is nothing to build from.
                if (inputTreesTable.Rows.Count == 0) {
                    generateBtn.Enabled = false;
                }

                inputTreesGroupBox.Text = "Input Trees*";
                saveTreeBtn.Enabled = true;
                // Removing a row does not raise CellValueChanged, so the taxon check and re-parse
                // are called directly here.
                CheckForMedAndAsymMedCompatibility();
                refreshNewick = true;
            }
        }
        
        /// <summary>
        /// Asks for confirmation, then empties the table and marks it unsaved.
        /// </summary>
        private void deleteAllBtn_Click(object sender, EventArgs e) {
            if (inputTreesTable.Rows.Count != 0) {
                if(MessageBox.Show("Are you sure that you want to delete every entry on Input Trees Table?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                    inputTreesTable.Rows.Clear();
                    generateBtn.Enabled = false;
                    inputTreesGroupBox.Text = "Input Trees*";
                    saveTreeBtn.Enabled = true;
                    // Called directly for the same reason as in the single delete: clearing rows
                    // raises no value-change event.
                    CheckForMedAndAsymMedCompatibility();
                    refreshNewick = true;
                }
            }
        }

        /// <summary>
        /// Writes the table to inputFilePath, one tree per line; with no path yet it first asks for
        /// one.
        /// </summary>
        private void saveTreeBtn_Click(object sender, EventArgs e) {
            if (inputFilePath == "") {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog()) {
                    saveFileDialog.Filter = "Text files (*.txt)|*.txt";
                    saveFileDialog.FilterIndex = 1;
                    if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                        inputFilePath = saveFileDialog.FileName;
                    }
                    else {
                        // Cancelling the file dialog leaves the path empty and writes nothing.
                        return;
                    }
                }
            }

            try {
                StreamWriter file = new StreamWriter(inputFilePath);
                for (int i = 0; i < inputTreesTable.Rows.Count; i++) {
                    // WriteLine takes the cell value as an object and writes its text form.
                    file.WriteLine(inputTreesTable[0, i].Value);
                }
                file.Close();
                MessageBox.Show("The program has successfully saved the input trees.", "Successfully Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Clearing the asterisk and turning Save off mark the table as saved, and
                // FormClosing then stops asking.
                inputTreesGroupBox.Text = "Input Trees";
                saveTreeBtn.Enabled = false;
            }
            catch (Exception exp) {
                MessageBox.Show("The program has failed to save the trees for the following reason:\n" + exp.Message, "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Always asks for a new path, then writes the table there the same way as Save.
        /// </summary>
        private void saveAsTreesBtn_Click(object sender, EventArgs e) {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog()) {
                saveFileDialog.Filter = "Text files (*.txt)|*.txt";
                saveFileDialog.FilterIndex = 1;
                if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                    try {
                        // The path is stored before writing, so later Save clicks target this file
                        // even if this write fails.
                        inputFilePath = saveFileDialog.FileName;
                        StreamWriter file = new StreamWriter(inputFilePath);
                        for (int i = 0; i < inputTreesTable.Rows.Count; i++) {
                            file.WriteLine(inputTreesTable[0, i].Value);
                        }
                        file.Close();
                        MessageBox.Show("The program has successfully saved the input trees.", "Successfully Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        inputTreesGroupBox.Text = "Input Trees";
                        saveTreeBtn.Enabled = false;
                    }
                    catch (Exception exp) {
                        MessageBox.Show("The program has failed to save the trees for the following reason:\n" + exp.Message, "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Every value change marks the table unsaved and re-parses it, so during an import the
        /// whole table is parsed once per added row.
        /// </summary>
        private void inputTreesTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            inputTreesGroupBox.Text = "Input Trees*";
            saveTreeBtn.Enabled = true;
            CheckForMedAndAsymMedCompatibility();
            refreshNewick = true;
        }

        /// <summary>
        /// Edit and Delete act on the selected cell, so they are only enabled while one is
        /// selected.
        /// </summary>
        private void inputTreesTable_SelectionChanged(object sender, EventArgs e) {
            if (inputTreesTable.SelectedCells.Count != 0) {
                editBtn.Enabled = true;
                deleteTreeBtn.Enabled = true;
            }
            else {
                editBtn.Enabled = false;
                deleteTreeBtn.Enabled = false;
            }
        }

        /// <summary>
        /// saveTreeBtn.Enabled serves as the unsaved-changes flag; answering No cancels the close.
        /// </summary>
        private void ConsensusGeneratorForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (saveTreeBtn.Enabled) {
                if (MessageBox.Show("List of trees has not been saved." + Environment.NewLine + "Are you sure you want to close the window?", "Confirm exit", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Checks every function box, enabled or not.
        /// </summary>
        private void selectAllBtn_Click(object sender, EventArgs e)
        {
            foreach (CheckBox box in ConsensusFunctionsCheckBoxes)
            {
                box.Checked = true;
            }
        }

        /// <summary>
        /// Re-parses the table so ItemsDictionary.MAX is current, then ties both median functions
        /// to it. With 10 or fewer taxa they are checked and enabled; with 11 they are unchecked
        /// and disabled. Any earlier manual choice for these two boxes is overwritten either way.
        /// </summary>
        private void CheckForMedAndAsymMedCompatibility() {
            NewickHandler.ProcessInputTreesTable(inputTreesTable);
            foreach (CheckBox box in ConsensusFunctionsCheckBoxes) {
                if (box.Text == "Median" || box.Text == "Asymmetric Median") {
                    box.Checked = ItemsDictionary.MAX <= 10;
                    box.Enabled = ItemsDictionary.MAX <= 10; 
                }
            }
        }

        #endregion "Private Methods"

        #region "External Methods"

        /// <summary>
        /// Disposes the designer container, which owns toolTip1, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only and single-select, so trees change only through
        /// the buttons and TreeForm. Generate, Edit, Delete and Save start disabled until trees
        /// exist or are selected or changed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsensusGeneratorForm));
            this.generateBtn = new System.Windows.Forms.Button();
            this.consensusFunctionsGroupBox = new System.Windows.Forms.GroupBox();
            this.selectAllBtn = new System.Windows.Forms.Button();
            this.consensusHelpBtn = new System.Windows.Forms.Button();
            this.clearBtn = new System.Windows.Forms.Button();
            this.importInputTreesBtn = new System.Windows.Forms.Button();
            this.inputTreesGroupBox = new System.Windows.Forms.GroupBox();
            this.inputTreesTable = new System.Windows.Forms.DataGridView();
            this.Tree = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editBtn = new System.Windows.Forms.Button();
            this.deleteAllBtn = new System.Windows.Forms.Button();
            this.deleteTreeBtn = new System.Windows.Forms.Button();
            this.saveTreeBtn = new System.Windows.Forms.Button();
            this.saveAsTreesBtn = new System.Windows.Forms.Button();
            this.addNewTreeBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.consensusFunctionsGroupBox.SuspendLayout();
            this.inputTreesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputTreesTable)).BeginInit();
            this.SuspendLayout();
            // 
            // generateBtn
            // 
            this.generateBtn.Enabled = false;
            this.generateBtn.Location = new System.Drawing.Point(599, 26);
            this.generateBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.generateBtn.Name = "generateBtn";
            this.generateBtn.Size = new System.Drawing.Size(211, 61);
            this.generateBtn.TabIndex = 1;
            this.generateBtn.Text = "Generate";
            this.generateBtn.UseVisualStyleBackColor = true;
            this.generateBtn.Click += new System.EventHandler(this.generateBtn_Click);
            // 
            // consensusFunctionsGroupBox
            // 
            this.consensusFunctionsGroupBox.Controls.Add(this.selectAllBtn);
            this.consensusFunctionsGroupBox.Controls.Add(this.consensusHelpBtn);
            this.consensusFunctionsGroupBox.Controls.Add(this.clearBtn);
            this.consensusFunctionsGroupBox.Location = new System.Drawing.Point(14, 15);
            this.consensusFunctionsGroupBox.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.consensusFunctionsGroupBox.Name = "consensusFunctionsGroupBox";
            this.consensusFunctionsGroupBox.Padding = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.consensusFunctionsGroupBox.Size = new System.Drawing.Size(354, 536);
            this.consensusFunctionsGroupBox.TabIndex = 1;
            this.consensusFunctionsGroupBox.TabStop = false;
            this.consensusFunctionsGroupBox.Text = "Consensus Functions";
            // 
            // selectAllBtn
            // 
            this.selectAllBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectAllBtn.Location = new System.Drawing.Point(228, 0);
            this.selectAllBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.selectAllBtn.Name = "selectAllBtn";
            this.selectAllBtn.Size = new System.Drawing.Size(48, 24);
            this.selectAllBtn.TabIndex = 32;
            this.selectAllBtn.Text = "All";
            this.selectAllBtn.UseVisualStyleBackColor = true;
            this.selectAllBtn.Click += new System.EventHandler(this.selectAllBtn_Click);
            // 
            // consensusHelpBtn
            // 
            this.consensusHelpBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.consensusHelpBtn.Location = new System.Drawing.Point(196, 1);
            this.consensusHelpBtn.Name = "consensusHelpBtn";
            this.consensusHelpBtn.Size = new System.Drawing.Size(23, 23);
            this.consensusHelpBtn.TabIndex = 31;
            this.consensusHelpBtn.Text = "?";
            this.consensusHelpBtn.UseVisualStyleBackColor = true;
            this.consensusHelpBtn.Click += new System.EventHandler(this.consensusHelpBtn_Click);
            // 
            // clearBtn
            // 
            this.clearBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearBtn.Location = new System.Drawing.Point(285, 0);
            this.clearBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(48, 24);
            this.clearBtn.TabIndex = 2;
            this.clearBtn.Text = "Clear";
            this.clearBtn.UseVisualStyleBackColor = true;
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // importInputTreesBtn
            // 
            this.importInputTreesBtn.Location = new System.Drawing.Point(378, 26);
            this.importInputTreesBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.importInputTreesBtn.Name = "importInputTreesBtn";
            this.importInputTreesBtn.Size = new System.Drawing.Size(211, 61);
            this.importInputTreesBtn.TabIndex = 0;
            this.importInputTreesBtn.Text = "Import Input Trees";
            this.importInputTreesBtn.UseVisualStyleBackColor = true;
            this.importInputTreesBtn.Click += new System.EventHandler(this.importInputTreesBtn_Click);
            // 
            // inputTreesGroupBox
            // 
            this.inputTreesGroupBox.Controls.Add(this.inputTreesTable);
            this.inputTreesGroupBox.Controls.Add(this.editBtn);
            this.inputTreesGroupBox.Controls.Add(this.deleteAllBtn);
            this.inputTreesGroupBox.Controls.Add(this.deleteTreeBtn);
            this.inputTreesGroupBox.Controls.Add(this.saveTreeBtn);
            this.inputTreesGroupBox.Controls.Add(this.saveAsTreesBtn);
            this.inputTreesGroupBox.Controls.Add(this.addNewTreeBtn);
            this.inputTreesGroupBox.Location = new System.Drawing.Point(378, 106);
            this.inputTreesGroupBox.Name = "inputTreesGroupBox";
            this.inputTreesGroupBox.Size = new System.Drawing.Size(684, 445);
            this.inputTreesGroupBox.TabIndex = 4;
            this.inputTreesGroupBox.TabStop = false;
            this.inputTreesGroupBox.Text = "Input Trees";
            // 
            // inputTreesTable
            // 
            this.inputTreesTable.AllowUserToAddRows = false;
            this.inputTreesTable.AllowUserToDeleteRows = false;
            this.inputTreesTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.inputTreesTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tree});
            this.inputTreesTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputTreesTable.Location = new System.Drawing.Point(3, 25);
            this.inputTreesTable.MultiSelect = false;
            this.inputTreesTable.Name = "inputTreesTable";
            this.inputTreesTable.ReadOnly = true;
            this.inputTreesTable.RowHeadersWidth = 20;
            this.inputTreesTable.RowTemplate.Height = 30;
            this.inputTreesTable.Size = new System.Drawing.Size(678, 417);
            this.inputTreesTable.TabIndex = 0;
            this.inputTreesTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.inputTreesTable_CellValueChanged);
            this.inputTreesTable.SelectionChanged += new System.EventHandler(this.inputTreesTable_SelectionChanged);
            // 
            // Tree
            // 
            this.Tree.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Tree.FillWeight = 3620F;
            this.Tree.HeaderText = "";
            this.Tree.Name = "Tree";
            this.Tree.ReadOnly = true;
            this.Tree.Width = 19;
            // 
            // editBtn
            // 
            this.editBtn.Enabled = false;
            this.editBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editBtn.Image = global::DASACT.Properties.Resources.editSymbol;
            this.editBtn.Location = new System.Drawing.Point(151, 0);
            this.editBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.editBtn.Name = "editBtn";
            this.editBtn.Size = new System.Drawing.Size(25, 25);
            this.editBtn.TabIndex = 6;
            this.toolTip1.SetToolTip(this.editBtn, "Edit Selected Tree");
            this.editBtn.UseVisualStyleBackColor = true;
            this.editBtn.Click += new System.EventHandler(this.editBtn_Click);
            // 
            // deleteAllBtn
            // 
            this.deleteAllBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteAllBtn.Image = global::DASACT.Properties.Resources.deleteAllSymbol;
            this.deleteAllBtn.Location = new System.Drawing.Point(221, 0);
            this.deleteAllBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.deleteAllBtn.Name = "deleteAllBtn";
            this.deleteAllBtn.Size = new System.Drawing.Size(25, 25);
            this.deleteAllBtn.TabIndex = 8;
            this.toolTip1.SetToolTip(this.deleteAllBtn, "Delete All Trees");
            this.deleteAllBtn.UseVisualStyleBackColor = true;
            this.deleteAllBtn.Click += new System.EventHandler(this.deleteAllBtn_Click);
            // 
            // deleteTreeBtn
            // 
            this.deleteTreeBtn.Enabled = false;
            this.deleteTreeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteTreeBtn.Image = global::DASACT.Properties.Resources.smallDeleteSymbol;
            this.deleteTreeBtn.Location = new System.Drawing.Point(186, 0);
            this.deleteTreeBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.deleteTreeBtn.Name = "deleteTreeBtn";
            this.deleteTreeBtn.Size = new System.Drawing.Size(25, 25);
            this.deleteTreeBtn.TabIndex = 7;
            this.toolTip1.SetToolTip(this.deleteTreeBtn, "Delete Selected Tree");
            this.deleteTreeBtn.UseVisualStyleBackColor = true;
            this.deleteTreeBtn.Click += new System.EventHandler(this.deleteTreeBtn_Click);
            // 
            // saveTreeBtn
            // 
            this.saveTreeBtn.Enabled = false;
            this.saveTreeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveTreeBtn.Image = global::DASACT.Properties.Resources.saveSymbol;
            this.saveTreeBtn.Location = new System.Drawing.Point(256, 0);
            this.saveTreeBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.saveTreeBtn.Name = "saveTreeBtn";
            this.saveTreeBtn.Size = new System.Drawing.Size(25, 25);
            this.saveTreeBtn.TabIndex = 9;
            this.toolTip1.SetToolTip(this.saveTreeBtn, "Save All Trees");
            this.saveTreeBtn.UseVisualStyleBackColor = true;
            this.saveTreeBtn.Click += new System.EventHandler(this.saveTreeBtn_Click);
            // 
            // saveAsTreesBtn
            // 
            this.saveAsTreesBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveAsTreesBtn.Image = global::DASACT.Properties.Resources.saveAsSymbol;
            this.saveAsTreesBtn.Location = new System.Drawing.Point(291, 0);
            this.saveAsTreesBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.saveAsTreesBtn.Name = "saveAsTreesBtn";
            this.saveAsTreesBtn.Size = new System.Drawing.Size(25, 25);
            this.saveAsTreesBtn.TabIndex = 10;
            this.toolTip1.SetToolTip(this.saveAsTreesBtn, "Save All Trees As ...");
            this.saveAsTreesBtn.UseVisualStyleBackColor = true;
            this.saveAsTreesBtn.Click += new System.EventHandler(this.saveAsTreesBtn_Click);
            // 
            // addNewTreeBtn
            // 
            this.addNewTreeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addNewTreeBtn.Image = global::DASACT.Properties.Resources.smallPlusSymbol;
            this.addNewTreeBtn.Location = new System.Drawing.Point(116, 0);
            this.addNewTreeBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.addNewTreeBtn.Name = "addNewTreeBtn";
            this.addNewTreeBtn.Size = new System.Drawing.Size(25, 25);
            this.addNewTreeBtn.TabIndex = 5;
            this.toolTip1.SetToolTip(this.addNewTreeBtn, "Add New Tree");
            this.addNewTreeBtn.UseVisualStyleBackColor = true;
            this.addNewTreeBtn.Click += new System.EventHandler(this.addNewTreeBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(1083, 3);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(83, 29);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.TabStop = false;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // ConsensusGeneratorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(1074, 562);
            this.Controls.Add(this.inputTreesGroupBox);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.importInputTreesBtn);
            this.Controls.Add(this.generateBtn);
            this.Controls.Add(this.consensusFunctionsGroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "ConsensusGeneratorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DASACT - Consensus Generator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConsensusGeneratorForm_FormClosing);
            this.consensusFunctionsGroupBox.ResumeLayout(false);
            this.inputTreesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.inputTreesTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion "External Methods"
    }
    #endregion "Methods"
}
