namespace DASACT
{
    partial class HelpForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            this.FCAtab = new System.Windows.Forms.TabPage();
            this.FCADescriptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.FCAExamplePictureBox = new System.Windows.Forms.PictureBox();
            this.FCADescriptionsTxtBox = new System.Windows.Forms.TextBox();
            this.FCAGroupBox = new System.Windows.Forms.GroupBox();
            this.preProcessingLbl = new System.Windows.Forms.Label();
            this.newickFormatTab = new System.Windows.Forms.TabPage();
            this.newickDescriptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.newickExamplePictureBox = new System.Windows.Forms.PictureBox();
            this.newickDescriptionsTxtBox = new System.Windows.Forms.TextBox();
            this.newickGroupBox = new System.Windows.Forms.GroupBox();
            this.distanceDescriptionsTab = new System.Windows.Forms.TabPage();
            this.distancesDescriptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.distancesExamplePictureBox = new System.Windows.Forms.PictureBox();
            this.distancesDescriptionsTxtBox = new System.Windows.Forms.TextBox();
            this.distancesGroupBox = new System.Windows.Forms.GroupBox();
            this.axiomaticPropertiesTab = new System.Windows.Forms.TabPage();
            this.axiomaticPropertyDescriptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.aConsensusLbl = new System.Windows.Forms.Label();
            this.axiomaticPropertyExamplePictureBox = new System.Windows.Forms.PictureBox();
            this.axiomaticPropertyFormulaPictureBox = new System.Windows.Forms.PictureBox();
            this.axiomaticPropertyDescriptionsTxtBox = new System.Windows.Forms.TextBox();
            this.axiomaticPropertyGroupBox = new System.Windows.Forms.GroupBox();
            this.consensusFunctionsTab = new System.Windows.Forms.TabPage();
            this.consensusFunctionDescriptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.consensusLbl = new System.Windows.Forms.Label();
            this.consensusFunctionExamplePictureBox = new System.Windows.Forms.PictureBox();
            this.consensusFunctionFormulaPictureBox = new System.Windows.Forms.PictureBox();
            this.consensusFunctionDescriptionsTxtBox = new System.Windows.Forms.TextBox();
            this.consensusFunctionGroupBox = new System.Windows.Forms.GroupBox();
            this.aboutProgramTab = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.closeBtn = new System.Windows.Forms.Button();
            this.tutorialBtn = new System.Windows.Forms.Button();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.terminologyTab = new System.Windows.Forms.TabPage();
            this.terminologyDescriptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.terminologyExamplePictureBox = new System.Windows.Forms.PictureBox();
            this.terminologyDescriptionsTxtBox = new System.Windows.Forms.TextBox();
            this.terminologyGroupBox = new System.Windows.Forms.GroupBox();
            this.FCAtab.SuspendLayout();
            this.FCADescriptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FCAExamplePictureBox)).BeginInit();
            this.FCAGroupBox.SuspendLayout();
            this.newickFormatTab.SuspendLayout();
            this.newickDescriptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newickExamplePictureBox)).BeginInit();
            this.distanceDescriptionsTab.SuspendLayout();
            this.distancesDescriptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.distancesExamplePictureBox)).BeginInit();
            this.axiomaticPropertiesTab.SuspendLayout();
            this.axiomaticPropertyDescriptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axiomaticPropertyExamplePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiomaticPropertyFormulaPictureBox)).BeginInit();
            this.consensusFunctionsTab.SuspendLayout();
            this.consensusFunctionDescriptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consensusFunctionExamplePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consensusFunctionFormulaPictureBox)).BeginInit();
            this.aboutProgramTab.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.tabControl.SuspendLayout();
            this.terminologyTab.SuspendLayout();
            this.terminologyDescriptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminologyExamplePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // FCAtab
            // 
            this.FCAtab.BackColor = System.Drawing.Color.White;
            this.FCAtab.Controls.Add(this.FCADescriptionsGroupBox);
            this.FCAtab.Controls.Add(this.FCAGroupBox);
            resources.ApplyResources(this.FCAtab, "FCAtab");
            this.FCAtab.Name = "FCAtab";
            // 
            // FCADescriptionsGroupBox
            // 
            this.FCADescriptionsGroupBox.Controls.Add(this.FCAExamplePictureBox);
            this.FCADescriptionsGroupBox.Controls.Add(this.FCADescriptionsTxtBox);
            resources.ApplyResources(this.FCADescriptionsGroupBox, "FCADescriptionsGroupBox");
            this.FCADescriptionsGroupBox.Name = "FCADescriptionsGroupBox";
            this.FCADescriptionsGroupBox.TabStop = false;
            // 
            // FCAExamplePictureBox
            // 
            resources.ApplyResources(this.FCAExamplePictureBox, "FCAExamplePictureBox");
            this.FCAExamplePictureBox.Name = "FCAExamplePictureBox";
            this.FCAExamplePictureBox.TabStop = false;
            // 
            // FCADescriptionsTxtBox
            // 
            resources.ApplyResources(this.FCADescriptionsTxtBox, "FCADescriptionsTxtBox");
            this.FCADescriptionsTxtBox.Name = "FCADescriptionsTxtBox";
            // 
            // FCAGroupBox
            // 
            this.FCAGroupBox.Controls.Add(this.preProcessingLbl);
            resources.ApplyResources(this.FCAGroupBox, "FCAGroupBox");
            this.FCAGroupBox.Name = "FCAGroupBox";
            this.FCAGroupBox.TabStop = false;
            // 
            // preProcessingLbl
            // 
            resources.ApplyResources(this.preProcessingLbl, "preProcessingLbl");
            this.preProcessingLbl.Name = "preProcessingLbl";
            // 
            // newickFormatTab
            // 
            this.newickFormatTab.BackColor = System.Drawing.Color.White;
            this.newickFormatTab.Controls.Add(this.newickDescriptionsGroupBox);
            this.newickFormatTab.Controls.Add(this.newickGroupBox);
            resources.ApplyResources(this.newickFormatTab, "newickFormatTab");
            this.newickFormatTab.Name = "newickFormatTab";
            // 
            // newickDescriptionsGroupBox
            // 
            this.newickDescriptionsGroupBox.Controls.Add(this.newickExamplePictureBox);
            this.newickDescriptionsGroupBox.Controls.Add(this.newickDescriptionsTxtBox);
            resources.ApplyResources(this.newickDescriptionsGroupBox, "newickDescriptionsGroupBox");
            this.newickDescriptionsGroupBox.Name = "newickDescriptionsGroupBox";
            this.newickDescriptionsGroupBox.TabStop = false;
            // 
            // newickExamplePictureBox
            // 
            this.newickExamplePictureBox.Image = global::DASACT.Properties.Resources.NewickExample;
            resources.ApplyResources(this.newickExamplePictureBox, "newickExamplePictureBox");
            this.newickExamplePictureBox.Name = "newickExamplePictureBox";
            this.newickExamplePictureBox.TabStop = false;
            // 
            // newickDescriptionsTxtBox
            // 
            resources.ApplyResources(this.newickDescriptionsTxtBox, "newickDescriptionsTxtBox");
            this.newickDescriptionsTxtBox.Name = "newickDescriptionsTxtBox";
            // 
            // newickGroupBox
            // 
            resources.ApplyResources(this.newickGroupBox, "newickGroupBox");
            this.newickGroupBox.Name = "newickGroupBox";
            this.newickGroupBox.TabStop = false;
            // 
            // distanceDescriptionsTab
            // 
            this.distanceDescriptionsTab.BackColor = System.Drawing.Color.White;
            this.distanceDescriptionsTab.Controls.Add(this.distancesDescriptionsGroupBox);
            this.distanceDescriptionsTab.Controls.Add(this.distancesGroupBox);
            resources.ApplyResources(this.distanceDescriptionsTab, "distanceDescriptionsTab");
            this.distanceDescriptionsTab.Name = "distanceDescriptionsTab";
            // 
            // distancesDescriptionsGroupBox
            // 
            this.distancesDescriptionsGroupBox.Controls.Add(this.distancesExamplePictureBox);
            this.distancesDescriptionsGroupBox.Controls.Add(this.distancesDescriptionsTxtBox);
            resources.ApplyResources(this.distancesDescriptionsGroupBox, "distancesDescriptionsGroupBox");
            this.distancesDescriptionsGroupBox.Name = "distancesDescriptionsGroupBox";
            this.distancesDescriptionsGroupBox.TabStop = false;
            // 
            // distancesExamplePictureBox
            // 
            resources.ApplyResources(this.distancesExamplePictureBox, "distancesExamplePictureBox");
            this.distancesExamplePictureBox.Name = "distancesExamplePictureBox";
            this.distancesExamplePictureBox.TabStop = false;
            // 
            // distancesDescriptionsTxtBox
            // 
            resources.ApplyResources(this.distancesDescriptionsTxtBox, "distancesDescriptionsTxtBox");
            this.distancesDescriptionsTxtBox.Name = "distancesDescriptionsTxtBox";
            // 
            // distancesGroupBox
            // 
            resources.ApplyResources(this.distancesGroupBox, "distancesGroupBox");
            this.distancesGroupBox.Name = "distancesGroupBox";
            this.distancesGroupBox.TabStop = false;
            // 
            // axiomaticPropertiesTab
            // 
            this.axiomaticPropertiesTab.BackColor = System.Drawing.Color.White;
            this.axiomaticPropertiesTab.Controls.Add(this.axiomaticPropertyDescriptionsGroupBox);
            this.axiomaticPropertiesTab.Controls.Add(this.axiomaticPropertyGroupBox);
            resources.ApplyResources(this.axiomaticPropertiesTab, "axiomaticPropertiesTab");
            this.axiomaticPropertiesTab.Name = "axiomaticPropertiesTab";
            // 
            // axiomaticPropertyDescriptionsGroupBox
            // 
            this.axiomaticPropertyDescriptionsGroupBox.Controls.Add(this.aConsensusLbl);
            this.axiomaticPropertyDescriptionsGroupBox.Controls.Add(this.axiomaticPropertyExamplePictureBox);
            this.axiomaticPropertyDescriptionsGroupBox.Controls.Add(this.axiomaticPropertyFormulaPictureBox);
            this.axiomaticPropertyDescriptionsGroupBox.Controls.Add(this.axiomaticPropertyDescriptionsTxtBox);
            resources.ApplyResources(this.axiomaticPropertyDescriptionsGroupBox, "axiomaticPropertyDescriptionsGroupBox");
            this.axiomaticPropertyDescriptionsGroupBox.Name = "axiomaticPropertyDescriptionsGroupBox";
            this.axiomaticPropertyDescriptionsGroupBox.TabStop = false;
            // 
            // aConsensusLbl
            // 
            resources.ApplyResources(this.aConsensusLbl, "aConsensusLbl");
            this.aConsensusLbl.Name = "aConsensusLbl";
            // 
            // axiomaticPropertyExamplePictureBox
            // 
            resources.ApplyResources(this.axiomaticPropertyExamplePictureBox, "axiomaticPropertyExamplePictureBox");
            this.axiomaticPropertyExamplePictureBox.Name = "axiomaticPropertyExamplePictureBox";
            this.axiomaticPropertyExamplePictureBox.TabStop = false;
            // 
            // axiomaticPropertyFormulaPictureBox
            // 
            resources.ApplyResources(this.axiomaticPropertyFormulaPictureBox, "axiomaticPropertyFormulaPictureBox");
            this.axiomaticPropertyFormulaPictureBox.Name = "axiomaticPropertyFormulaPictureBox";
            this.axiomaticPropertyFormulaPictureBox.TabStop = false;
            // 
            // axiomaticPropertyDescriptionsTxtBox
            // 
            resources.ApplyResources(this.axiomaticPropertyDescriptionsTxtBox, "axiomaticPropertyDescriptionsTxtBox");
            this.axiomaticPropertyDescriptionsTxtBox.Name = "axiomaticPropertyDescriptionsTxtBox";
            // 
            // axiomaticPropertyGroupBox
            // 
            resources.ApplyResources(this.axiomaticPropertyGroupBox, "axiomaticPropertyGroupBox");
            this.axiomaticPropertyGroupBox.Name = "axiomaticPropertyGroupBox";
            this.axiomaticPropertyGroupBox.TabStop = false;
            // 
            // consensusFunctionsTab
            // 
            this.consensusFunctionsTab.BackColor = System.Drawing.Color.White;
            this.consensusFunctionsTab.Controls.Add(this.consensusFunctionDescriptionsGroupBox);
            this.consensusFunctionsTab.Controls.Add(this.consensusFunctionGroupBox);
            resources.ApplyResources(this.consensusFunctionsTab, "consensusFunctionsTab");
            this.consensusFunctionsTab.Name = "consensusFunctionsTab";
            // 
            // consensusFunctionDescriptionsGroupBox
            // 
            this.consensusFunctionDescriptionsGroupBox.Controls.Add(this.consensusLbl);
            this.consensusFunctionDescriptionsGroupBox.Controls.Add(this.consensusFunctionExamplePictureBox);
            this.consensusFunctionDescriptionsGroupBox.Controls.Add(this.consensusFunctionFormulaPictureBox);
            this.consensusFunctionDescriptionsGroupBox.Controls.Add(this.consensusFunctionDescriptionsTxtBox);
            resources.ApplyResources(this.consensusFunctionDescriptionsGroupBox, "consensusFunctionDescriptionsGroupBox");
            this.consensusFunctionDescriptionsGroupBox.Name = "consensusFunctionDescriptionsGroupBox";
            this.consensusFunctionDescriptionsGroupBox.TabStop = false;
            // 
            // consensusLbl
            // 
            resources.ApplyResources(this.consensusLbl, "consensusLbl");
            this.consensusLbl.Name = "consensusLbl";
            // 
            // consensusFunctionExamplePictureBox
            // 
            resources.ApplyResources(this.consensusFunctionExamplePictureBox, "consensusFunctionExamplePictureBox");
            this.consensusFunctionExamplePictureBox.Name = "consensusFunctionExamplePictureBox";
            this.consensusFunctionExamplePictureBox.TabStop = false;
            // 
            // consensusFunctionFormulaPictureBox
            // 
            resources.ApplyResources(this.consensusFunctionFormulaPictureBox, "consensusFunctionFormulaPictureBox");
            this.consensusFunctionFormulaPictureBox.Name = "consensusFunctionFormulaPictureBox";
            this.consensusFunctionFormulaPictureBox.TabStop = false;
            // 
            // consensusFunctionDescriptionsTxtBox
            // 
            resources.ApplyResources(this.consensusFunctionDescriptionsTxtBox, "consensusFunctionDescriptionsTxtBox");
            this.consensusFunctionDescriptionsTxtBox.Name = "consensusFunctionDescriptionsTxtBox";
            // 
            // consensusFunctionGroupBox
            // 
            resources.ApplyResources(this.consensusFunctionGroupBox, "consensusFunctionGroupBox");
            this.consensusFunctionGroupBox.Name = "consensusFunctionGroupBox";
            this.consensusFunctionGroupBox.TabStop = false;
            // 
            // aboutProgramTab
            // 
            this.aboutProgramTab.BackColor = System.Drawing.Color.White;
            this.aboutProgramTab.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this.aboutProgramTab, "aboutProgramTab");
            this.aboutProgramTab.Name = "aboutProgramTab";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.panel1, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.logoPictureBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelProductName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelVersion, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelCopyright, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.labelCompanyName, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.textBoxDescription, 1, 4);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.closeBtn);
            this.panel1.Controls.Add(this.tutorialBtn);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // tutorialBtn
            // 
            resources.ApplyResources(this.tutorialBtn, "tutorialBtn");
            this.tutorialBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tutorialBtn.Name = "tutorialBtn";
            this.tutorialBtn.UseVisualStyleBackColor = true;
            this.tutorialBtn.Click += new System.EventHandler(this.tutorialBtn_Click);
            // 
            // logoPictureBox
            // 
            resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
            this.logoPictureBox.Image = global::DASACT.Properties.Resources.Logo1;
            this.logoPictureBox.Name = "logoPictureBox";
            this.tableLayoutPanel.SetRowSpan(this.logoPictureBox, 6);
            this.logoPictureBox.TabStop = false;
            // 
            // labelProductName
            // 
            resources.ApplyResources(this.labelProductName, "labelProductName");
            this.labelProductName.MaximumSize = new System.Drawing.Size(0, 25);
            this.labelProductName.Name = "labelProductName";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.MaximumSize = new System.Drawing.Size(0, 25);
            this.labelVersion.Name = "labelVersion";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.MaximumSize = new System.Drawing.Size(0, 25);
            this.labelCopyright.Name = "labelCopyright";
            // 
            // labelCompanyName
            // 
            resources.ApplyResources(this.labelCompanyName, "labelCompanyName");
            this.labelCompanyName.MaximumSize = new System.Drawing.Size(0, 25);
            this.labelCompanyName.Name = "labelCompanyName";
            // 
            // textBoxDescription
            // 
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.aboutProgramTab);
            this.tabControl.Controls.Add(this.terminologyTab);
            this.tabControl.Controls.Add(this.consensusFunctionsTab);
            this.tabControl.Controls.Add(this.axiomaticPropertiesTab);
            this.tabControl.Controls.Add(this.FCAtab);
            this.tabControl.Controls.Add(this.distanceDescriptionsTab);
            this.tabControl.Controls.Add(this.newickFormatTab);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // terminologyTab
            // 
            this.terminologyTab.Controls.Add(this.terminologyDescriptionsGroupBox);
            this.terminologyTab.Controls.Add(this.terminologyGroupBox);
            resources.ApplyResources(this.terminologyTab, "terminologyTab");
            this.terminologyTab.Name = "terminologyTab";
            this.terminologyTab.UseVisualStyleBackColor = true;
            // 
            // terminologyDescriptionsGroupBox
            // 
            this.terminologyDescriptionsGroupBox.Controls.Add(this.terminologyExamplePictureBox);
            this.terminologyDescriptionsGroupBox.Controls.Add(this.terminologyDescriptionsTxtBox);
            resources.ApplyResources(this.terminologyDescriptionsGroupBox, "terminologyDescriptionsGroupBox");
            this.terminologyDescriptionsGroupBox.Name = "terminologyDescriptionsGroupBox";
            this.terminologyDescriptionsGroupBox.TabStop = false;
            // 
            // terminologyExamplePictureBox
            // 
            resources.ApplyResources(this.terminologyExamplePictureBox, "terminologyExamplePictureBox");
            this.terminologyExamplePictureBox.Name = "terminologyExamplePictureBox";
            this.terminologyExamplePictureBox.TabStop = false;
            // 
            // terminologyDescriptionsTxtBox
            // 
            resources.ApplyResources(this.terminologyDescriptionsTxtBox, "terminologyDescriptionsTxtBox");
            this.terminologyDescriptionsTxtBox.Name = "terminologyDescriptionsTxtBox";
            // 
            // terminologyGroupBox
            // 
            resources.ApplyResources(this.terminologyGroupBox, "terminologyGroupBox");
            this.terminologyGroupBox.Name = "terminologyGroupBox";
            this.terminologyGroupBox.TabStop = false;
            // 
            // HelpForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "HelpForm";
            this.FCAtab.ResumeLayout(false);
            this.FCADescriptionsGroupBox.ResumeLayout(false);
            this.FCADescriptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FCAExamplePictureBox)).EndInit();
            this.FCAGroupBox.ResumeLayout(false);
            this.FCAGroupBox.PerformLayout();
            this.newickFormatTab.ResumeLayout(false);
            this.newickDescriptionsGroupBox.ResumeLayout(false);
            this.newickDescriptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newickExamplePictureBox)).EndInit();
            this.distanceDescriptionsTab.ResumeLayout(false);
            this.distancesDescriptionsGroupBox.ResumeLayout(false);
            this.distancesDescriptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.distancesExamplePictureBox)).EndInit();
            this.axiomaticPropertiesTab.ResumeLayout(false);
            this.axiomaticPropertyDescriptionsGroupBox.ResumeLayout(false);
            this.axiomaticPropertyDescriptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axiomaticPropertyExamplePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axiomaticPropertyFormulaPictureBox)).EndInit();
            this.consensusFunctionsTab.ResumeLayout(false);
            this.consensusFunctionDescriptionsGroupBox.ResumeLayout(false);
            this.consensusFunctionDescriptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consensusFunctionExamplePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consensusFunctionFormulaPictureBox)).EndInit();
            this.aboutProgramTab.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.terminologyTab.ResumeLayout(false);
            this.terminologyDescriptionsGroupBox.ResumeLayout(false);
            this.terminologyDescriptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminologyExamplePictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage FCAtab;
        private System.Windows.Forms.TabPage newickFormatTab;
        private System.Windows.Forms.GroupBox newickDescriptionsGroupBox;
        private System.Windows.Forms.TextBox newickDescriptionsTxtBox;
        private System.Windows.Forms.GroupBox newickGroupBox;
        private System.Windows.Forms.TabPage distanceDescriptionsTab;
        private System.Windows.Forms.GroupBox distancesDescriptionsGroupBox;
        private System.Windows.Forms.TextBox distancesDescriptionsTxtBox;
        private System.Windows.Forms.GroupBox distancesGroupBox;
        private System.Windows.Forms.TabPage axiomaticPropertiesTab;
        private System.Windows.Forms.GroupBox axiomaticPropertyDescriptionsGroupBox;
        private System.Windows.Forms.PictureBox axiomaticPropertyExamplePictureBox;
        private System.Windows.Forms.PictureBox axiomaticPropertyFormulaPictureBox;
        private System.Windows.Forms.TextBox axiomaticPropertyDescriptionsTxtBox;
        private System.Windows.Forms.GroupBox axiomaticPropertyGroupBox;
        private System.Windows.Forms.TabPage consensusFunctionsTab;
        private System.Windows.Forms.GroupBox consensusFunctionDescriptionsGroupBox;
        private System.Windows.Forms.PictureBox consensusFunctionExamplePictureBox;
        private System.Windows.Forms.PictureBox consensusFunctionFormulaPictureBox;
        private System.Windows.Forms.TextBox consensusFunctionDescriptionsTxtBox;
        private System.Windows.Forms.GroupBox consensusFunctionGroupBox;
        private System.Windows.Forms.TabPage aboutProgramTab;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.PictureBox distancesExamplePictureBox;
        private System.Windows.Forms.GroupBox FCADescriptionsGroupBox;
        private System.Windows.Forms.PictureBox FCAExamplePictureBox;
        private System.Windows.Forms.TextBox FCADescriptionsTxtBox;
        private System.Windows.Forms.GroupBox FCAGroupBox;
        private System.Windows.Forms.Label preProcessingLbl;
        private System.Windows.Forms.TabPage terminologyTab;
        private System.Windows.Forms.GroupBox terminologyDescriptionsGroupBox;
        private System.Windows.Forms.PictureBox terminologyExamplePictureBox;
        private System.Windows.Forms.TextBox terminologyDescriptionsTxtBox;
        private System.Windows.Forms.GroupBox terminologyGroupBox;
        private System.Windows.Forms.Label consensusLbl;
        private System.Windows.Forms.Label aConsensusLbl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelCompanyName;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.PictureBox newickExamplePictureBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button tutorialBtn;
    }
}
