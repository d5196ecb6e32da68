namespace Liabrary
{
    partial class frmTransferMobileAppData
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFDate = new System.Windows.Forms.Label();
            this.txtFDate = new System.Windows.Forms.MaskedTextBox();
            this.lblTDate = new System.Windows.Forms.Label();
            this.txtTDate = new System.Windows.Forms.MaskedTextBox();
            this.lblAsOnDate = new System.Windows.Forms.Label();
            this.txtAsOnDate = new System.Windows.Forms.MaskedTextBox();
            this.chkOpening = new System.Windows.Forms.CheckBox();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.btnAccMst = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtProgBar = new System.Windows.Forms.TextBox();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblFDate
            // 
            this.lblFDate.Location = new System.Drawing.Point(12, 15);
            this.lblFDate.Name = "lblFDate";
            this.lblFDate.Size = new System.Drawing.Size(100, 20);
            this.lblFDate.Text = "From Date :";
            // 
            // txtFDate
            // 
            this.txtFDate.Location = new System.Drawing.Point(120, 12);
            this.txtFDate.Name = "txtFDate";
            this.txtFDate.Size = new System.Drawing.Size(100, 22);
            this.txtFDate.TabIndex = 0;
            this.txtFDate.Mask = "00/00/0000";
            // 
            // lblTDate
            // 
            this.lblTDate.Location = new System.Drawing.Point(12, 45);
            this.lblTDate.Name = "lblTDate";
            this.lblTDate.Size = new System.Drawing.Size(100, 20);
            this.lblTDate.Text = "To Date :";
            // 
            // txtTDate
            // 
            this.txtTDate.Location = new System.Drawing.Point(120, 42);
            this.txtTDate.Name = "txtTDate";
            this.txtTDate.Size = new System.Drawing.Size(100, 22);
            this.txtTDate.TabIndex = 1;
            this.txtTDate.Mask = "00/00/0000";
            // 
            // lblAsOnDate
            // 
            this.lblAsOnDate.Location = new System.Drawing.Point(12, 75);
            this.lblAsOnDate.Name = "lblAsOnDate";
            this.lblAsOnDate.Size = new System.Drawing.Size(100, 20);
            this.lblAsOnDate.Text = "As On Date :";
            // 
            // txtAsOnDate
            // 
            this.txtAsOnDate.Location = new System.Drawing.Point(120, 72);
            this.txtAsOnDate.Name = "txtAsOnDate";
            this.txtAsOnDate.Size = new System.Drawing.Size(100, 22);
            this.txtAsOnDate.TabIndex = 2;
            this.txtAsOnDate.Mask = "00/00/0000";
            // 
            // chkOpening
            // 
            this.chkOpening.Location = new System.Drawing.Point(240, 12);
            this.chkOpening.Name = "chkOpening";
            this.chkOpening.Size = new System.Drawing.Size(200, 22);
            this.chkOpening.TabIndex = 3;
            this.chkOpening.Text = "With Opening";
            // 
            // btnTransfer
            // 
            this.btnTransfer.Location = new System.Drawing.Point(12, 105);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(120, 30);
            this.btnTransfer.TabIndex = 4;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // btnAccMst
            // 
            this.btnAccMst.Location = new System.Drawing.Point(140, 105);
            this.btnAccMst.Name = "btnAccMst";
            this.btnAccMst.Size = new System.Drawing.Size(120, 30);
            this.btnAccMst.TabIndex = 5;
            this.btnAccMst.Text = "Acc. Master";
            this.btnAccMst.Click += new System.EventHandler(this.btnAccMst_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(268, 105);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 30);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtProgBar
            // 
            this.txtProgBar.Location = new System.Drawing.Point(12, 145);
            this.txtProgBar.Name = "txtProgBar";
            this.txtProgBar.Size = new System.Drawing.Size(530, 22);
            this.txtProgBar.TabIndex = 7;
            this.txtProgBar.ReadOnly = true;
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(12, 175);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(530, 20);
            this.ProgressBar1.TabIndex = 8;
            // 
            // frmTransferMobileAppData
            // 
            this.ClientSize = new System.Drawing.Size(560, 210);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.txtProgBar);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAccMst);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.chkOpening);
            this.Controls.Add(this.txtAsOnDate);
            this.Controls.Add(this.lblAsOnDate);
            this.Controls.Add(this.txtTDate);
            this.Controls.Add(this.lblTDate);
            this.Controls.Add(this.txtFDate);
            this.Controls.Add(this.lblFDate);
            this.Name = "frmTransferMobileAppData";
            this.Text = "Data Transfer on Mobile";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFDate;
        private System.Windows.Forms.MaskedTextBox txtFDate;
        private System.Windows.Forms.Label lblTDate;
        private System.Windows.Forms.MaskedTextBox txtTDate;
        private System.Windows.Forms.Label lblAsOnDate;
        private System.Windows.Forms.MaskedTextBox txtAsOnDate;
        private System.Windows.Forms.CheckBox chkOpening;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.Button btnAccMst;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtProgBar;
        private System.Windows.Forms.ProgressBar ProgressBar1;
    }
}
