namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class AboutBox : global::System.Windows.Forms.Form
    {
        internal global::System.Windows.Forms.Label labelProductName;
        internal global::System.Windows.Forms.Label labelVersion;
        internal global::System.Windows.Forms.Label labelDescription;
        internal global::System.Windows.Forms.Button buttonOK;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.labelProductName = new global::System.Windows.Forms.Label();
            this.labelVersion = new global::System.Windows.Forms.Label();
            this.labelDescription = new global::System.Windows.Forms.Label();
            this.buttonOK = new global::System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelProductName
            // 
            this.labelProductName.AutoSize = true;
            this.labelProductName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProductName.Location = new global::System.Drawing.Point(12, 12);
            this.labelProductName.Name = "labelProductName";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new global::System.Drawing.Point(14, 42);
            this.labelVersion.Name = "labelVersion";
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new global::System.Drawing.Point(14, 66);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new global::System.Drawing.Size(330, 40);
            this.labelDescription.Text = "Exports the call handler data of a Unity Connection server to a CSV file, interactively or as a scheduled run.";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new global::System.Drawing.Point(269, 115);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new global::System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new global::System.Drawing.Size(356, 153);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Call Handler Data Dump";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
