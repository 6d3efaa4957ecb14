using Microsoft.VisualBasic.CompilerServices;
namespace Calranex.Unity.Connection.CallHandlerDataDump {
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Page4_Execute : Calranex.Unity.Connection.CallHandlerDataDump.FrmWizardPageBase {
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            if (this._csvOutputFile is object)
                this._csvOutputFile.Dispose();
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.Button buttonGO;
        internal System.Windows.Forms.ProgressBar ProgressBar1;
        internal System.Windows.Forms.RichTextBox textProgress;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuScheduledRunOptions;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Button buttonOptions;
        private System.Windows.Forms.ToolStripMenuItem menuDebugMode;
        private System.Windows.Forms.ToolStripMenuItem menuPriority;
        private System.Windows.Forms.ToolStripMenuItem menuPriorityHigh;
        private System.Windows.Forms.ToolStripMenuItem menuPriorityMedium;
        private System.Windows.Forms.ToolStripMenuItem menuPriorityLow;
        private System.Windows.Forms.ToolStripMenuItem menuCSVOutputOptions;
        private System.Windows.Forms.ToolStripMenuItem menuCSVOptionsAddQuotesAroundAllData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuCSVOptionsSeperateItemsWithCommas;
        private System.Windows.Forms.ToolStripMenuItem menuCSVOptionsSeperateItemsWithTabs;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveSettings;
        internal System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolStripMenuItem menuScheduledOptionsScheduleBackup;
        private System.Windows.Forms.ToolStripMenuItem menuScheduledOptionsEmailNotifications;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Page4_Execute));
            this.buttonGO = new System.Windows.Forms.Button();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.textProgress = new System.Windows.Forms.RichTextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.buttonOptions = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuScheduledRunOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuScheduledOptionsScheduleBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuScheduledOptionsEmailNotifications = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDebugMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPriority = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPriorityHigh = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPriorityMedium = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPriorityLow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCSVOutputOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCSVOptionsAddQuotesAroundAllData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCSVOptionsSeperateItemsWithCommas = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCSVOptionsSeperateItemsWithTabs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonGO
            // 
            this.buttonGO.Image = My.Resources.Resources.go_24;
            this.buttonGO.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonGO.Location = new System.Drawing.Point(14, 58);
            this.buttonGO.Name = "buttonGO";
            this.buttonGO.Size = new System.Drawing.Size(100, 30);
            this.buttonGO.TabIndex = 15;
            this.buttonGO.Text = "&Go";
            this.buttonGO.Click += new System.EventHandler(this.ButtonGO_Click);
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ProgressBar1.Location = new System.Drawing.Point(12, 381);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(732, 20);
            this.ProgressBar1.TabIndex = 16;
            // 
            // textProgress
            // 
            this.textProgress.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.textProgress.DetectUrls = false;
            this.textProgress.HideSelection = false;
            this.textProgress.Location = new System.Drawing.Point(12, 111);
            this.textProgress.Name = "textProgress";
            this.textProgress.ReadOnly = true;
            this.textProgress.Size = new System.Drawing.Size(732, 261);
            this.textProgress.TabIndex = 17;
            this.textProgress.Text = "";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(17, 91);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(51, 13);
            this.Label1.TabIndex = 18;
            this.Label1.Text = "Progress:";
            // 
            // buttonOptions
            // 
            this.buttonOptions.ContextMenuStrip = this.contextMenuStrip;
            this.buttonOptions.Image = My.Resources.Resources.gear_24;
            this.buttonOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOptions.Location = new System.Drawing.Point(120, 58);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(101, 30);
            this.buttonOptions.TabIndex = 19;
            this.buttonOptions.Text = "&Options   ";
            this.buttonOptions.UseVisualStyleBackColor = true;
            this.buttonOptions.Click += new System.EventHandler(this.ButtonOptions_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuScheduledRunOptions, this.menuDebugMode, this.menuPriority, this.menuCSVOutputOptions, this.mnuSaveSettings });
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowCheckMargin = true;
            this.contextMenuStrip.ShowImageMargin = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(199, 136);
            // 
            // menuScheduledRunOptions
            // 
            this.menuScheduledRunOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuScheduledOptionsScheduleBackup, this.menuScheduledOptionsEmailNotifications });
            this.menuScheduledRunOptions.Name = "menuScheduledRunOptions";
            this.menuScheduledRunOptions.Size = new System.Drawing.Size(198, 22);
            this.menuScheduledRunOptions.Text = "Scheduled Run Options";
            // 
            // menuScheduledOptionsScheduleBackup
            // 
            this.menuScheduledOptionsScheduleBackup.Name = "menuScheduledOptionsScheduleBackup";
            this.menuScheduledOptionsScheduleBackup.Size = new System.Drawing.Size(225, 22);
            this.menuScheduledOptionsScheduleBackup.Text = "Schedule Export";
            this.menuScheduledOptionsScheduleBackup.Click += new System.EventHandler(this.MenuScheduledOptionsScheduleBackup_Click);
            // 
            // menuScheduledOptionsEmailNotifications
            // 
            this.menuScheduledOptionsEmailNotifications.Name = "menuScheduledOptionsEmailNotifications";
            this.menuScheduledOptionsEmailNotifications.Size = new System.Drawing.Size(225, 22);
            this.menuScheduledOptionsEmailNotifications.Text = "Configure Email Notification";
            this.menuScheduledOptionsEmailNotifications.Click += new System.EventHandler(this.MenuScheduledOptionsEmailNotifications_Click);
            // 
            // menuDebugMode
            // 
            this.menuDebugMode.CheckOnClick = true;
            this.menuDebugMode.Name = "menuDebugMode";
            this.menuDebugMode.Size = new System.Drawing.Size(198, 22);
            this.menuDebugMode.Text = "Debug Mode";
            // 
            // menuPriority
            // 
            this.menuPriority.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuPriorityHigh, this.menuPriorityMedium, this.menuPriorityLow });
            this.menuPriority.Name = "menuPriority";
            this.menuPriority.Size = new System.Drawing.Size(198, 22);
            this.menuPriority.Text = "Execution Priority";
            // 
            // menuPriorityHigh
            // 
            this.menuPriorityHigh.Checked = true;
            this.menuPriorityHigh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuPriorityHigh.Name = "menuPriorityHigh";
            this.menuPriorityHigh.Size = new System.Drawing.Size(314, 22);
            this.menuPriorityHigh.Text = "High (runs faster, may impact Connection)";
            this.menuPriorityHigh.Click += new System.EventHandler(this.MenuPriorityHigh_Click);
            // 
            // menuPriorityMedium
            // 
            this.menuPriorityMedium.Name = "menuPriorityMedium";
            this.menuPriorityMedium.Size = new System.Drawing.Size(314, 22);
            this.menuPriorityMedium.Text = "Medium";
            this.menuPriorityMedium.Click += new System.EventHandler(this.MenuPriorityMedium_Click);
            // 
            // menuPriorityLow
            // 
            this.menuPriorityLow.Name = "menuPriorityLow";
            this.menuPriorityLow.Size = new System.Drawing.Size(314, 22);
            this.menuPriorityLow.Text = "Low (runs slower, less impact on Connection)";
            this.menuPriorityLow.Click += new System.EventHandler(this.MenuPriorityLow_Click);
            // 
            // menuCSVOutputOptions
            // 
            this.menuCSVOutputOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuCSVOptionsAddQuotesAroundAllData, this.toolStripSeparator1, this.menuCSVOptionsSeperateItemsWithCommas, this.menuCSVOptionsSeperateItemsWithTabs });
            this.menuCSVOutputOptions.Name = "menuCSVOutputOptions";
            this.menuCSVOutputOptions.Size = new System.Drawing.Size(198, 22);
            this.menuCSVOutputOptions.Text = "CSV Output Options";
            // 
            // menuCSVOptionsAddQuotesAroundAllData
            // 
            this.menuCSVOptionsAddQuotesAroundAllData.CheckOnClick = true;
            this.menuCSVOptionsAddQuotesAroundAllData.Name = "menuCSVOptionsAddQuotesAroundAllData";
            this.menuCSVOptionsAddQuotesAroundAllData.Size = new System.Drawing.Size(226, 22);
            this.menuCSVOptionsAddQuotesAroundAllData.Text = "Add quotes around all data";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(223, 6);
            // 
            // menuCSVOptionsSeperateItemsWithCommas
            // 
            this.menuCSVOptionsSeperateItemsWithCommas.Checked = true;
            this.menuCSVOptionsSeperateItemsWithCommas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuCSVOptionsSeperateItemsWithCommas.Name = "menuCSVOptionsSeperateItemsWithCommas";
            this.menuCSVOptionsSeperateItemsWithCommas.Size = new System.Drawing.Size(226, 22);
            this.menuCSVOptionsSeperateItemsWithCommas.Text = "Seperate items with commas";
            this.menuCSVOptionsSeperateItemsWithCommas.Click += new System.EventHandler(this.MenuCSVOptionsSeperateItemsWithCommas_Click);
            // 
            // menuCSVOptionsSeperateItemsWithTabs
            // 
            this.menuCSVOptionsSeperateItemsWithTabs.Name = "menuCSVOptionsSeperateItemsWithTabs";
            this.menuCSVOptionsSeperateItemsWithTabs.Size = new System.Drawing.Size(226, 22);
            this.menuCSVOptionsSeperateItemsWithTabs.Text = "Seperate items with tabs";
            this.menuCSVOptionsSeperateItemsWithTabs.Click += new System.EventHandler(this.MenuCSVOptionsSeperateItemsWithTabs_Click);
            // 
            // mnuSaveSettings
            // 
            this.mnuSaveSettings.Name = "mnuSaveSettings";
            this.mnuSaveSettings.Size = new System.Drawing.Size(198, 22);
            this.mnuSaveSettings.Text = "Save Settings";
            this.mnuSaveSettings.Click += new System.EventHandler(this.MnuSaveSettings_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.ContextMenuStrip = this.contextMenuStrip;
            this.buttonCancel.Image = My.Resources.Resources.x_24;
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new System.Drawing.Point(227, 58);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(101, 30);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "&Cancel   ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // Page4_Execute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(756, 466);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOptions);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.textProgress);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.buttonGO);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "Page4_Execute";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "Unity Connection Call Handler Data Dump";
            this.Load += new System.EventHandler(this.Page4_Execute_Load);
            this.Shown += new System.EventHandler(this.Page4_Execute_Shown);
            this.Controls.SetChildIndex(this.buttonGO, 0);
            this.Controls.SetChildIndex(this.ProgressBar1, 0);
            this.Controls.SetChildIndex(this.textProgress, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.buttonOptions, 0);
            this.Controls.SetChildIndex(this.buttonCancel, 0);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
