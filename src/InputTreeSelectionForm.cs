/*
 * Lists the Newick string of each given tree, one row per tree in list order, and allows one
 * selection for Projection and several otherwise. OK stays disabled until a row is selected. Its
 * click copies the selected row positions into SelectedIndices before ShowDialog returns OK, while
 * Cancel leaves SelectedIndices as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DASACT
{
    /// <summary>
    /// Dialog that asks which input trees Projection (exactly one) or Oligarchy (one or more)
    /// uses. The chosen rows are kept in SelectedIndices after it closes with OK.
    /// </summary>
    public class InputTreeSelectionForm : Form
    {
        public List<int> SelectedIndices = new List<int>();
        private ListBox treesListBox;
        private Button okBtn;
        private Button cancelBtn;

        public InputTreeSelectionForm()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(List<TREE> trees, bool isProjection)
        {
            Text = isProjection ? "DASACT - Choose the Projection Tree" : "DASACT - Choose the Oligarchy Trees";
            treesListBox.SelectionMode = isProjection ? SelectionMode.One : SelectionMode.MultiSimple;
            foreach (TREE tree in trees)
            {
                treesListBox.Items.Add(tree.getNewickFormat());
            }
            return ShowDialog();
        }

        private void treesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires on deselection in MultiSimple mode, so clearing every row disables
            // OK again.
            okBtn.Enabled = treesListBox.SelectedIndices.Count > 0;
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Cleared first so that only this closing's choice remains.
            SelectedIndices.Clear();
            foreach (int index in treesListBox.SelectedIndices)
            {
                SelectedIndices.Add(index);
            }
        }

        private void InitializeComponent()
        {
            this.treesListBox = new System.Windows.Forms.ListBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treesListBox
            // 
            this.treesListBox.HorizontalScrollbar = true;
            this.treesListBox.Location = new System.Drawing.Point(12, 12);
            this.treesListBox.Name = "treesListBox";
            this.treesListBox.Size = new System.Drawing.Size(560, 260);
            this.treesListBox.SelectedIndexChanged += new System.EventHandler(this.treesListBox_SelectedIndexChanged);
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Enabled = false;
            this.okBtn.Location = new System.Drawing.Point(372, 282);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(95, 29);
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(477, 282);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(95, 29);
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // InputTreeSelectionForm
            // 
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(584, 323);
            this.Controls.Add(this.treesListBox);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputTreeSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
