namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class Page2_SelectHandlers : FrmWizardPageBase
    {
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblFind = new System.Windows.Forms.Label();
            txtFind = new System.Windows.Forms.TextBox();
            buttonFind = new System.Windows.Forms.Button();
            GridCallHandlers = new System.Windows.Forms.DataGridView();
            colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colObjectID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colExtension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            chkSelectAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)GridCallHandlers).BeginInit();
            SuspendLayout();
            //
            //lblFind
            //
            lblFind.AutoSize = true;
            lblFind.Location = new System.Drawing.Point(12, 58);
            lblFind.Name = "lblFind";
            lblFind.Size = new System.Drawing.Size(300, 13);
            lblFind.TabIndex = 11;
            lblFind.Text = "Find call handlers whose name contains (blank for all):";
            //
            //txtFind
            //
            txtFind.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txtFind.Location = new System.Drawing.Point(15, 76);
            txtFind.Name = "txtFind";
            txtFind.Size = new System.Drawing.Size(596, 20);
            txtFind.TabIndex = 12;
            //
            //buttonFind
            //
            buttonFind.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            buttonFind.Location = new System.Drawing.Point(618, 73);
            buttonFind.Name = "buttonFind";
            buttonFind.Size = new System.Drawing.Size(101, 26);
            buttonFind.TabIndex = 13;
            buttonFind.Text = "&Find";
            buttonFind.UseVisualStyleBackColor = true;
            buttonFind.Click += new System.EventHandler(ButtonFind_Click);
            //
            //colSelected
            //
            colSelected.DataPropertyName = "Selected";
            colSelected.HeaderText = "Selected";
            colSelected.Name = "Selected";
            colSelected.Width = 60;
            //
            //colObjectID
            //
            colObjectID.DataPropertyName = "ObjectID";
            colObjectID.Name = "ObjectID";
            colObjectID.Visible = false;
            //
            //colDisplayName
            //
            colDisplayName.DataPropertyName = "DisplayName";
            colDisplayName.HeaderText = "Display Name";
            colDisplayName.Name = "DisplayName";
            colDisplayName.ReadOnly = true;
            colDisplayName.Width = 400;
            //
            //colExtension
            //
            colExtension.DataPropertyName = "Extension";
            colExtension.HeaderText = "Extension";
            colExtension.Name = "Extension";
            colExtension.ReadOnly = true;
            colExtension.Width = 150;
            //
            //GridCallHandlers
            //
            GridCallHandlers.AllowUserToAddRows = false;
            GridCallHandlers.AllowUserToDeleteRows = false;
            GridCallHandlers.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            GridCallHandlers.AutoGenerateColumns = false;
            GridCallHandlers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colSelected, colObjectID, colDisplayName, colExtension });
            GridCallHandlers.Location = new System.Drawing.Point(15, 105);
            GridCallHandlers.Name = "GridCallHandlers";
            GridCallHandlers.RowHeadersVisible = false;
            GridCallHandlers.Size = new System.Drawing.Size(704, 300);
            GridCallHandlers.TabIndex = 14;
            GridCallHandlers.CurrentCellDirtyStateChanged += new System.EventHandler(GridCallHandlers_CurrentCellDirtyStateChanged);
            //
            //chkSelectAll
            //
            chkSelectAll.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            chkSelectAll.AutoSize = true;
            chkSelectAll.Location = new System.Drawing.Point(18, 413);
            chkSelectAll.Name = "chkSelectAll";
            chkSelectAll.Size = new System.Drawing.Size(116, 17);
            chkSelectAll.TabIndex = 15;
            chkSelectAll.Text = "Select/Deselect all";
            chkSelectAll.UseVisualStyleBackColor = true;
            chkSelectAll.CheckedChanged += new System.EventHandler(ChkSelectAll_CheckedChanged);
            //
            //Page2_SelectHandlers
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            ClientSize = new System.Drawing.Size(734, 494);
            Controls.Add(lblFind);
            Controls.Add(txtFind);
            Controls.Add(buttonFind);
            Controls.Add(GridCallHandlers);
            Controls.Add(chkSelectAll);
            Name = "Page2_SelectHandlers";
            Text = "Unity Connection Call Handler Data Dump";
            Load += new System.EventHandler(Page2_SelectHandlers_Load);
            Shown += new System.EventHandler(Page2_SelectHandlers_Shown);
            ((System.ComponentModel.ISupportInitialize)GridCallHandlers).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label lblFind;
        internal System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Button buttonFind;
        public System.Windows.Forms.DataGridView GridCallHandlers;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObjectID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtension;
        internal System.Windows.Forms.CheckBox chkSelectAll;
    }
}
