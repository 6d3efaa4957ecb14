namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class FrmEmailConfiguration : global::System.Windows.Forms.Form
    {
        internal global::System.Windows.Forms.Label lblSmtpServer;
        internal global::System.Windows.Forms.TextBox txtSmtpServer;
        internal global::System.Windows.Forms.Label lblSmtpPort;
        internal global::System.Windows.Forms.NumericUpDown numSmtpPort;
        internal global::System.Windows.Forms.Label lblSmtpLogin;
        internal global::System.Windows.Forms.TextBox txtSmtpLogin;
        internal global::System.Windows.Forms.Label lblSmtpPassword;
        internal global::System.Windows.Forms.TextBox txtSmtpPassword;
        internal global::System.Windows.Forms.Label lblFromAddress;
        internal global::System.Windows.Forms.TextBox txtFromAddress;
        internal global::System.Windows.Forms.Label lblToAddress;
        internal global::System.Windows.Forms.TextBox txtToAddress;
        internal global::System.Windows.Forms.Label lblSubject;
        internal global::System.Windows.Forms.TextBox txtSubject;
        internal global::System.Windows.Forms.CheckBox chkUseSsl;
        internal global::System.Windows.Forms.CheckBox chkNotificationsEnabled;
        internal global::System.Windows.Forms.Button buttonOK;
        internal global::System.Windows.Forms.Button buttonCancel;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblSmtpServer = new global::System.Windows.Forms.Label();
            this.txtSmtpServer = new global::System.Windows.Forms.TextBox();
            this.lblSmtpPort = new global::System.Windows.Forms.Label();
            this.numSmtpPort = new global::System.Windows.Forms.NumericUpDown();
            this.lblSmtpLogin = new global::System.Windows.Forms.Label();
            this.txtSmtpLogin = new global::System.Windows.Forms.TextBox();
            this.lblSmtpPassword = new global::System.Windows.Forms.Label();
            this.txtSmtpPassword = new global::System.Windows.Forms.TextBox();
            this.lblFromAddress = new global::System.Windows.Forms.Label();
            this.txtFromAddress = new global::System.Windows.Forms.TextBox();
            this.lblToAddress = new global::System.Windows.Forms.Label();
            this.txtToAddress = new global::System.Windows.Forms.TextBox();
            this.lblSubject = new global::System.Windows.Forms.Label();
            this.txtSubject = new global::System.Windows.Forms.TextBox();
            this.chkUseSsl = new global::System.Windows.Forms.CheckBox();
            this.chkNotificationsEnabled = new global::System.Windows.Forms.CheckBox();
            this.buttonOK = new global::System.Windows.Forms.Button();
            this.buttonCancel = new global::System.Windows.Forms.Button();
            ((global::System.ComponentModel.ISupportInitialize)(this.numSmtpPort)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.AutoSize = true;
            this.lblSmtpServer.Location = new global::System.Drawing.Point(12, 18);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Text = "SMTP server:";
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Location = new global::System.Drawing.Point(190, 15);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new global::System.Drawing.Size(260, 20);
            this.txtSmtpServer.TabIndex = 0;
            // 
            // lblSmtpPort
            // 
            this.lblSmtpPort.AutoSize = true;
            this.lblSmtpPort.Location = new global::System.Drawing.Point(12, 48);
            this.lblSmtpPort.Name = "lblSmtpPort";
            this.lblSmtpPort.Text = "SMTP port:";
            // 
            // numSmtpPort
            // 
            this.numSmtpPort.Location = new global::System.Drawing.Point(190, 45);
            this.numSmtpPort.Name = "numSmtpPort";
            this.numSmtpPort.Size = new global::System.Drawing.Size(100, 20);
            this.numSmtpPort.TabIndex = 1;
            this.numSmtpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numSmtpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSmtpPort.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // lblSmtpLogin
            // 
            this.lblSmtpLogin.AutoSize = true;
            this.lblSmtpLogin.Location = new global::System.Drawing.Point(12, 78);
            this.lblSmtpLogin.Name = "lblSmtpLogin";
            this.lblSmtpLogin.Text = "SMTP login:";
            // 
            // txtSmtpLogin
            // 
            this.txtSmtpLogin.Location = new global::System.Drawing.Point(190, 75);
            this.txtSmtpLogin.Name = "txtSmtpLogin";
            this.txtSmtpLogin.Size = new global::System.Drawing.Size(260, 20);
            this.txtSmtpLogin.TabIndex = 2;
            // 
            // lblSmtpPassword
            // 
            this.lblSmtpPassword.AutoSize = true;
            this.lblSmtpPassword.Location = new global::System.Drawing.Point(12, 108);
            this.lblSmtpPassword.Name = "lblSmtpPassword";
            this.lblSmtpPassword.Text = "SMTP password:";
            // 
            // txtSmtpPassword
            // 
            this.txtSmtpPassword.Location = new global::System.Drawing.Point(190, 105);
            this.txtSmtpPassword.Name = "txtSmtpPassword";
            this.txtSmtpPassword.Size = new global::System.Drawing.Size(260, 20);
            this.txtSmtpPassword.TabIndex = 3;
            this.txtSmtpPassword.PasswordChar = '*';
            // 
            // lblFromAddress
            // 
            this.lblFromAddress.AutoSize = true;
            this.lblFromAddress.Location = new global::System.Drawing.Point(12, 138);
            this.lblFromAddress.Name = "lblFromAddress";
            this.lblFromAddress.Text = "From address:";
            // 
            // txtFromAddress
            // 
            this.txtFromAddress.Location = new global::System.Drawing.Point(190, 135);
            this.txtFromAddress.Name = "txtFromAddress";
            this.txtFromAddress.Size = new global::System.Drawing.Size(260, 20);
            this.txtFromAddress.TabIndex = 4;
            // 
            // lblToAddress
            // 
            this.lblToAddress.AutoSize = true;
            this.lblToAddress.Location = new global::System.Drawing.Point(12, 168);
            this.lblToAddress.Name = "lblToAddress";
            this.lblToAddress.Text = "To address:";
            // 
            // txtToAddress
            // 
            this.txtToAddress.Location = new global::System.Drawing.Point(190, 165);
            this.txtToAddress.Name = "txtToAddress";
            this.txtToAddress.Size = new global::System.Drawing.Size(260, 20);
            this.txtToAddress.TabIndex = 5;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new global::System.Drawing.Point(12, 198);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "Subject:";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new global::System.Drawing.Point(190, 195);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new global::System.Drawing.Size(260, 20);
            this.txtSubject.TabIndex = 6;
            // 
            // chkUseSsl
            // 
            this.chkUseSsl.AutoSize = true;
            this.chkUseSsl.Location = new global::System.Drawing.Point(190, 225);
            this.chkUseSsl.Name = "chkUseSsl";
            this.chkUseSsl.TabIndex = 7;
            this.chkUseSsl.Text = "Use SSL";
            this.chkUseSsl.UseVisualStyleBackColor = true;
            // 
            // chkNotificationsEnabled
            // 
            this.chkNotificationsEnabled.AutoSize = true;
            this.chkNotificationsEnabled.Location = new global::System.Drawing.Point(190, 250);
            this.chkNotificationsEnabled.Name = "chkNotificationsEnabled";
            this.chkNotificationsEnabled.TabIndex = 8;
            this.chkNotificationsEnabled.Text = "Send a mail with the results of each scheduled export";
            this.chkNotificationsEnabled.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new global::System.Drawing.Point(294, 285);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new global::System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new global::System.EventHandler(this.ButtonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new global::System.Drawing.Point(375, 285);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new global::System.Drawing.Size(75, 26);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            // 
            // FrmEmailConfiguration
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new global::System.Drawing.Size(464, 323);
            this.Controls.Add(this.lblSmtpServer);
            this.Controls.Add(this.txtSmtpServer);
            this.Controls.Add(this.lblSmtpPort);
            this.Controls.Add(this.numSmtpPort);
            this.Controls.Add(this.lblSmtpLogin);
            this.Controls.Add(this.txtSmtpLogin);
            this.Controls.Add(this.lblSmtpPassword);
            this.Controls.Add(this.txtSmtpPassword);
            this.Controls.Add(this.lblFromAddress);
            this.Controls.Add(this.txtFromAddress);
            this.Controls.Add(this.lblToAddress);
            this.Controls.Add(this.txtToAddress);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.chkUseSsl);
            this.Controls.Add(this.chkNotificationsEnabled);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEmailConfiguration";
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure Email Notification";
            this.Load += new global::System.EventHandler(this.FrmEmailConfiguration_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.numSmtpPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
