/*
 * Shows one read-only grid row per requested function, pairing its name with the Newick string
 * that NewickHandler.ProcessConsensusFunction returns. The ShowDialog overload clears and refills
 * the grid, computing every tree before the window opens, and then shows the form modally.
 * Projection and Oligarchy get the indices held by their selection forms; every other function
 * gets an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DASACT
{
    /// <summary>
    /// Results window: the consensus tree of the input trees for each checked function, in
    /// Newick format.
    /// </summary>
    public class ConsensusTreesForm : Form
    {
        private DataGridView consensusTreesTable;
        private DataGridViewTextBoxColumn FunctionColumn;
        private DataGridViewTextBoxColumn TreeColumn;

        public ConsensusTreesForm()
        {
            InitializeComponent();
            // Pinning both size limits to the designed size keeps the window from being resized.
            this.MinimumSize = this.MaximumSize = Size;
        }

        /// <summary>
        /// Projection and Oligarchy take the trees chosen in their selection forms; the other
        /// functions use every input tree.
        /// </summary>
        public void ShowDialog(List<string> functions, InputTreeSelectionForm projection, InputTreeSelectionForm oligarchy)
        {
            consensusTreesTable.Rows.Clear();
            foreach (string function in functions)
            {
                List<int> indices = new List<int>();
                if (function == "Projection")
                    indices = projection.SelectedIndices;
                else if (function == "Oligarchy")
                    indices = oligarchy.SelectedIndices;
                consensusTreesTable.Rows.Add(function, NewickHandler.ProcessConsensusFunction(function, indices));
            }
            ShowDialog();
        }

        private void InitializeComponent()
        {
            this.consensusTreesTable = new System.Windows.Forms.DataGridView();
            this.FunctionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TreeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.consensusTreesTable)).BeginInit();
            this.SuspendLayout();
            // 
            // consensusTreesTable
            // 
            this.consensusTreesTable.AllowUserToAddRows = false;
            this.consensusTreesTable.AllowUserToDeleteRows = false;
            this.consensusTreesTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FunctionColumn,
            this.TreeColumn});
            this.consensusTreesTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.consensusTreesTable.Name = "consensusTreesTable";
            this.consensusTreesTable.ReadOnly = true;
            this.consensusTreesTable.RowHeadersWidth = 20;
            // 
            // FunctionColumn
            // 
            this.FunctionColumn.HeaderText = "Consensus Function";
            this.FunctionColumn.Name = "FunctionColumn";
            this.FunctionColumn.Width = 200;
            // 
            // TreeColumn
            // 
            this.TreeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TreeColumn.HeaderText = "Consensus Tree";
            this.TreeColumn.Name = "TreeColumn";
            // 
            // ConsensusTreesForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.consensusTreesTable);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.Name = "ConsensusTreesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DASACT - Consensus Trees";
            ((System.ComponentModel.ISupportInitialize)(this.consensusTreesTable)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
