/*
 * Edits five integer weights in a fixed dialog. The constructor stores the given weights and loads
 * them into five boxes limited to 1 to 100. OK copies the boxes back into D1W to D5W and sets
 * DoUpdate. Cancel closes through its DialogResult and leaves the fields as given.
 */
using System;
using System.Windows.Forms;

namespace DASACT
{
    /// <summary>
    /// Dialog that sets the weights of D1 to D5 in the advisor's weighted average. The weights are
    /// read back through D1W to D5W, and only when DoUpdate is set.
    /// </summary>
    public class AvgWeightForm : Form
    {
        public int D1W, D2W, D3W, D4W, D5W;
        public bool DoUpdate = false;
        private NumericUpDown[] weightBoxes;
        private Button okBtn;
        private Button cancelBtn;

        /// <summary>
        /// Each weight must lie within the boxes' 1 to 100 range, because NumericUpDown throws on a
        /// Value outside it.
        /// </summary>
        public AvgWeightForm(int d1W, int d2W, int d3W, int d4W, int d5W)
        {
            D1W = d1W; D2W = d2W; D3W = d3W; D4W = d4W; D5W = d5W;
            InitializeComponent();
            int[] weights = { d1W, d2W, d3W, d4W, d5W };
            for (int i = 0; i < weightBoxes.Length; i++)
            {
                weightBoxes[i].Value = weights[i];
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            D1W = (int)weightBoxes[0].Value;
            D2W = (int)weightBoxes[1].Value;
            D3W = (int)weightBoxes[2].Value;
            D4W = (int)weightBoxes[3].Value;
            D5W = (int)weightBoxes[4].Value;
            DoUpdate = true;
            Close();
        }

        private void InitializeComponent()
        {
            this.weightBoxes = new NumericUpDown[5];
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            for (int i = 0; i < weightBoxes.Length; i++)
            {
                // The average divides by the sum of the weights, so none may be 0.
                this.weightBoxes[i] = new System.Windows.Forms.NumericUpDown() { Minimum = 1, Maximum = 100, Location = new System.Drawing.Point(60, 12 + 35 * i), Size = new System.Drawing.Size(80, 26), Name = "D" + (i + 1) + "WeightBox" };
                this.Controls.Add(new System.Windows.Forms.Label() { Text = "D" + (i + 1), Location = new System.Drawing.Point(12, 14 + 35 * i), Size = new System.Drawing.Size(40, 24) });
                this.Controls.Add(this.weightBoxes[i]);
            }
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(12, 190);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 29);
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(97, 190);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 29);
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // AvgWeightForm
            // 
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(186, 231);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AvgWeightForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Average Weights";
            this.ResumeLayout(false);
        }
    }
}
