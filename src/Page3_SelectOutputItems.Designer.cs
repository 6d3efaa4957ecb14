namespace Calranex.Unity.Connection.CallHandlerDataDump
{
    public partial class Page3_SelectOutputItems : FrmWizardPageBase
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            txtDescription = new System.Windows.Forms.TextBox();
            chkSelectDeselect = new System.Windows.Forms.CheckBox();
            lblSelectItems = new System.Windows.Forms.Label();
            lblItemDescription = new System.Windows.Forms.Label();
            _chkListItems = new System.Windows.Forms.CheckedListBox();
            SuspendLayout();
            //
            //txtDescription
            //

            txtDescription.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            txtDescription.Location = new System.Drawing.Point(360, 80);
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtDescription.Size = new System.Drawing.Size(359, 327);
            txtDescription.TabIndex = 13;
            //
            //chkSelectDeselect
            //
            chkSelectDeselect.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            chkSelectDeselect.AutoSize = true;
            chkSelectDeselect.Location = new System.Drawing.Point(18, 413);
            chkSelectDeselect.Name = "chkSelectDeselect";
            chkSelectDeselect.Size = new System.Drawing.Size(116, 17);
            chkSelectDeselect.TabIndex = 14;
            chkSelectDeselect.Text = "Select/Deselect all";
            chkSelectDeselect.UseVisualStyleBackColor = true;
            chkSelectDeselect.CheckedChanged += new System.EventHandler(chkSelectDeselect_CheckedChanged);
            //
            //lblSelectItems
            //
            lblSelectItems.AutoSize = true;
            lblSelectItems.Location = new System.Drawing.Point(9, 65);
            lblSelectItems.Name = "lblSelectItems";
            lblSelectItems.Size = new System.Drawing.Size(115, 13);
            lblSelectItems.TabIndex = 15;
            lblSelectItems.Text = "Select items for output:";
            //
            //lblItemDescription
            //
            lblItemDescription.AutoSize = true;
            lblItemDescription.Location = new System.Drawing.Point(357, 65);
            lblItemDescription.Name = "lblItemDescription";
            lblItemDescription.Size = new System.Drawing.Size(84, 13);
            lblItemDescription.TabIndex = 16;
            lblItemDescription.Text = "Item description:";
            //
            //chkListItems
            //
            _chkListItems.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            _chkListItems.CheckOnClick = true;
            _chkListItems.FormattingEnabled = true;
            _chkListItems.Location = new System.Drawing.Point(15, 81);
            _chkListItems.Name = "_chkListItems";
            _chkListItems.Size = new System.Drawing.Size(331, 319);
            _chkListItems.TabIndex = 17;
            //
            //Page3_SelectOutputItems
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            ClientSize = new System.Drawing.Size(734, 494);
            Controls.Add(_chkListItems);
            Controls.Add(lblItemDescription);
            Controls.Add(lblSelectItems);
            Controls.Add(chkSelectDeselect);
            Controls.Add(txtDescription);
            Name = "Page3_SelectOutputItems";
            Text = "Unity Connection Call Handler Data Dump";
            _chkListItems.SelectedIndexChanged += new System.EventHandler(_chkListItems_SelectedIndexChanged);
            Load += new System.EventHandler(Page3_SelectOutputItems_Load);
            Shown += new System.EventHandler(Page3_SelectOutputItems_Shown);
            this.Controls.SetChildIndex(txtDescription, 0);
            this.Controls.SetChildIndex(chkSelectDeselect, 0);
            this.Controls.SetChildIndex(lblSelectItems, 0);
            this.Controls.SetChildIndex(lblItemDescription, 0);
            this.Controls.SetChildIndex(_chkListItems, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.CheckBox chkSelectDeselect;
        private System.Windows.Forms.Label lblSelectItems;
        private System.Windows.Forms.Label lblItemDescription;

        public System.Windows.Forms.CheckedListBox chkListItems
        {
            get { return _chkListItems; }
            set { _chkListItems = value; }
        }

        private System.Windows.Forms.CheckedListBox _chkListItems;

    }
}
