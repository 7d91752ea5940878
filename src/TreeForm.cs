/*
 * A modal dialog that checks one Newick tree and, on success, exposes a reduced copy of it through
 * FilteredInputTree. Submit calls the three-argument isValidNewick. That method trims the text and
 * rewrites it step by step: it drops internal node labels, then branch distances, then outer
 * parentheses, and reruns the strict two-argument check after each step. The strict check accepts
 * only a bare topology with no ':', so the caller receives the rewritten string. On failure the
 * dialog stays open and grows to show the error.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DASACT
{
    public class TreeForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button submitBtn;
        private System.Windows.Forms.TextBox inputTxtBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox resultsTxtBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button cancelBtn;
        /// <summary>
        /// Filled on every Submit through the out parameter, whether or not validation passes.
        /// </summary>
        private string filteredInputTree = "";
        public TreeForm()
        {
            InitializeComponent();
            // Pins both limits to the designer size so the user cannot resize the dialog; the
            // Submit handler changes the height by moving both limits together.
            this.MinimumSize = this.MaximumSize = this.Size;
        }
        public string FilteredInputTree
        {
            get
            {
                return filteredInputTree;
            }
        }
        /// <summary>
        /// Prefills the input box with the caller's tree, then shows the dialog modally; the result
        /// is OK only after a passing Submit.
        /// </summary>
        public DialogResult ShowDialog(string inputTree)
        {
            inputTxtBox.Text = inputTree;
            return base.ShowDialog();
        }
        private void processBtn_Click(object sender, EventArgs e)
        {
            string errorMsg = "";
            isValidNewick(inputTxtBox.Text, out filteredInputTree, out errorMsg);
            // An empty message is the success signal: every failing path of the three-argument
            // check leaves text, because its final fallback always appends some.
            if (errorMsg == "")
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                resultsTxtBox.Text = errorMsg == "" ? "It is valid!" : errorMsg;
                // The designer client height of 128 hides the error box at y 156; setting the size
                // and both limits to 390 reveals it while keeping the dialog fixed.
                MinimumSize = MaximumSize = Size = new Size(Width, 390);
            }
        }
        /// <summary>
        /// rawTree starts as the trimmed tree without a final ';' and is replaced by each later
        /// rewrite.
        /// </summary>
        private bool isValidNewick(string tree, out string rawTree, out string errorMsg)
        {
            //First step, remove ending blanks and ending semicom. 
            tree = tree.Trim();
            if (tree.Length == 0)
            {
                errorMsg = "Empty Tree!";
                rawTree = "";
                return false;
            }
            // The semicolon is dropped only when the first ';' is also the last character.
            if (tree.IndexOf(";") == tree.Length - 1)
            {
                tree = tree.Substring(0, tree.Length - 1);
            }

            rawTree = tree;
            //Second step, first time finding, only checks the inputTree itself.
            if (isValidNewick(tree, out errorMsg))
            {
                return true;
            }

            //Thrid step, test consensus trees produced by PHYLIP. (experimental) 
            rawTree = tree;
            int removeCounter = 0;
            for (int i = 0; i < rawTree.Length; i++)
            {
                if (rawTree[i] == ')' && i != rawTree.Length - 1)
                {
                    if (rawTree[i + 1] != ')' && rawTree[i + 1] != ',' && rawTree[i + 1] != ';' && rawTree[i + 1] != ':')
                    {
                        if (rawTree[i + 1] == '(')
                        {
                            errorMsg = "Invalid use of Open Parenthesis on position " + (i + 2) + ".";
                            return false;
                        }
                        // A label runs to the next ')', ',' or ';', so any ':distance' after it
                        // goes too: ')90:0.5,' becomes '),'. The loop rereads rawTree.Length on
                        // each pass, so it walks the shortened string.
                        int end = i + 1;
                        for (; end < rawTree.Length; end++)
                        {
                            if (rawTree[end] == ')' || rawTree[end] == ',' || rawTree[end] == ';')
                            {
                                break;
                            }
                        }
                        rawTree = rawTree.Remove(i + 1, end - (i + 1));
                        ++removeCounter;
                    }
                }
            }
            if (removeCounter != 0)
            {
                // Labels are all or nothing: '((A,B)90,C)100' removes two labels for two ')' and
                // passes, while '((A,B)90,C)' removes one and fails.
                if (removeCounter != tree.Count(ch => ch == ')'))
                {
                    errorMsg = "The parent labels are inconsistent.";
                    return false;
                }
            }
            if (isValidNewick(rawTree, out errorMsg))
            {
                return true;
            }

            //Here is to deal with topologies with inner edge labels, end with internal_edge_weight;bootstrap
            float test = 0;
            for (int i = 0; i < rawTree.Length; i++)
            {
                if (rawTree[i] == ':' && i != rawTree.Length - 1)
                {
                    if (rawTree[i + 1] != ')' && rawTree[i + 1] != ',' && rawTree[i + 1] != ';')
                    {
                        if (rawTree[i + 1] == '(')
                        {
                            errorMsg = "Invalid use of Open Parenthesis on position " + (i + 2) + ".";
                            return false;
                        }
                        int end = i + 1;
                        for (; end < rawTree.Length; end++)
                        {
                            if (rawTree[end] == ')' || rawTree[end] == ',' || rawTree[end] == ';')
                            {
                                break;
                            }
                        }
                        // Distances are read with a decimal point whatever the user's locale.
                        if (float.TryParse(rawTree.Substring(i + 1, end - (i + 1)), NumberStyles.Float, CultureInfo.InvariantCulture, out test))
                        {
                            if (test < 0)
                            {
                                errorMsg = "Expected a non-negative float distance on position " + (i + 2) + ", -> " + rawTree.Substring(i + 1, end - (i + 1)) + " is negative.";
                                return false;
                            }
                            else
                            {
                                // Removes the colon and its number together, so '(A:0.1,B:0.2)'
                                // becomes '(A,B)'. A ':' followed directly by ')', ',' or ';'
                                // stays, and the strict check rejects it.
                                rawTree = rawTree.Remove(i, end - (i));
                            }
                        }
                        else
                        {
                            errorMsg = "Expected a valid float distance on position " + (i + 2) + ", -> " + rawTree.Substring(i + 1, end - (i + 1)) + " is not a valid float.";
                            return false;
                        }
                    }
                }
            }

            // Every node but the root is introduced by one '(' or ','. So '((A:1,B:2):3,C:4)'
            // expects 2 + 2 = 4 colons. The count uses the original tree, so removed labels do not
            // change it.
            int distanceChar = tree.Count(ch => ch == '(') + tree.Count(ch => ch == ',');
            int endIndex = tree.LastIndexOf(';');
            if (endIndex == -1 || endIndex != tree.Length - 1)
            {
                endIndex = tree.Length;
            }
            // Text after the last ':' that parses as a number is a root distance and adds one
            // expected colon; '(A:1,B:2):0.5' then expects 3.
            if (float.TryParse(tree.Substring(tree.LastIndexOf(':') + 1, endIndex - (tree.LastIndexOf(':') + 1)), NumberStyles.Float, CultureInfo.InvariantCulture, out test))
            {
                ++distanceChar;
            }

            if (tree.Count(ch => ch == ':') != 0)
            {
                if(distanceChar != tree.Count(ch => ch == ':'))
                {
                    errorMsg = "The distance format is inconsistent.";
                    return false;
                }
            }
            // Peels outer pairs repeatedly without checking in between, then validates once and
            // leaves the loop either way; the peeled string reaches the caller.
            while (true)
            {
                //Fourth step, delete the root of unrooted newick tree. -> (-,-,-)
                // Only an outer pair that holds one clade is deleted, not one around two siblings.
                if (rawTree.IndexOf("((") == 0 && rawTree.LastIndexOf("))") == rawTree.Length - 2 && TREE.IsOneClade(rawTree.Substring(1, rawTree.Length - 2)))
                {
                    rawTree = rawTree.Substring(1, rawTree.Length - 2);
                    continue;
                }

                if (isValidNewick(rawTree, out errorMsg))
                {
                    return true;
                }
                break;
            }
            // Keeps any specific message from the last strict check and places the trimmed input
            // below it.
            if(errorMsg != "")
            {
                errorMsg += Environment.NewLine;
            }
            errorMsg += "The following line is not recognised as any of the supported newick formats:" + Environment.NewLine + tree;
            return false;
        }
        /// <summary>
        /// Strict check for a plain topology. A ':' fails at once with no message, so the
        /// three-argument caller moves on to its stripping steps instead of reporting an error.
        /// </summary>
        private bool isValidNewick(string tree, out string errorMsg)
        {
            errorMsg = "";
            if (tree.IndexOf(":") != -1)
            {
                return false;
            }
            if (tree.IndexOf("(,") != -1)
            {
                errorMsg += "Empty cluster was found at position " + (tree.IndexOf("(,") + 2) + ".";
                return false;
            }
            if (tree.IndexOf(",)") != -1)
            {
                errorMsg += "Empty cluster was found at position " + (tree.IndexOf(",)") + 2) + ".";
                return false;
            }
            // s is the nesting depth: dropping below zero means a ')' without a partner, and a
            // nonzero end means some '(' stay open.
            int s = 0;
            bool hasOpenningParentheses = false;
            for (int i = 0; i < tree.Length; ++i)
            {
                if (tree[i] == '(')
                {
                    hasOpenningParentheses = true;
                    break;
                }
            }
            if (hasOpenningParentheses == false)
            {
                errorMsg += "It is missing openning parentheses.";
                return false;
            }
            for (int i = 0; i < tree.Length; ++i)
            {
                if (tree[i] == '(')
                {
                    s++;
                    if (i < tree.Length - 1 && tree[i + 1] == ')')
                    {
                        errorMsg += "An empty pair of parentheses on position: " + (i + 1);
                        return false;
                    }
                    // An opening parenthesis may only start the string or follow ',' or '(', so
                    // 'A(B,C)' fails here.
                    if (i != 0 && tree[i - 1] != ',' && tree[i - 1] != '(')
                    {
                        errorMsg += "An open parenthesis or comma is missing on position: " + i;
                        return false;
                    }
                }
                else if (tree[i] == ')')
                {
                    s--;
                }
                if (s < 0)
                {
                    errorMsg += "Unmatched closing parentheses on position: " + (i + 1);
                    return false;
                }
            }
            if (s != 0)
            {
                errorMsg += "There are " + s + " unmatched opening parentheses.";
                return false;
            }
            // An inner ')' must be followed by ',' or ')', so any label or distance left after a
            // clade fails here.
            for (int i = 1; i < tree.Length - 1; ++i)
            {
                if (tree[i] == ',')
                {
                    if (tree[i + 1] == ',')
                    {
                        errorMsg += "There is a duplicated comma on position: " + (i + 2);
                        return false;
                    }
                }
                else if (tree[i] == ')' && tree[i + 1] != ',' && tree[i + 1] != ')')
                {
                    errorMsg += "Invalid character on position: " + (i + 2) + ".   " + "Either a comma or a closing parentheses should be used on this position";
                    return false;
                }
            }
            // Each leaf below is read up to the ')' or ',' after it, so the tree must end with the
            // ')' that closes it.
            if (tree[tree.Length - 1] != ')')
            {
                errorMsg += "A closing parenthesis is missing on position: " + (tree.Length + 1);
                return false;
            }
            for (int i = 0; i < tree.Length - 1; ++i)
            {
                // A leaf name starts after '(' or ',' when the next character is not '(' and runs
                // to the following ')' or ','.
                if ((tree[i] == '(' && tree[i + 1] != '(') || (tree[i] == ',' && tree[i + 1] != '('))
                {
                    int end = i + 1;
                    for (; tree[end] != ')' && tree[end] != ','; end++) { }
                    string temp = tree.Substring(i + 1, end - (i + 1));
                    // A later occurrence counts only when punctuation bounds it on both sides. In
                    // '(A,BA,A)', leaf 'A' ignores the 'A' inside 'BA' and is reported as
                    // duplicated at position 7.
                    if (tree.IndexOf(temp, end) != -1)
                    {
                        int spotlight = end;
                        do
                        {
                            if (tree[tree.IndexOf(temp, spotlight) - 1] == '(' || tree[tree.IndexOf(temp, spotlight) - 1] == ',')
                            {
                                if (tree[tree.IndexOf(temp, spotlight) + temp.Length] == ')' || tree[tree.IndexOf(temp, spotlight) + temp.Length] == ',')
                                {
                                    errorMsg += "Duplicated element was found on position " + (tree.IndexOf(temp, spotlight) + 1) + ".";
                                    return false;
                                }
                            }
                            // Moves past this match so the do-while visits each later occurrence
                            // once.
                            spotlight = tree.IndexOf(temp, spotlight) + temp.Length;
                        }
                        while (tree.IndexOf(temp, spotlight) != -1);
                    }
                }
            }
            return true;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeForm));
            this.submitBtn = new System.Windows.Forms.Button();
            this.inputTxtBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.resultsTxtBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // submitBtn
            // 
            this.submitBtn.Location = new System.Drawing.Point(173, 80);
            this.submitBtn.Margin = new System.Windows.Forms.Padding(6);
            this.submitBtn.Name = "submitBtn";
            this.submitBtn.Size = new System.Drawing.Size(115, 39);
            this.submitBtn.TabIndex = 1;
            this.submitBtn.Text = "Submit";
            this.submitBtn.UseVisualStyleBackColor = true;
            this.submitBtn.Click += new System.EventHandler(this.processBtn_Click);
            // 
            // inputTxtBox
            // 
            this.inputTxtBox.Location = new System.Drawing.Point(11, 39);
            this.inputTxtBox.Margin = new System.Windows.Forms.Padding(6);
            this.inputTxtBox.Name = "inputTxtBox";
            this.inputTxtBox.Size = new System.Drawing.Size(572, 29);
            this.inputTxtBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Input Newick Formatted Tree:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 24);
            this.label3.TabIndex = 5;
            // 
            // resultsTxtBox
            // 
            this.resultsTxtBox.Enabled = false;
            this.resultsTxtBox.Location = new System.Drawing.Point(12, 156);
            this.resultsTxtBox.Multiline = true;
            this.resultsTxtBox.Name = "resultsTxtBox";
            this.resultsTxtBox.Size = new System.Drawing.Size(572, 182);
            this.resultsTxtBox.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 24);
            this.label4.TabIndex = 4;
            this.label4.Text = "Error Report";
            // 
            // cancelBtn
            // 
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(310, 80);
            this.cancelBtn.Margin = new System.Windows.Forms.Padding(6);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(115, 39);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            // 
            // TreeForm
            // 
            this.AcceptButton = this.submitBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(598, 128);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.resultsTxtBox);
            this.Controls.Add(this.inputTxtBox);
            this.Controls.Add(this.submitBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "TreeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DASACT - Newick Parser Form";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
