/*
 * Shows fixed usage steps in a read-only text box that takes no tab stop. Close is both the accept
 * and the cancel button, so Enter or Esc closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace DASACT
{
    /// <summary>
    /// Shows the steps of using the program. It opens on a first start and from the Help's
    /// Tutorial button.
    /// </summary>
    public class TutorialForm : Form
    {
        private TextBox stepsTxtBox;
        private Button closeBtn;

        public TutorialForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.stepsTxtBox = new System.Windows.Forms.TextBox();
            this.closeBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // stepsTxtBox
            // 
            this.stepsTxtBox.Location = new System.Drawing.Point(12, 12);
            this.stepsTxtBox.Multiline = true;
            this.stepsTxtBox.Name = "stepsTxtBox";
            this.stepsTxtBox.ReadOnly = true;
            this.stepsTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.stepsTxtBox.Size = new System.Drawing.Size(560, 300);
            this.stepsTxtBox.TabStop = false;
            this.stepsTxtBox.Text = "1. In the Context Advisor, mark each axiomatic property 1 if the consensus tree must have it, 0 if it must lack it, or X to ignore it (All Yes, All No and All X set every row)." + Environment.NewLine + Environment.NewLine +
                "2. The table ranks the 17 consensus functions by the distances D1 to D5 between your choice and each function in the concept lattice; the smaller, the closer. Sort by any column, and use Set Average Weights to weigh the distances in the average." + Environment.NewLine + Environment.NewLine +
                "3. Open the Consensus Generator. Import a file of input trees in Newick format, one a line, or add, edit and delete trees by hand, and save them." + Environment.NewLine + Environment.NewLine +
                "4. Check the consensus functions to use and press Generate. Projection and Oligarchy first ask which input trees they use. The consensus trees are shown in Newick format." + Environment.NewLine + Environment.NewLine +
                "5. The \"?\" buttons and Help explain the properties, functions, distances and the Newick format.";
            // 
            // closeBtn
            // 
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Location = new System.Drawing.Point(477, 322);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(95, 29);
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            // 
            // TutorialForm
            // 
            this.AcceptButton = this.closeBtn;
            this.CancelButton = this.closeBtn;
            this.ClientSize = new System.Drawing.Size(584, 363);
            this.Controls.Add(this.stepsTxtBox);
            this.Controls.Add(this.closeBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TutorialForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DASACT - Tutorial";
            this.ResumeLayout(false);
        }
    }
}
