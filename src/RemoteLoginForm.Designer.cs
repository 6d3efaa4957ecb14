namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class RemoteLoginForm : global::System.Windows.Forms.Form
    {
        internal global::System.Windows.Forms.Label lblServerName;
        internal global::System.Windows.Forms.TextBox txtServerName;
        internal global::System.Windows.Forms.Label lblLoginName;
        internal global::System.Windows.Forms.TextBox txtLoginName;
        internal global::System.Windows.Forms.Label lblPassword;
        internal global::System.Windows.Forms.TextBox txtPassword;
        internal global::System.Windows.Forms.Button buttonLogin;
        internal global::System.Windows.Forms.Button buttonExit;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblServerName = new global::System.Windows.Forms.Label();
            this.txtServerName = new global::System.Windows.Forms.TextBox();
            this.lblLoginName = new global::System.Windows.Forms.Label();
            this.txtLoginName = new global::System.Windows.Forms.TextBox();
            this.lblPassword = new global::System.Windows.Forms.Label();
            this.txtPassword = new global::System.Windows.Forms.TextBox();
            this.buttonLogin = new global::System.Windows.Forms.Button();
            this.buttonExit = new global::System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblServerName
            // 
            this.lblServerName.AutoSize = true;
            this.lblServerName.Location = new global::System.Drawing.Point(12, 18);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Text = "Connection server:";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new global::System.Drawing.Point(130, 15);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new global::System.Drawing.Size(200, 20);
            this.txtServerName.TabIndex = 0;
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new global::System.Drawing.Point(12, 48);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Text = "Login name:";
            // 
            // txtLoginName
            // 
            this.txtLoginName.Location = new global::System.Drawing.Point(130, 45);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new global::System.Drawing.Size(200, 20);
            this.txtLoginName.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new global::System.Drawing.Point(12, 78);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new global::System.Drawing.Point(130, 75);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new global::System.Drawing.Size(200, 20);
            this.txtPassword.TabIndex = 2;
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new global::System.Drawing.Point(130, 110);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new global::System.Drawing.Size(95, 30);
            this.buttonLogin.TabIndex = 3;
            this.buttonLogin.Text = "&Log in";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new global::System.EventHandler(this.ButtonLogin_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Image = My.Resources.Resources.door_back_24;
            this.buttonExit.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.buttonExit.Location = new global::System.Drawing.Point(235, 110);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new global::System.Drawing.Size(95, 30);
            this.buttonExit.TabIndex = 4;
            this.buttonExit.Text = "E&xit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new global::System.EventHandler(this.ButtonExit_Click);
            // 
            // RemoteLoginForm
            // 
            this.AcceptButton = this.buttonLogin;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(350, 155);
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(this.txtServerName);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.txtLoginName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.buttonExit);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RemoteLoginForm";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Call Handler Data Dump - Log in to Connection";
            this.Load += new global::System.EventHandler(this.RemoteLoginForm_Load);
            this.Shown += new global::System.EventHandler(this.RemoteLoginForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
