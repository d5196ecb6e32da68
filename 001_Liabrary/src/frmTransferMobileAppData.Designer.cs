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
            this.optGeneral = new System.Windows.Forms.RadioButton();
            this.optStrong = new System.Windows.Forms.RadioButton();
            this.chkSaleReg = new System.Windows.Forms.CheckBox();
            this.chkPurcReg = new System.Windows.Forms.CheckBox();
            this.chkAnnexure = new System.Windows.Forms.CheckBox();
            this.chkAccMst = new System.Windows.Forms.CheckBox();
            this.chkItemMst = new System.Windows.Forms.CheckBox();
            this.chkSaleOs = new System.Windows.Forms.CheckBox();
            this.chkPurcOs = new System.Windows.Forms.CheckBox();
            this.chkInwOutDet = new System.Windows.Forms.CheckBox();
            this.chkInwOutSumm = new System.Windows.Forms.CheckBox();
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
            // optGeneral
            // 
            this.optGeneral.Location = new System.Drawing.Point(240, 42);
            this.optGeneral.Name = "optGeneral";
            this.optGeneral.Size = new System.Drawing.Size(100, 22);
            this.optGeneral.TabIndex = 4;
            this.optGeneral.Text = "General";
            this.optGeneral.Checked = true;
            // 
            // optStrong
            // 
            this.optStrong.Location = new System.Drawing.Point(340, 42);
            this.optStrong.Name = "optStrong";
            this.optStrong.Size = new System.Drawing.Size(100, 22);
            this.optStrong.TabIndex = 5;
            this.optStrong.Text = "Strong";
            // 
            // chkSaleReg
            // 
            this.chkSaleReg.Location = new System.Drawing.Point(12, 110);
            this.chkSaleReg.Name = "chkSaleReg";
            this.chkSaleReg.Size = new System.Drawing.Size(175, 22);
            this.chkSaleReg.TabIndex = 6;
            this.chkSaleReg.Text = "Sale Register";
            // 
            // chkPurcReg
            // 
            this.chkPurcReg.Location = new System.Drawing.Point(192, 110);
            this.chkPurcReg.Name = "chkPurcReg";
            this.chkPurcReg.Size = new System.Drawing.Size(175, 22);
            this.chkPurcReg.TabIndex = 7;
            this.chkPurcReg.Text = "Purchase Register";
            // 
            // chkAnnexure
            // 
            this.chkAnnexure.Location = new System.Drawing.Point(372, 110);
            this.chkAnnexure.Name = "chkAnnexure";
            this.chkAnnexure.Size = new System.Drawing.Size(175, 22);
            this.chkAnnexure.TabIndex = 8;
            this.chkAnnexure.Text = "Ledger Annexure";
            // 
            // chkAccMst
            // 
            this.chkAccMst.Location = new System.Drawing.Point(12, 138);
            this.chkAccMst.Name = "chkAccMst";
            this.chkAccMst.Size = new System.Drawing.Size(175, 22);
            this.chkAccMst.TabIndex = 9;
            this.chkAccMst.Text = "Account Master";
            // 
            // chkItemMst
            // 
            this.chkItemMst.Location = new System.Drawing.Point(192, 138);
            this.chkItemMst.Name = "chkItemMst";
            this.chkItemMst.Size = new System.Drawing.Size(175, 22);
            this.chkItemMst.TabIndex = 10;
            this.chkItemMst.Text = "Product Master";
            // 
            // chkSaleOs
            // 
            this.chkSaleOs.Location = new System.Drawing.Point(372, 138);
            this.chkSaleOs.Name = "chkSaleOs";
            this.chkSaleOs.Size = new System.Drawing.Size(175, 22);
            this.chkSaleOs.TabIndex = 11;
            this.chkSaleOs.Text = "Sale Outstanding";
            // 
            // chkPurcOs
            // 
            this.chkPurcOs.Location = new System.Drawing.Point(12, 166);
            this.chkPurcOs.Name = "chkPurcOs";
            this.chkPurcOs.Size = new System.Drawing.Size(175, 22);
            this.chkPurcOs.TabIndex = 12;
            this.chkPurcOs.Text = "Purchase Outstanding";
            // 
            // chkInwOutDet
            // 
            this.chkInwOutDet.Location = new System.Drawing.Point(192, 166);
            this.chkInwOutDet.Name = "chkInwOutDet";
            this.chkInwOutDet.Size = new System.Drawing.Size(175, 22);
            this.chkInwOutDet.TabIndex = 13;
            this.chkInwOutDet.Text = "In/Out Detail";
            // 
            // chkInwOutSumm
            // 
            this.chkInwOutSumm.Location = new System.Drawing.Point(372, 166);
            this.chkInwOutSumm.Name = "chkInwOutSumm";
            this.chkInwOutSumm.Size = new System.Drawing.Size(175, 22);
            this.chkInwOutSumm.TabIndex = 14;
            this.chkInwOutSumm.Text = "In/Out Summary";
            // 
            // btnTransfer
            // 
            this.btnTransfer.Location = new System.Drawing.Point(12, 200);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(120, 30);
            this.btnTransfer.TabIndex = 15;
            this.btnTransfer.Text = "Transfer";
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // btnAccMst
            // 
            this.btnAccMst.Location = new System.Drawing.Point(140, 200);
            this.btnAccMst.Name = "btnAccMst";
            this.btnAccMst.Size = new System.Drawing.Size(120, 30);
            this.btnAccMst.TabIndex = 16;
            this.btnAccMst.Text = "Acc. Master";
            this.btnAccMst.Click += new System.EventHandler(this.btnAccMst_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(268, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 30);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtProgBar
            // 
            this.txtProgBar.Location = new System.Drawing.Point(12, 240);
            this.txtProgBar.Name = "txtProgBar";
            this.txtProgBar.Size = new System.Drawing.Size(530, 22);
            this.txtProgBar.TabIndex = 18;
            this.txtProgBar.ReadOnly = true;
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(12, 270);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(530, 20);
            this.ProgressBar1.TabIndex = 19;
            // 
            // frmTransferMobileAppData
            // 
            this.ClientSize = new System.Drawing.Size(560, 305);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.txtProgBar);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAccMst);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.chkInwOutSumm);
            this.Controls.Add(this.chkInwOutDet);
            this.Controls.Add(this.chkPurcOs);
            this.Controls.Add(this.chkSaleOs);
            this.Controls.Add(this.chkItemMst);
            this.Controls.Add(this.chkAccMst);
            this.Controls.Add(this.chkAnnexure);
            this.Controls.Add(this.chkPurcReg);
            this.Controls.Add(this.chkSaleReg);
            this.Controls.Add(this.optStrong);
            this.Controls.Add(this.optGeneral);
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
        private System.Windows.Forms.RadioButton optGeneral;
        private System.Windows.Forms.RadioButton optStrong;
        private System.Windows.Forms.CheckBox chkSaleReg;
        private System.Windows.Forms.CheckBox chkPurcReg;
        private System.Windows.Forms.CheckBox chkAnnexure;
        private System.Windows.Forms.CheckBox chkAccMst;
        private System.Windows.Forms.CheckBox chkItemMst;
        private System.Windows.Forms.CheckBox chkSaleOs;
        private System.Windows.Forms.CheckBox chkPurcOs;
        private System.Windows.Forms.CheckBox chkInwOutDet;
        private System.Windows.Forms.CheckBox chkInwOutSumm;
        private System.Windows.Forms.Button btnTransfer;
        private System.Windows.Forms.Button btnAccMst;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtProgBar;
        private System.Windows.Forms.ProgressBar ProgressBar1;
    }
}
