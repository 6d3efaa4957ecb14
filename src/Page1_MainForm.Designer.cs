namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class Page1_MainForm : global::System.Windows.Forms.Form
    {
        // Variables -------------------------------------------------------------------------------
        private static Page1_MainForm _defaultInstance;
        //Required by the Windows Form Designer
        private global::System.ComponentModel.Container components;
        internal global::System.Windows.Forms.Splitter Splitter1;
        internal global::System.Windows.Forms.Panel Panel1;
        internal global::System.Windows.Forms.Button buttonExit;
        internal global::System.Windows.Forms.Button buttonPrevious;
        internal global::System.Windows.Forms.Button buttonNext;
        internal global::System.Windows.Forms.Button buttonHelp;
        internal global::System.Windows.Forms.PictureBox PictureBox1;
        internal global::System.Windows.Forms.Label lblTitle;
        internal global::System.Windows.Forms.Button buttonAbout;
        internal global::System.Windows.Forms.TextBox lblAppDescription;
        private global::System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private global::System.Windows.Forms.Button browseForCSVFolder;
        private global::System.Windows.Forms.TextBox _txtCSVFolderPath;
        private global::System.Windows.Forms.Label lblCSVOutputFolder;
        internal global::System.Windows.Forms.TextBox lblPageDescription;

        // Protected Functions -------------------------------------------------------------------------
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        // Private Functions -----------------------------------------------------------------
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Page1_MainForm));
            this.Splitter1 = new global::System.Windows.Forms.Splitter();
            this.Panel1 = new global::System.Windows.Forms.Panel();
            this.buttonAbout = new global::System.Windows.Forms.Button();
            this.buttonPrevious = new global::System.Windows.Forms.Button();
            this.buttonNext = new global::System.Windows.Forms.Button();
            this.buttonHelp = new global::System.Windows.Forms.Button();
            this.buttonExit = new global::System.Windows.Forms.Button();
            this.lblTitle = new global::System.Windows.Forms.Label();
            this.lblAppDescription = new global::System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new global::System.Windows.Forms.FolderBrowserDialog();
            this._txtCSVFolderPath = new global::System.Windows.Forms.TextBox();
            this.browseForCSVFolder = new global::System.Windows.Forms.Button();
            this.PictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.lblCSVOutputFolder = new global::System.Windows.Forms.Label();
            this.lblPageDescription = new global::System.Windows.Forms.TextBox();
            this.Panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Splitter1
            // 
            this.Splitter1.Location = new global::System.Drawing.Point(0, 0);
            this.Splitter1.Name = "Splitter1";
            this.Splitter1.Size = new global::System.Drawing.Size(3, 428);
            this.Splitter1.TabIndex = 2;
            this.Splitter1.TabStop = false;
            // 
            // Panel1
            // 
            this.Panel1.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right);
            this.Panel1.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panel1.Controls.Add(this.buttonAbout);
            this.Panel1.Controls.Add(this.buttonPrevious);
            this.Panel1.Controls.Add(this.buttonNext);
            this.Panel1.Controls.Add(this.buttonHelp);
            this.Panel1.Controls.Add(this.buttonExit);
            this.Panel1.Location = new global::System.Drawing.Point(-2, 376);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new global::System.Drawing.Size(729, 53);
            this.Panel1.TabIndex = 3;
            // 
            // buttonAbout
            // 
            this.buttonAbout.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.buttonAbout.Image = My.Resources.Resources.info_24;
            this.buttonAbout.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAbout.Location = new global::System.Drawing.Point(119, 10);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new global::System.Drawing.Size(101, 30);
            this.buttonAbout.TabIndex = 4;
            this.buttonAbout.Text = "&About";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new global::System.EventHandler(this.ButtonAbout_Click);
            // 
            // buttonPrevious
            // 
            this.buttonPrevious.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonPrevious.Enabled = false;
            this.buttonPrevious.Image = My.Resources.Resources.left_2_arrow_24;
            this.buttonPrevious.ImageAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            this.buttonPrevious.Location = new global::System.Drawing.Point(258, 10);
            this.buttonPrevious.Name = "buttonPrevious";
            this.buttonPrevious.Size = new global::System.Drawing.Size(101, 30);
            this.buttonPrevious.TabIndex = 3;
            this.buttonPrevious.Text = " &Prev";
            this.buttonPrevious.UseVisualStyleBackColor = true;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonNext.Image = My.Resources.Resources.arrow_24;
            this.buttonNext.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.buttonNext.Location = new global::System.Drawing.Point(365, 10);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new global::System.Drawing.Size(101, 30);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = "&Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new global::System.EventHandler(this.ButtonNext_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
            this.buttonHelp.Image = My.Resources.Resources.help_24;
            this.buttonHelp.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.buttonHelp.Location = new global::System.Drawing.Point(12, 10);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new global::System.Drawing.Size(101, 30);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new global::System.EventHandler(this.ButtonHelp_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
            this.buttonExit.Image = My.Resources.Resources.door_back_24;
            this.buttonExit.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.buttonExit.Location = new global::System.Drawing.Point(614, 10);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new global::System.Drawing.Size(101, 30);
            this.buttonExit.TabIndex = 3;
            this.buttonExit.Text = "E&xit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new global::System.EventHandler(this.ButtonExit_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = global::System.Drawing.Color.Transparent;
            this.lblTitle.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTitle.Location = new global::System.Drawing.Point(159, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new global::System.Drawing.Size(302, 20);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "Welcome to Call Handler Data Dump";
            // 
            // lblAppDescription
            // 
            this.lblAppDescription.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right);
            this.lblAppDescription.BackColor = global::System.Drawing.SystemColors.ButtonFace;
            this.lblAppDescription.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.lblAppDescription.Location = new global::System.Drawing.Point(163, 41);
            this.lblAppDescription.Multiline = true;
            this.lblAppDescription.Name = "lblAppDescription";
            this.lblAppDescription.Size = new global::System.Drawing.Size(549, 65);
            this.lblAppDescription.TabIndex = 7;
            this.lblAppDescription.Text = resources.GetString("lblAppDescription.Text");
            // 
            // _txtCSVFolderPath
            // 
            this._txtCSVFolderPath.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right);
            this._txtCSVFolderPath.Location = new global::System.Drawing.Point(167, 220);
            this._txtCSVFolderPath.Name = "_txtCSVFolderPath";
            this._txtCSVFolderPath.ReadOnly = true;
            this._txtCSVFolderPath.Size = new global::System.Drawing.Size(454, 20);
            this._txtCSVFolderPath.TabIndex = 8;
            // 
            // browseForCSVFolder
            // 
            this.browseForCSVFolder.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right);
            this.browseForCSVFolder.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.browseForCSVFolder.Location = new global::System.Drawing.Point(627, 218);
            this.browseForCSVFolder.Name = "browseForCSVFolder";
            this.browseForCSVFolder.Size = new global::System.Drawing.Size(88, 24);
            this.browseForCSVFolder.TabIndex = 9;
            this.browseForCSVFolder.Text = "Browse...";
            this.browseForCSVFolder.UseVisualStyleBackColor = true;
            this.browseForCSVFolder.Click += new global::System.EventHandler(this.BrowseForCSVFolder_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left));
            this.PictureBox1.BackColor = global::System.Drawing.Color.White;
            this.PictureBox1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.PictureBox1.Image = My.Resources.Resources.CalranexMain;
            this.PictureBox1.Location = new global::System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Padding = new global::System.Windows.Forms.Padding(20, 0, 0, 0);
            this.PictureBox1.Size = new global::System.Drawing.Size(146, 393);
            this.PictureBox1.TabIndex = 4;
            this.PictureBox1.TabStop = false;
            // 
            // lblCSVOutputFolder
            // 
            this.lblCSVOutputFolder.AutoSize = true;
            this.lblCSVOutputFolder.Location = new global::System.Drawing.Point(173, 198);
            this.lblCSVOutputFolder.Name = "lblCSVOutputFolder";
            this.lblCSVOutputFolder.Size = new global::System.Drawing.Size(117, 13);
            this.lblCSVOutputFolder.TabIndex = 10;
            this.lblCSVOutputFolder.Text = "CSV Output File Folder:";
            // 
            // lblPageDescription
            // 
            this.lblPageDescription.Anchor = (global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right);
            this.lblPageDescription.BackColor = global::System.Drawing.SystemColors.ButtonFace;
            this.lblPageDescription.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.lblPageDescription.Location = new global::System.Drawing.Point(163, 98);
            this.lblPageDescription.Multiline = true;
            this.lblPageDescription.Name = "lblPageDescription";
            this.lblPageDescription.Size = new global::System.Drawing.Size(549, 65);
            this.lblPageDescription.TabIndex = 11;
            this.lblPageDescription.Text = resources.GetString("lblPageDescription.Text");
            // 
            // Page1_MainForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new global::System.Drawing.Size(724, 428);
            this.Controls.Add(this.lblPageDescription);
            this.Controls.Add(this.lblCSVOutputFolder);
            this.Controls.Add(this.browseForCSVFolder);
            this.Controls.Add(this._txtCSVFolderPath);
            this.Controls.Add(this.lblAppDescription);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.Splitter1);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new global::System.Drawing.Size(660, 440);
            this.Name = "Page1_MainForm";
            this.Text = "Unity Connection Call Handler Data Dump";
            this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.Page1_MainForm_FormClosed);
            this.Load += new global::System.EventHandler(this.Page1_MainForm_Load);
            this.Shown += new global::System.EventHandler(this.Page1_MainForm_Shown);
            this.Panel1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
