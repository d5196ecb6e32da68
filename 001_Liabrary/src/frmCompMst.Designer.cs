namespace Liabrary
{
    public partial class frmCompMst
    {
        #region [Controls]

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dialogCompLogo = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpboxTax = new ZalverioGroupBox();
            this.zalverioLabel3 = new ZalverioLabel(this.components);
            this.txtPassword = new ZalverioTextBox(this.components);
            this.txtPTaxDate = new ZalverioMaskTextBox(this.components);
            this.txtSrvTaxDate = new ZalverioMaskTextBox(this.components);
            this.txtCstDate = new ZalverioMaskTextBox(this.components);
            this.txtGstDate = new ZalverioMaskTextBox(this.components);
            this.zalverioLabel11 = new ZalverioLabel(this.components);
            this.txtTdsRate = new ZalverioTextBox(this.components);
            this.txtTan = new ZalverioTextBox(this.components);
            this.zalverioLabel7 = new ZalverioLabel(this.components);
            this.txtPTaxNo = new ZalverioTextBox(this.components);
            this.txtSrvTaxNo = new ZalverioTextBox(this.components);
            this.zalverioLabel1 = new ZalverioLabel(this.components);
            this.zalverioLabel2 = new ZalverioLabel(this.components);
            this.txtCstNo = new ZalverioTextBox(this.components);
            this.txtGstNo = new ZalverioTextBox(this.components);
            this.zalverioLabel6 = new ZalverioLabel(this.components);
            this.zalverioLabel5 = new ZalverioLabel(this.components);
            this.zalverioGroupBox4 = new ZalverioGroupBox();
            this.btnRemoveLogo = new ZalverioButton(this.components);
            this.btnSelectLogo = new ZalverioButton(this.components);
            this.picCompLogo = new ZalverioPictureBox();
            this.grbContactDtl = new ZalverioGroupBox();
            this.txtMobileNo = new ZalverioTextBox(this.components);
            this.lblMobileNo = new ZalverioLabel(this.components);
            this.txtWebSite = new ZalverioTextBox(this.components);
            this.lblWebSite = new ZalverioLabel(this.components);
            this.txtEmailId = new ZalverioTextBox(this.components);
            this.lblEmailId = new ZalverioLabel(this.components);
            this.txtPhoneNo = new ZalverioTextBox(this.components);
            this.lblPhoneNo = new ZalverioLabel(this.components);
            this.txtFaxNo = new ZalverioTextBox(this.components);
            this.lblFaxNo = new ZalverioLabel(this.components);
            this.txtPinCode = new ZalverioTextBox(this.components);
            this.lblPinCode = new ZalverioLabel(this.components);
            this.lblCity = new ZalverioLabel(this.components);
            this.cboCityId = new ZalverioCombo();
            this.lblState = new ZalverioLabel(this.components);
            this.cboStateId = new ZalverioCombo();
            this.lblCountry = new ZalverioLabel(this.components);
            this.cboCountryId = new ZalverioCombo();
            this.txtAddress3 = new ZalverioTextBox(this.components);
            this.lblAddress3 = new ZalverioLabel(this.components);
            this.txtAddress2 = new ZalverioTextBox(this.components);
            this.lblAddress2 = new ZalverioLabel(this.components);
            this.txtAddress1 = new ZalverioTextBox(this.components);
            this.lblAddress1 = new ZalverioLabel(this.components);
            this.grbCompDtl = new ZalverioGroupBox();
            this.lblCurr = new ZalverioLabel(this.components);
            this.cboCurrId = new ZalverioCombo();
            this.txtCompName = new ZalverioTextBox(this.components);
            this.lblCompName = new ZalverioLabel(this.components);
            this.grbYearDtl = new ZalverioGroupBox();
            this.txtToDate = new ZalverioMaskTextBox(this.components);
            this.txtFromDate = new ZalverioMaskTextBox(this.components);
            this.lblToDate = new ZalverioLabel(this.components);
            this.lblFromDate = new ZalverioLabel(this.components);
            this.zalverioLabel10 = new ZalverioLabel(this.components);
            this.txtExAdd1 = new ZalverioTextBox(this.components);
            this.zalverioLabel4 = new ZalverioLabel(this.components);
            this.txtExFatherName = new ZalverioTextBox(this.components);
            this.zalverioLabel8 = new ZalverioLabel(this.components);
            this.txtExName = new ZalverioTextBox(this.components);
            this.zalverioLabel9 = new ZalverioLabel(this.components);
            this.txtExAdd2 = new ZalverioTextBox(this.components);
            this.zalverioLabel12 = new ZalverioLabel(this.components);
            this.txtExState = new ZalverioTextBox(this.components);
            this.txtExCountry = new ZalverioTextBox(this.components);
            this.zalverioLabel13 = new ZalverioLabel(this.components);
            this.zalverioLabel15 = new ZalverioLabel(this.components);
            this.txtExFileDate = new ZalverioMaskTextBox(this.components);
            this.txtExFileNo = new ZalverioTextBox(this.components);
            this.zalverioLabel14 = new ZalverioLabel(this.components);
            this.zalverioLabel16 = new ZalverioLabel(this.components);
            this.txtExIECDate = new ZalverioMaskTextBox(this.components);
            this.txtExIECNo = new ZalverioTextBox(this.components);
            this.zalverioLabel17 = new ZalverioLabel(this.components);
            this.txtExIssAuth = new ZalverioTextBox(this.components);
            this.zalverioLabel18 = new ZalverioLabel(this.components);
            this.zalverioLabel19 = new ZalverioLabel(this.components);
            this.txtExEstDate = new ZalverioMaskTextBox(this.components);
            this.zalverioLabel20 = new ZalverioLabel(this.components);
            this.txtExRCMCDate = new ZalverioMaskTextBox(this.components);
            this.txtExRCMCNo = new ZalverioTextBox(this.components);
            this.zalverioLabel21 = new ZalverioLabel(this.components);
            this.zalverioLabel22 = new ZalverioLabel(this.components);
            this.txtExValidUpTo = new ZalverioMaskTextBox(this.components);
            this.txtExBanker = new ZalverioTextBox(this.components);
            this.zalverioLabel23 = new ZalverioLabel(this.components);
            this.txtExBankAcNo = new ZalverioTextBox(this.components);
            this.zalverioLabel24 = new ZalverioLabel(this.components);
            this.txtExBankAdd1 = new ZalverioTextBox(this.components);
            this.zalverioLabel25 = new ZalverioLabel(this.components);
            this.txtExBankAcType = new ZalverioTextBox(this.components);
            this.zalverioLabel26 = new ZalverioLabel(this.components);
            this.txtCompSymbol = new ZalverioTextBox(this.components);
            this.zalverioLabel27 = new ZalverioLabel(this.components);
            this.txtIsProdCompany = new ZalverioTextBox(this.components);
            this.zalverioLabel28 = new ZalverioLabel(this.components);
            this.txtIsSisterConcern = new ZalverioTextBox(this.components);
            this.zalverioLabel29 = new ZalverioLabel(this.components);
            this.txtCompCaption = new ZalverioTextBox(this.components);
            this.zalverioLabel30 = new ZalverioLabel(this.components);
            this.txtRemarks = new ZalverioTextBox(this.components);
            this.zalverioLabel31 = new ZalverioLabel(this.components);
            this.txtSMSSenderId = new ZalverioTextBox(this.components);
            this.zalverioLabel34 = new ZalverioLabel(this.components);
            this.txtSMSPassword = new ZalverioTextBox(this.components);
            this.zalverioLabel33 = new ZalverioLabel(this.components);
            this.txtSMSUserId = new ZalverioTextBox(this.components);
            this.zalverioLabel32 = new ZalverioLabel(this.components);
            this.txtPAN = new ZalverioTextBox(this.components);
            this.zalverioLabel35 = new ZalverioLabel(this.components);
            this.txtBankIFSC = new ZalverioTextBox(this.components);
            this.zalverioLabel38 = new ZalverioLabel(this.components);
            this.txtBankAcNo = new ZalverioTextBox(this.components);
            this.zalverioLabel37 = new ZalverioLabel(this.components);
            this.txtBankName = new ZalverioTextBox(this.components);
            this.zalverioLabel36 = new ZalverioLabel(this.components);
            this.txtAuthBy = new ZalverioTextBox(this.components);
            this.zalverioLabel39 = new ZalverioLabel(this.components);
            this.zalverioLabel40 = new ZalverioLabel(this.components);
            this.cboCompGroup = new ZalverioCombo();
            this.zalverioLabel42 = new ZalverioLabel(this.components);
            this.cboFirmType = new ZalverioCombo();
            this.txtPropName = new ZalverioTextBox(this.components);
            this.zalverioLabel41 = new ZalverioLabel(this.components);
            this.txtIsOrdCompany = new ZalverioTextBox(this.components);
            this.zalverioLabel43 = new ZalverioLabel(this.components);
            this.txtBankBranch = new ZalverioTextBox(this.components);
            this.zalverioLabel44 = new ZalverioLabel(this.components);
            this.txtAdharNo = new ZalverioTextBox(this.components);
            this.zalverioLabel45 = new ZalverioLabel(this.components);
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtRowHeight = new ZalverioTextBox(this.components);
            this.zalverioLabel48 = new ZalverioLabel(this.components);
            this.txtFontSize = new ZalverioTextBox(this.components);
            this.zalverioLabel47 = new ZalverioLabel(this.components);
            this.zalverioLabel46 = new ZalverioLabel(this.components);
            this.cboFontName = new ZalverioCombo();
            this.txtCIN = new ZalverioTextBox(this.components);
            this.zalverioLabel49 = new ZalverioLabel(this.components);
            this.txtESIPerc = new ZalverioTextBox(this.components);
            this.zalverioLabel50 = new ZalverioLabel(this.components);
            this.txtPFPerc = new ZalverioTextBox(this.components);
            this.zalverioLabel51 = new ZalverioLabel(this.components);
            this.txtNewGstDate = new ZalverioMaskTextBox(this.components);
            this.txtNewGstNo = new ZalverioTextBox(this.components);
            this.zalverioLabel52 = new ZalverioLabel(this.components);
            this.zalverioLabel53 = new ZalverioLabel(this.components);
            this.cboToStateId = new ZalverioCombo();
            this.txtEWBPassword = new ZalverioTextBox(this.components);
            this.zalverioLabel55 = new ZalverioLabel(this.components);
            this.txtEWBUserId = new ZalverioTextBox(this.components);
            this.zalverioLabel54 = new ZalverioLabel(this.components);
            this.zalverioGroupBox1 = new ZalverioGroupBox();
            this.btnRemoveStamp = new ZalverioButton(this.components);
            this.btnSelectStamp = new ZalverioButton(this.components);
            this.picCompStamp = new ZalverioPictureBox();
            this.cboSMSServiceProvider = new ZalverioMultiCombo(this.components);
            this.lblserviceprovider = new ZalverioLabel(this.components);
            this.cboIsWhatsAppLicense = new ZalverioMultiCombo(this.components);
            this.zalverioLabel56 = new ZalverioLabel(this.components);
            this.txtSMSEntryId = new ZalverioTextBox(this.components);
            this.zalverioLabel57 = new ZalverioLabel(this.components);
            this.txtSMSMessageText3 = new ZalverioTextBox(this.components);
            this.zalverioLabel62 = new ZalverioLabel(this.components);
            this.txtSMSTemplateId3 = new ZalverioTextBox(this.components);
            this.zalverioLabel63 = new ZalverioLabel(this.components);
            this.txtSMSMessageText2 = new ZalverioTextBox(this.components);
            this.zalverioLabel60 = new ZalverioLabel(this.components);
            this.txtSMSTemplateId2 = new ZalverioTextBox(this.components);
            this.zalverioLabel61 = new ZalverioLabel(this.components);
            this.txtSMSMessageText1 = new ZalverioTextBox(this.components);
            this.zalverioLabel59 = new ZalverioLabel(this.components);
            this.txtSMSTemplateId1 = new ZalverioTextBox(this.components);
            this.zalverioLabel58 = new ZalverioLabel(this.components);
            this.zalverioLabel64 = new ZalverioLabel(this.components);
            this.txtServerIP = new ZalverioTextBox(this.components);
            this.zalverioLabel65 = new ZalverioLabel(this.components);
            this.zalverioLabel67 = new ZalverioLabel(this.components);
            this.zalverioLabel66 = new ZalverioLabel(this.components);
            this.txtDigiSignLicenceKey = new ZalverioTextBox(this.components);
            this.zalverioLabel68 = new ZalverioLabel(this.components);
            this.txtDigiSignPDFPwd = new ZalverioTextBox(this.components);
            this.zalverioLabel71 = new ZalverioLabel(this.components);
            this.txtDigiSignDonglePwd = new ZalverioTextBox(this.components);
            this.zalverioLabel72 = new ZalverioLabel(this.components);
            this.txtDigiSignLocataion = new ZalverioTextBox(this.components);
            this.zalverioLabel69 = new ZalverioLabel(this.components);
            this.txtDigiSignUserId = new ZalverioTextBox(this.components);
            this.zalverioLabel70 = new ZalverioLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpboxTax.SuspendLayout();
            this.zalverioGroupBox4.SuspendLayout();
            this.grbContactDtl.SuspendLayout();
            this.grbCompDtl.SuspendLayout();
            this.grbYearDtl.SuspendLayout();
            this.zalverioGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(0, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1020, 640);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grbCompDtl);
            this.tabPage1.Controls.Add(this.grbYearDtl);
            this.tabPage1.Controls.Add(this.grbContactDtl);
            this.tabPage1.Controls.Add(this.zalverioGroupBox4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Company";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpboxTax);
            this.tabPage2.Controls.Add(this.zalverioLabel10);
            this.tabPage2.Controls.Add(this.txtExAdd1);
            this.tabPage2.Controls.Add(this.zalverioLabel4);
            this.tabPage2.Controls.Add(this.txtExFatherName);
            this.tabPage2.Controls.Add(this.zalverioLabel8);
            this.tabPage2.Controls.Add(this.txtExName);
            this.tabPage2.Controls.Add(this.zalverioLabel9);
            this.tabPage2.Controls.Add(this.txtExAdd2);
            this.tabPage2.Controls.Add(this.zalverioLabel12);
            this.tabPage2.Controls.Add(this.txtExState);
            this.tabPage2.Controls.Add(this.txtExCountry);
            this.tabPage2.Controls.Add(this.zalverioLabel13);
            this.tabPage2.Controls.Add(this.zalverioLabel15);
            this.tabPage2.Controls.Add(this.txtExFileDate);
            this.tabPage2.Controls.Add(this.txtExFileNo);
            this.tabPage2.Controls.Add(this.zalverioLabel14);
            this.tabPage2.Controls.Add(this.zalverioLabel16);
            this.tabPage2.Controls.Add(this.txtExIECDate);
            this.tabPage2.Controls.Add(this.txtExIECNo);
            this.tabPage2.Controls.Add(this.zalverioLabel17);
            this.tabPage2.Controls.Add(this.txtExIssAuth);
            this.tabPage2.Controls.Add(this.zalverioLabel18);
            this.tabPage2.Controls.Add(this.zalverioLabel19);
            this.tabPage2.Controls.Add(this.txtExEstDate);
            this.tabPage2.Controls.Add(this.zalverioLabel20);
            this.tabPage2.Controls.Add(this.txtExRCMCDate);
            this.tabPage2.Controls.Add(this.txtExRCMCNo);
            this.tabPage2.Controls.Add(this.zalverioLabel21);
            this.tabPage2.Controls.Add(this.zalverioLabel22);
            this.tabPage2.Controls.Add(this.txtExValidUpTo);
            this.tabPage2.Controls.Add(this.txtExBanker);
            this.tabPage2.Controls.Add(this.zalverioLabel23);
            this.tabPage2.Controls.Add(this.txtExBankAcNo);
            this.tabPage2.Controls.Add(this.zalverioLabel24);
            this.tabPage2.Controls.Add(this.txtExBankAdd1);
            this.tabPage2.Controls.Add(this.zalverioLabel25);
            this.tabPage2.Controls.Add(this.txtExBankAcType);
            this.tabPage2.Controls.Add(this.zalverioLabel26);
            this.tabPage2.Controls.Add(this.txtCompSymbol);
            this.tabPage2.Controls.Add(this.zalverioLabel27);
            this.tabPage2.Controls.Add(this.txtIsProdCompany);
            this.tabPage2.Controls.Add(this.zalverioLabel28);
            this.tabPage2.Controls.Add(this.txtIsSisterConcern);
            this.tabPage2.Controls.Add(this.zalverioLabel29);
            this.tabPage2.Controls.Add(this.txtCompCaption);
            this.tabPage2.Controls.Add(this.zalverioLabel30);
            this.tabPage2.Controls.Add(this.txtRemarks);
            this.tabPage2.Controls.Add(this.zalverioLabel31);
            this.tabPage2.Controls.Add(this.txtSMSSenderId);
            this.tabPage2.Controls.Add(this.zalverioLabel34);
            this.tabPage2.Controls.Add(this.txtSMSPassword);
            this.tabPage2.Controls.Add(this.zalverioLabel33);
            this.tabPage2.Controls.Add(this.txtSMSUserId);
            this.tabPage2.Controls.Add(this.zalverioLabel32);
            this.tabPage2.Controls.Add(this.txtPAN);
            this.tabPage2.Controls.Add(this.zalverioLabel35);
            this.tabPage2.Controls.Add(this.txtBankIFSC);
            this.tabPage2.Controls.Add(this.zalverioLabel38);
            this.tabPage2.Controls.Add(this.txtBankAcNo);
            this.tabPage2.Controls.Add(this.zalverioLabel37);
            this.tabPage2.Controls.Add(this.txtBankName);
            this.tabPage2.Controls.Add(this.zalverioLabel36);
            this.tabPage2.Controls.Add(this.txtAuthBy);
            this.tabPage2.Controls.Add(this.zalverioLabel39);
            this.tabPage2.Controls.Add(this.zalverioLabel40);
            this.tabPage2.Controls.Add(this.cboCompGroup);
            this.tabPage2.Controls.Add(this.zalverioLabel42);
            this.tabPage2.Controls.Add(this.cboFirmType);
            this.tabPage2.Controls.Add(this.txtPropName);
            this.tabPage2.Controls.Add(this.zalverioLabel41);
            this.tabPage2.Controls.Add(this.txtIsOrdCompany);
            this.tabPage2.Controls.Add(this.zalverioLabel43);
            this.tabPage2.Controls.Add(this.txtBankBranch);
            this.tabPage2.Controls.Add(this.zalverioLabel44);
            this.tabPage2.Controls.Add(this.txtAdharNo);
            this.tabPage2.Controls.Add(this.zalverioLabel45);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Tax / Export / Bank";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.txtRowHeight);
            this.tabPage3.Controls.Add(this.zalverioLabel48);
            this.tabPage3.Controls.Add(this.txtFontSize);
            this.tabPage3.Controls.Add(this.zalverioLabel47);
            this.tabPage3.Controls.Add(this.zalverioLabel46);
            this.tabPage3.Controls.Add(this.cboFontName);
            this.tabPage3.Controls.Add(this.txtCIN);
            this.tabPage3.Controls.Add(this.zalverioLabel49);
            this.tabPage3.Controls.Add(this.txtESIPerc);
            this.tabPage3.Controls.Add(this.zalverioLabel50);
            this.tabPage3.Controls.Add(this.txtPFPerc);
            this.tabPage3.Controls.Add(this.zalverioLabel51);
            this.tabPage3.Controls.Add(this.txtNewGstDate);
            this.tabPage3.Controls.Add(this.txtNewGstNo);
            this.tabPage3.Controls.Add(this.zalverioLabel52);
            this.tabPage3.Controls.Add(this.zalverioLabel53);
            this.tabPage3.Controls.Add(this.cboToStateId);
            this.tabPage3.Controls.Add(this.txtEWBPassword);
            this.tabPage3.Controls.Add(this.zalverioLabel55);
            this.tabPage3.Controls.Add(this.txtEWBUserId);
            this.tabPage3.Controls.Add(this.zalverioLabel54);
            this.tabPage3.Controls.Add(this.zalverioGroupBox1);
            this.tabPage3.Controls.Add(this.cboSMSServiceProvider);
            this.tabPage3.Controls.Add(this.lblserviceprovider);
            this.tabPage3.Controls.Add(this.cboIsWhatsAppLicense);
            this.tabPage3.Controls.Add(this.zalverioLabel56);
            this.tabPage3.Controls.Add(this.txtSMSEntryId);
            this.tabPage3.Controls.Add(this.zalverioLabel57);
            this.tabPage3.Controls.Add(this.txtSMSMessageText3);
            this.tabPage3.Controls.Add(this.zalverioLabel62);
            this.tabPage3.Controls.Add(this.txtSMSTemplateId3);
            this.tabPage3.Controls.Add(this.zalverioLabel63);
            this.tabPage3.Controls.Add(this.txtSMSMessageText2);
            this.tabPage3.Controls.Add(this.zalverioLabel60);
            this.tabPage3.Controls.Add(this.txtSMSTemplateId2);
            this.tabPage3.Controls.Add(this.zalverioLabel61);
            this.tabPage3.Controls.Add(this.txtSMSMessageText1);
            this.tabPage3.Controls.Add(this.zalverioLabel59);
            this.tabPage3.Controls.Add(this.txtSMSTemplateId1);
            this.tabPage3.Controls.Add(this.zalverioLabel58);
            this.tabPage3.Controls.Add(this.zalverioLabel64);
            this.tabPage3.Controls.Add(this.txtServerIP);
            this.tabPage3.Controls.Add(this.zalverioLabel65);
            this.tabPage3.Controls.Add(this.zalverioLabel67);
            this.tabPage3.Controls.Add(this.zalverioLabel66);
            this.tabPage3.Controls.Add(this.txtDigiSignLicenceKey);
            this.tabPage3.Controls.Add(this.zalverioLabel68);
            this.tabPage3.Controls.Add(this.txtDigiSignPDFPwd);
            this.tabPage3.Controls.Add(this.zalverioLabel71);
            this.tabPage3.Controls.Add(this.txtDigiSignDonglePwd);
            this.tabPage3.Controls.Add(this.zalverioLabel72);
            this.tabPage3.Controls.Add(this.txtDigiSignLocataion);
            this.tabPage3.Controls.Add(this.zalverioLabel69);
            this.tabPage3.Controls.Add(this.txtDigiSignUserId);
            this.tabPage3.Controls.Add(this.zalverioLabel70);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Settings";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grpboxTax
            // 
            this.grpboxTax.Controls.Add(this.zalverioLabel3);
            this.grpboxTax.Controls.Add(this.txtPassword);
            this.grpboxTax.Controls.Add(this.txtPTaxDate);
            this.grpboxTax.Controls.Add(this.txtSrvTaxDate);
            this.grpboxTax.Controls.Add(this.txtCstDate);
            this.grpboxTax.Controls.Add(this.txtGstDate);
            this.grpboxTax.Controls.Add(this.zalverioLabel11);
            this.grpboxTax.Controls.Add(this.txtTdsRate);
            this.grpboxTax.Controls.Add(this.txtTan);
            this.grpboxTax.Controls.Add(this.zalverioLabel7);
            this.grpboxTax.Controls.Add(this.txtPTaxNo);
            this.grpboxTax.Controls.Add(this.txtSrvTaxNo);
            this.grpboxTax.Controls.Add(this.zalverioLabel1);
            this.grpboxTax.Controls.Add(this.zalverioLabel2);
            this.grpboxTax.Controls.Add(this.txtCstNo);
            this.grpboxTax.Controls.Add(this.txtGstNo);
            this.grpboxTax.Controls.Add(this.zalverioLabel6);
            this.grpboxTax.Controls.Add(this.zalverioLabel5);
            this.grpboxTax.Location = new System.Drawing.Point(6, 6);
            this.grpboxTax.Name = "grpboxTax";
            this.grpboxTax.Size = new System.Drawing.Size(670, 212);
            this.grpboxTax.TabIndex = 0;
            this.grpboxTax.Text = "Tax";
            // 
            // zalverioGroupBox4
            // 
            this.zalverioGroupBox4.Controls.Add(this.btnRemoveLogo);
            this.zalverioGroupBox4.Controls.Add(this.btnSelectLogo);
            this.zalverioGroupBox4.Controls.Add(this.picCompLogo);
            this.zalverioGroupBox4.Location = new System.Drawing.Point(682, 104);
            this.zalverioGroupBox4.Name = "zalverioGroupBox4";
            this.zalverioGroupBox4.Size = new System.Drawing.Size(260, 140);
            this.zalverioGroupBox4.TabIndex = 1;
            this.zalverioGroupBox4.Text = "Logo";
            // 
            // grbContactDtl
            // 
            this.grbContactDtl.Controls.Add(this.txtMobileNo);
            this.grbContactDtl.Controls.Add(this.lblMobileNo);
            this.grbContactDtl.Controls.Add(this.txtWebSite);
            this.grbContactDtl.Controls.Add(this.lblWebSite);
            this.grbContactDtl.Controls.Add(this.txtEmailId);
            this.grbContactDtl.Controls.Add(this.lblEmailId);
            this.grbContactDtl.Controls.Add(this.txtPhoneNo);
            this.grbContactDtl.Controls.Add(this.lblPhoneNo);
            this.grbContactDtl.Controls.Add(this.txtFaxNo);
            this.grbContactDtl.Controls.Add(this.lblFaxNo);
            this.grbContactDtl.Controls.Add(this.txtPinCode);
            this.grbContactDtl.Controls.Add(this.lblPinCode);
            this.grbContactDtl.Controls.Add(this.lblCity);
            this.grbContactDtl.Controls.Add(this.cboCityId);
            this.grbContactDtl.Controls.Add(this.lblState);
            this.grbContactDtl.Controls.Add(this.cboStateId);
            this.grbContactDtl.Controls.Add(this.lblCountry);
            this.grbContactDtl.Controls.Add(this.cboCountryId);
            this.grbContactDtl.Controls.Add(this.txtAddress3);
            this.grbContactDtl.Controls.Add(this.lblAddress3);
            this.grbContactDtl.Controls.Add(this.txtAddress2);
            this.grbContactDtl.Controls.Add(this.lblAddress2);
            this.grbContactDtl.Controls.Add(this.txtAddress1);
            this.grbContactDtl.Controls.Add(this.lblAddress1);
            this.grbContactDtl.Location = new System.Drawing.Point(6, 104);
            this.grbContactDtl.Name = "grbContactDtl";
            this.grbContactDtl.Size = new System.Drawing.Size(670, 212);
            this.grbContactDtl.TabIndex = 2;
            this.grbContactDtl.Text = "Contact";
            // 
            // grbCompDtl
            // 
            this.grbCompDtl.Controls.Add(this.lblCurr);
            this.grbCompDtl.Controls.Add(this.cboCurrId);
            this.grbCompDtl.Controls.Add(this.txtCompName);
            this.grbCompDtl.Controls.Add(this.lblCompName);
            this.grbCompDtl.Location = new System.Drawing.Point(6, 6);
            this.grbCompDtl.Name = "grbCompDtl";
            this.grbCompDtl.Size = new System.Drawing.Size(340, 92);
            this.grbCompDtl.TabIndex = 3;
            this.grbCompDtl.Text = "Company";
            // 
            // grbYearDtl
            // 
            this.grbYearDtl.Controls.Add(this.txtToDate);
            this.grbYearDtl.Controls.Add(this.txtFromDate);
            this.grbYearDtl.Controls.Add(this.lblToDate);
            this.grbYearDtl.Controls.Add(this.lblFromDate);
            this.grbYearDtl.Location = new System.Drawing.Point(352, 6);
            this.grbYearDtl.Name = "grbYearDtl";
            this.grbYearDtl.Size = new System.Drawing.Size(340, 92);
            this.grbYearDtl.TabIndex = 4;
            this.grbYearDtl.Text = "Year";
            // 
            // zalverioGroupBox1
            // 
            this.zalverioGroupBox1.Controls.Add(this.btnRemoveStamp);
            this.zalverioGroupBox1.Controls.Add(this.btnSelectStamp);
            this.zalverioGroupBox1.Controls.Add(this.picCompStamp);
            this.zalverioGroupBox1.Location = new System.Drawing.Point(6, 6);
            this.zalverioGroupBox1.Name = "zalverioGroupBox1";
            this.zalverioGroupBox1.Size = new System.Drawing.Size(260, 140);
            this.zalverioGroupBox1.TabIndex = 5;
            this.zalverioGroupBox1.Text = "Stamp";
            // 
            // zalverioLabel3
            // 
            this.zalverioLabel3.Location = new System.Drawing.Point(10, 25);
            this.zalverioLabel3.Name = "zalverioLabel3";
            this.zalverioLabel3.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel3.Text = "Password :";
            this.zalverioLabel3.Click += new System.EventHandler(this.zalverioLabel3_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(135, 22);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(170, 24);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // txtPTaxDate
            // 
            this.txtPTaxDate.Location = new System.Drawing.Point(465, 22);
            this.txtPTaxDate.Name = "txtPTaxDate";
            this.txtPTaxDate.Size = new System.Drawing.Size(170, 24);
            this.txtPTaxDate.TabIndex = 7;
            this.txtPTaxDate.Mask = "00/00/0000";
            // 
            // txtSrvTaxDate
            // 
            this.txtSrvTaxDate.Location = new System.Drawing.Point(135, 52);
            this.txtSrvTaxDate.Name = "txtSrvTaxDate";
            this.txtSrvTaxDate.Size = new System.Drawing.Size(170, 24);
            this.txtSrvTaxDate.TabIndex = 8;
            this.txtSrvTaxDate.Mask = "00/00/0000";
            // 
            // txtCstDate
            // 
            this.txtCstDate.Location = new System.Drawing.Point(465, 52);
            this.txtCstDate.Name = "txtCstDate";
            this.txtCstDate.Size = new System.Drawing.Size(170, 24);
            this.txtCstDate.TabIndex = 9;
            this.txtCstDate.Mask = "00/00/0000";
            // 
            // txtGstDate
            // 
            this.txtGstDate.Location = new System.Drawing.Point(135, 82);
            this.txtGstDate.Name = "txtGstDate";
            this.txtGstDate.Size = new System.Drawing.Size(170, 24);
            this.txtGstDate.TabIndex = 10;
            this.txtGstDate.Mask = "00/00/0000";
            // 
            // zalverioLabel11
            // 
            this.zalverioLabel11.Location = new System.Drawing.Point(340, 55);
            this.zalverioLabel11.Name = "zalverioLabel11";
            this.zalverioLabel11.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel11.Text = "Cst Date :";
            // 
            // txtTdsRate
            // 
            this.txtTdsRate.Location = new System.Drawing.Point(465, 82);
            this.txtTdsRate.Name = "txtTdsRate";
            this.txtTdsRate.Size = new System.Drawing.Size(170, 24);
            this.txtTdsRate.TabIndex = 11;
            // 
            // txtTan
            // 
            this.txtTan.Location = new System.Drawing.Point(135, 112);
            this.txtTan.Name = "txtTan";
            this.txtTan.Size = new System.Drawing.Size(170, 24);
            this.txtTan.TabIndex = 12;
            // 
            // zalverioLabel7
            // 
            this.zalverioLabel7.Location = new System.Drawing.Point(340, 85);
            this.zalverioLabel7.Name = "zalverioLabel7";
            this.zalverioLabel7.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel7.Text = "Tds Rate :";
            // 
            // txtPTaxNo
            // 
            this.txtPTaxNo.Location = new System.Drawing.Point(465, 112);
            this.txtPTaxNo.Name = "txtPTaxNo";
            this.txtPTaxNo.Size = new System.Drawing.Size(170, 24);
            this.txtPTaxNo.TabIndex = 13;
            // 
            // txtSrvTaxNo
            // 
            this.txtSrvTaxNo.Location = new System.Drawing.Point(135, 142);
            this.txtSrvTaxNo.Name = "txtSrvTaxNo";
            this.txtSrvTaxNo.Size = new System.Drawing.Size(170, 24);
            this.txtSrvTaxNo.TabIndex = 14;
            // 
            // zalverioLabel1
            // 
            this.zalverioLabel1.Location = new System.Drawing.Point(340, 115);
            this.zalverioLabel1.Name = "zalverioLabel1";
            this.zalverioLabel1.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel1.Text = "PTax No :";
            // 
            // zalverioLabel2
            // 
            this.zalverioLabel2.Location = new System.Drawing.Point(10, 145);
            this.zalverioLabel2.Name = "zalverioLabel2";
            this.zalverioLabel2.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel2.Text = "Srv Tax No :";
            // 
            // txtCstNo
            // 
            this.txtCstNo.Location = new System.Drawing.Point(465, 142);
            this.txtCstNo.Name = "txtCstNo";
            this.txtCstNo.Size = new System.Drawing.Size(170, 24);
            this.txtCstNo.TabIndex = 15;
            // 
            // txtGstNo
            // 
            this.txtGstNo.Location = new System.Drawing.Point(135, 172);
            this.txtGstNo.Name = "txtGstNo";
            this.txtGstNo.Size = new System.Drawing.Size(170, 24);
            this.txtGstNo.TabIndex = 16;
            // 
            // zalverioLabel6
            // 
            this.zalverioLabel6.Location = new System.Drawing.Point(340, 145);
            this.zalverioLabel6.Name = "zalverioLabel6";
            this.zalverioLabel6.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel6.Text = "Cst No :";
            // 
            // zalverioLabel5
            // 
            this.zalverioLabel5.Location = new System.Drawing.Point(10, 175);
            this.zalverioLabel5.Name = "zalverioLabel5";
            this.zalverioLabel5.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel5.Text = "Gst No :";
            // 
            // btnRemoveLogo
            // 
            this.btnRemoveLogo.Location = new System.Drawing.Point(170, 20);
            this.btnRemoveLogo.Name = "btnRemoveLogo";
            this.btnRemoveLogo.Size = new System.Drawing.Size(75, 28);
            this.btnRemoveLogo.TabIndex = 17;
            this.btnRemoveLogo.Text = "Remove";
            this.btnRemoveLogo.Click += new System.EventHandler(this.btnRemoveLogo_Click);
            // 
            // btnSelectLogo
            // 
            this.btnSelectLogo.Location = new System.Drawing.Point(170, 54);
            this.btnSelectLogo.Name = "btnSelectLogo";
            this.btnSelectLogo.Size = new System.Drawing.Size(75, 28);
            this.btnSelectLogo.TabIndex = 18;
            this.btnSelectLogo.Text = "Select";
            this.btnSelectLogo.Click += new System.EventHandler(this.btnSelectLogo_Click);
            // 
            // picCompLogo
            // 
            this.picCompLogo.Location = new System.Drawing.Point(10, 20);
            this.picCompLogo.Name = "picCompLogo";
            this.picCompLogo.Size = new System.Drawing.Size(150, 110);
            this.picCompLogo.TabIndex = 19;
            this.picCompLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new System.Drawing.Point(135, 22);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(170, 24);
            this.txtMobileNo.TabIndex = 20;
            // 
            // lblMobileNo
            // 
            this.lblMobileNo.Location = new System.Drawing.Point(10, 25);
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Size = new System.Drawing.Size(115, 20);
            this.lblMobileNo.Text = "Mobile No :";
            // 
            // txtWebSite
            // 
            this.txtWebSite.Location = new System.Drawing.Point(465, 22);
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Size = new System.Drawing.Size(170, 24);
            this.txtWebSite.TabIndex = 21;
            this.txtWebSite.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWebSite_KeyDown);
            // 
            // lblWebSite
            // 
            this.lblWebSite.Location = new System.Drawing.Point(340, 25);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Size = new System.Drawing.Size(115, 20);
            this.lblWebSite.Text = "Web Site :";
            // 
            // txtEmailId
            // 
            this.txtEmailId.Location = new System.Drawing.Point(135, 52);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(170, 24);
            this.txtEmailId.TabIndex = 22;
            // 
            // lblEmailId
            // 
            this.lblEmailId.Location = new System.Drawing.Point(10, 55);
            this.lblEmailId.Name = "lblEmailId";
            this.lblEmailId.Size = new System.Drawing.Size(115, 20);
            this.lblEmailId.Text = "Email Id :";
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new System.Drawing.Point(465, 52);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(170, 24);
            this.txtPhoneNo.TabIndex = 23;
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.Location = new System.Drawing.Point(340, 55);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new System.Drawing.Size(115, 20);
            this.lblPhoneNo.Text = "Phone No :";
            // 
            // txtFaxNo
            // 
            this.txtFaxNo.Location = new System.Drawing.Point(135, 82);
            this.txtFaxNo.Name = "txtFaxNo";
            this.txtFaxNo.Size = new System.Drawing.Size(170, 24);
            this.txtFaxNo.TabIndex = 24;
            // 
            // lblFaxNo
            // 
            this.lblFaxNo.Location = new System.Drawing.Point(10, 85);
            this.lblFaxNo.Name = "lblFaxNo";
            this.lblFaxNo.Size = new System.Drawing.Size(115, 20);
            this.lblFaxNo.Text = "Fax No :";
            // 
            // txtPinCode
            // 
            this.txtPinCode.Location = new System.Drawing.Point(465, 82);
            this.txtPinCode.Name = "txtPinCode";
            this.txtPinCode.Size = new System.Drawing.Size(170, 24);
            this.txtPinCode.TabIndex = 25;
            // 
            // lblPinCode
            // 
            this.lblPinCode.Location = new System.Drawing.Point(340, 85);
            this.lblPinCode.Name = "lblPinCode";
            this.lblPinCode.Size = new System.Drawing.Size(115, 20);
            this.lblPinCode.Text = "Pin Code :";
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(10, 115);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(115, 20);
            this.lblCity.Text = "City :";
            // 
            // cboCityId
            // 
            this.cboCityId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCityId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCityId.Location = new System.Drawing.Point(135, 112);
            this.cboCityId.Name = "cboCityId";
            this.cboCityId.Size = new System.Drawing.Size(170, 24);
            this.cboCityId.TabIndex = 26;
            this.cboCityId.SelectedIndexChanged += new System.EventHandler(this.cboCityId_SelectedIndexChanged);
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(340, 115);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(115, 20);
            this.lblState.Text = "State :";
            // 
            // cboStateId
            // 
            this.cboStateId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStateId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStateId.Location = new System.Drawing.Point(465, 112);
            this.cboStateId.Name = "cboStateId";
            this.cboStateId.Size = new System.Drawing.Size(170, 24);
            this.cboStateId.TabIndex = 27;
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(10, 145);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(115, 20);
            this.lblCountry.Text = "Country :";
            // 
            // cboCountryId
            // 
            this.cboCountryId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCountryId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCountryId.Location = new System.Drawing.Point(135, 142);
            this.cboCountryId.Name = "cboCountryId";
            this.cboCountryId.Size = new System.Drawing.Size(170, 24);
            this.cboCountryId.TabIndex = 28;
            this.cboCountryId.SelectedIndexChanged += new System.EventHandler(this.cboCountryId_SelectedIndexChanged);
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(465, 142);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(170, 24);
            this.txtAddress3.TabIndex = 29;
            // 
            // lblAddress3
            // 
            this.lblAddress3.Location = new System.Drawing.Point(340, 145);
            this.lblAddress3.Name = "lblAddress3";
            this.lblAddress3.Size = new System.Drawing.Size(115, 20);
            this.lblAddress3.Text = "Address3 :";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(135, 172);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(170, 24);
            this.txtAddress2.TabIndex = 30;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Location = new System.Drawing.Point(10, 175);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(115, 20);
            this.lblAddress2.Text = "Address2 :";
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(465, 172);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(170, 24);
            this.txtAddress1.TabIndex = 31;
            // 
            // lblAddress1
            // 
            this.lblAddress1.Location = new System.Drawing.Point(340, 175);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(115, 20);
            this.lblAddress1.Text = "Address1 :";
            // 
            // lblCurr
            // 
            this.lblCurr.Location = new System.Drawing.Point(10, 25);
            this.lblCurr.Name = "lblCurr";
            this.lblCurr.Size = new System.Drawing.Size(115, 20);
            this.lblCurr.Text = "Curr :";
            // 
            // cboCurrId
            // 
            this.cboCurrId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrId.Location = new System.Drawing.Point(135, 22);
            this.cboCurrId.Name = "cboCurrId";
            this.cboCurrId.Size = new System.Drawing.Size(170, 24);
            this.cboCurrId.TabIndex = 32;
            // 
            // txtCompName
            // 
            this.txtCompName.Location = new System.Drawing.Point(135, 52);
            this.txtCompName.Name = "txtCompName";
            this.txtCompName.Size = new System.Drawing.Size(170, 24);
            this.txtCompName.TabIndex = 33;
            // 
            // lblCompName
            // 
            this.lblCompName.Location = new System.Drawing.Point(10, 55);
            this.lblCompName.Name = "lblCompName";
            this.lblCompName.Size = new System.Drawing.Size(115, 20);
            this.lblCompName.Text = "Comp Name :";
            // 
            // txtToDate
            // 
            this.txtToDate.Location = new System.Drawing.Point(135, 22);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Size = new System.Drawing.Size(170, 24);
            this.txtToDate.TabIndex = 34;
            this.txtToDate.Mask = "00/00/0000";
            this.txtToDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtToDate_Validating);
            // 
            // txtFromDate
            // 
            this.txtFromDate.Location = new System.Drawing.Point(135, 52);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Size = new System.Drawing.Size(170, 24);
            this.txtFromDate.TabIndex = 35;
            this.txtFromDate.Mask = "00/00/0000";
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(10, 25);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(115, 20);
            this.lblToDate.Text = "To Date :";
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(10, 55);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(115, 20);
            this.lblFromDate.Text = "From Date :";
            // 
            // zalverioLabel10
            // 
            this.zalverioLabel10.Location = new System.Drawing.Point(10, 231);
            this.zalverioLabel10.Name = "zalverioLabel10";
            this.zalverioLabel10.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel10.Text = "Ex Add1 :";
            // 
            // txtExAdd1
            // 
            this.txtExAdd1.Location = new System.Drawing.Point(135, 228);
            this.txtExAdd1.Name = "txtExAdd1";
            this.txtExAdd1.Size = new System.Drawing.Size(170, 24);
            this.txtExAdd1.TabIndex = 36;
            // 
            // zalverioLabel4
            // 
            this.zalverioLabel4.Location = new System.Drawing.Point(340, 231);
            this.zalverioLabel4.Name = "zalverioLabel4";
            this.zalverioLabel4.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel4.Text = "Ex Father Name :";
            // 
            // txtExFatherName
            // 
            this.txtExFatherName.Location = new System.Drawing.Point(465, 228);
            this.txtExFatherName.Name = "txtExFatherName";
            this.txtExFatherName.Size = new System.Drawing.Size(170, 24);
            this.txtExFatherName.TabIndex = 37;
            // 
            // zalverioLabel8
            // 
            this.zalverioLabel8.Location = new System.Drawing.Point(670, 231);
            this.zalverioLabel8.Name = "zalverioLabel8";
            this.zalverioLabel8.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel8.Text = "Ex Name :";
            // 
            // txtExName
            // 
            this.txtExName.Location = new System.Drawing.Point(795, 228);
            this.txtExName.Name = "txtExName";
            this.txtExName.Size = new System.Drawing.Size(170, 24);
            this.txtExName.TabIndex = 38;
            // 
            // zalverioLabel9
            // 
            this.zalverioLabel9.Location = new System.Drawing.Point(10, 261);
            this.zalverioLabel9.Name = "zalverioLabel9";
            this.zalverioLabel9.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel9.Text = "Ex Add2 :";
            // 
            // txtExAdd2
            // 
            this.txtExAdd2.Location = new System.Drawing.Point(135, 258);
            this.txtExAdd2.Name = "txtExAdd2";
            this.txtExAdd2.Size = new System.Drawing.Size(170, 24);
            this.txtExAdd2.TabIndex = 39;
            // 
            // zalverioLabel12
            // 
            this.zalverioLabel12.Location = new System.Drawing.Point(340, 261);
            this.zalverioLabel12.Name = "zalverioLabel12";
            this.zalverioLabel12.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel12.Text = "Ex State :";
            // 
            // txtExState
            // 
            this.txtExState.Location = new System.Drawing.Point(465, 258);
            this.txtExState.Name = "txtExState";
            this.txtExState.Size = new System.Drawing.Size(170, 24);
            this.txtExState.TabIndex = 40;
            // 
            // txtExCountry
            // 
            this.txtExCountry.Location = new System.Drawing.Point(795, 258);
            this.txtExCountry.Name = "txtExCountry";
            this.txtExCountry.Size = new System.Drawing.Size(170, 24);
            this.txtExCountry.TabIndex = 41;
            // 
            // zalverioLabel13
            // 
            this.zalverioLabel13.Location = new System.Drawing.Point(670, 261);
            this.zalverioLabel13.Name = "zalverioLabel13";
            this.zalverioLabel13.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel13.Text = "Ex Country :";
            // 
            // zalverioLabel15
            // 
            this.zalverioLabel15.Location = new System.Drawing.Point(10, 291);
            this.zalverioLabel15.Name = "zalverioLabel15";
            this.zalverioLabel15.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel15.Text = "Ex File Date :";
            // 
            // txtExFileDate
            // 
            this.txtExFileDate.Location = new System.Drawing.Point(135, 288);
            this.txtExFileDate.Name = "txtExFileDate";
            this.txtExFileDate.Size = new System.Drawing.Size(170, 24);
            this.txtExFileDate.TabIndex = 42;
            this.txtExFileDate.Mask = "00/00/0000";
            // 
            // txtExFileNo
            // 
            this.txtExFileNo.Location = new System.Drawing.Point(465, 288);
            this.txtExFileNo.Name = "txtExFileNo";
            this.txtExFileNo.Size = new System.Drawing.Size(170, 24);
            this.txtExFileNo.TabIndex = 43;
            // 
            // zalverioLabel14
            // 
            this.zalverioLabel14.Location = new System.Drawing.Point(340, 291);
            this.zalverioLabel14.Name = "zalverioLabel14";
            this.zalverioLabel14.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel14.Text = "Ex File No :";
            // 
            // zalverioLabel16
            // 
            this.zalverioLabel16.Location = new System.Drawing.Point(670, 291);
            this.zalverioLabel16.Name = "zalverioLabel16";
            this.zalverioLabel16.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel16.Text = "Ex IECDate :";
            // 
            // txtExIECDate
            // 
            this.txtExIECDate.Location = new System.Drawing.Point(795, 288);
            this.txtExIECDate.Name = "txtExIECDate";
            this.txtExIECDate.Size = new System.Drawing.Size(170, 24);
            this.txtExIECDate.TabIndex = 44;
            this.txtExIECDate.Mask = "00/00/0000";
            // 
            // txtExIECNo
            // 
            this.txtExIECNo.Location = new System.Drawing.Point(135, 318);
            this.txtExIECNo.Name = "txtExIECNo";
            this.txtExIECNo.Size = new System.Drawing.Size(170, 24);
            this.txtExIECNo.TabIndex = 45;
            // 
            // zalverioLabel17
            // 
            this.zalverioLabel17.Location = new System.Drawing.Point(10, 321);
            this.zalverioLabel17.Name = "zalverioLabel17";
            this.zalverioLabel17.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel17.Text = "Ex IECNo :";
            // 
            // txtExIssAuth
            // 
            this.txtExIssAuth.Location = new System.Drawing.Point(465, 318);
            this.txtExIssAuth.Name = "txtExIssAuth";
            this.txtExIssAuth.Size = new System.Drawing.Size(170, 24);
            this.txtExIssAuth.TabIndex = 46;
            // 
            // zalverioLabel18
            // 
            this.zalverioLabel18.Location = new System.Drawing.Point(340, 321);
            this.zalverioLabel18.Name = "zalverioLabel18";
            this.zalverioLabel18.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel18.Text = "Ex Iss Auth :";
            // 
            // zalverioLabel19
            // 
            this.zalverioLabel19.Location = new System.Drawing.Point(670, 321);
            this.zalverioLabel19.Name = "zalverioLabel19";
            this.zalverioLabel19.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel19.Text = "Ex Est Date :";
            // 
            // txtExEstDate
            // 
            this.txtExEstDate.Location = new System.Drawing.Point(795, 318);
            this.txtExEstDate.Name = "txtExEstDate";
            this.txtExEstDate.Size = new System.Drawing.Size(170, 24);
            this.txtExEstDate.TabIndex = 47;
            this.txtExEstDate.Mask = "00/00/0000";
            // 
            // zalverioLabel20
            // 
            this.zalverioLabel20.Location = new System.Drawing.Point(10, 351);
            this.zalverioLabel20.Name = "zalverioLabel20";
            this.zalverioLabel20.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel20.Text = "Ex RCMCDate :";
            // 
            // txtExRCMCDate
            // 
            this.txtExRCMCDate.Location = new System.Drawing.Point(135, 348);
            this.txtExRCMCDate.Name = "txtExRCMCDate";
            this.txtExRCMCDate.Size = new System.Drawing.Size(170, 24);
            this.txtExRCMCDate.TabIndex = 48;
            this.txtExRCMCDate.Mask = "00/00/0000";
            // 
            // txtExRCMCNo
            // 
            this.txtExRCMCNo.Location = new System.Drawing.Point(465, 348);
            this.txtExRCMCNo.Name = "txtExRCMCNo";
            this.txtExRCMCNo.Size = new System.Drawing.Size(170, 24);
            this.txtExRCMCNo.TabIndex = 49;
            // 
            // zalverioLabel21
            // 
            this.zalverioLabel21.Location = new System.Drawing.Point(340, 351);
            this.zalverioLabel21.Name = "zalverioLabel21";
            this.zalverioLabel21.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel21.Text = "Ex RCMCNo :";
            // 
            // zalverioLabel22
            // 
            this.zalverioLabel22.Location = new System.Drawing.Point(670, 351);
            this.zalverioLabel22.Name = "zalverioLabel22";
            this.zalverioLabel22.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel22.Text = "Ex Valid Up To :";
            // 
            // txtExValidUpTo
            // 
            this.txtExValidUpTo.Location = new System.Drawing.Point(795, 348);
            this.txtExValidUpTo.Name = "txtExValidUpTo";
            this.txtExValidUpTo.Size = new System.Drawing.Size(170, 24);
            this.txtExValidUpTo.TabIndex = 50;
            this.txtExValidUpTo.Mask = "00/00/0000";
            // 
            // txtExBanker
            // 
            this.txtExBanker.Location = new System.Drawing.Point(135, 378);
            this.txtExBanker.Name = "txtExBanker";
            this.txtExBanker.Size = new System.Drawing.Size(170, 24);
            this.txtExBanker.TabIndex = 51;
            // 
            // zalverioLabel23
            // 
            this.zalverioLabel23.Location = new System.Drawing.Point(10, 381);
            this.zalverioLabel23.Name = "zalverioLabel23";
            this.zalverioLabel23.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel23.Text = "Ex Banker :";
            // 
            // txtExBankAcNo
            // 
            this.txtExBankAcNo.Location = new System.Drawing.Point(465, 378);
            this.txtExBankAcNo.Name = "txtExBankAcNo";
            this.txtExBankAcNo.Size = new System.Drawing.Size(170, 24);
            this.txtExBankAcNo.TabIndex = 52;
            // 
            // zalverioLabel24
            // 
            this.zalverioLabel24.Location = new System.Drawing.Point(340, 381);
            this.zalverioLabel24.Name = "zalverioLabel24";
            this.zalverioLabel24.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel24.Text = "Ex Bank Ac No :";
            // 
            // txtExBankAdd1
            // 
            this.txtExBankAdd1.Location = new System.Drawing.Point(795, 378);
            this.txtExBankAdd1.Name = "txtExBankAdd1";
            this.txtExBankAdd1.Size = new System.Drawing.Size(170, 24);
            this.txtExBankAdd1.TabIndex = 53;
            this.txtExBankAdd1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExBankAdd1_KeyDown);
            // 
            // zalverioLabel25
            // 
            this.zalverioLabel25.Location = new System.Drawing.Point(670, 381);
            this.zalverioLabel25.Name = "zalverioLabel25";
            this.zalverioLabel25.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel25.Text = "Ex Bank Add1 :";
            // 
            // txtExBankAcType
            // 
            this.txtExBankAcType.Location = new System.Drawing.Point(135, 408);
            this.txtExBankAcType.Name = "txtExBankAcType";
            this.txtExBankAcType.Size = new System.Drawing.Size(170, 24);
            this.txtExBankAcType.TabIndex = 54;
            // 
            // zalverioLabel26
            // 
            this.zalverioLabel26.Location = new System.Drawing.Point(10, 411);
            this.zalverioLabel26.Name = "zalverioLabel26";
            this.zalverioLabel26.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel26.Text = "Ex Bank Ac Type :";
            // 
            // txtCompSymbol
            // 
            this.txtCompSymbol.Location = new System.Drawing.Point(465, 408);
            this.txtCompSymbol.Name = "txtCompSymbol";
            this.txtCompSymbol.Size = new System.Drawing.Size(170, 24);
            this.txtCompSymbol.TabIndex = 55;
            // 
            // zalverioLabel27
            // 
            this.zalverioLabel27.Location = new System.Drawing.Point(340, 411);
            this.zalverioLabel27.Name = "zalverioLabel27";
            this.zalverioLabel27.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel27.Text = "Comp Symbol :";
            // 
            // txtIsProdCompany
            // 
            this.txtIsProdCompany.Location = new System.Drawing.Point(795, 408);
            this.txtIsProdCompany.Name = "txtIsProdCompany";
            this.txtIsProdCompany.Size = new System.Drawing.Size(170, 24);
            this.txtIsProdCompany.TabIndex = 56;
            this.txtIsProdCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIsProdCompany_KeyDown);
            this.txtIsProdCompany.Validating += new System.ComponentModel.CancelEventHandler(this.txtIsProdCompany_Validating);
            // 
            // zalverioLabel28
            // 
            this.zalverioLabel28.Location = new System.Drawing.Point(670, 411);
            this.zalverioLabel28.Name = "zalverioLabel28";
            this.zalverioLabel28.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel28.Text = "Is Prod Company :";
            // 
            // txtIsSisterConcern
            // 
            this.txtIsSisterConcern.Location = new System.Drawing.Point(135, 438);
            this.txtIsSisterConcern.Name = "txtIsSisterConcern";
            this.txtIsSisterConcern.Size = new System.Drawing.Size(170, 24);
            this.txtIsSisterConcern.TabIndex = 57;
            // 
            // zalverioLabel29
            // 
            this.zalverioLabel29.Location = new System.Drawing.Point(10, 441);
            this.zalverioLabel29.Name = "zalverioLabel29";
            this.zalverioLabel29.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel29.Text = "Is Sister Concern :";
            // 
            // txtCompCaption
            // 
            this.txtCompCaption.Location = new System.Drawing.Point(465, 438);
            this.txtCompCaption.Name = "txtCompCaption";
            this.txtCompCaption.Size = new System.Drawing.Size(170, 24);
            this.txtCompCaption.TabIndex = 58;
            // 
            // zalverioLabel30
            // 
            this.zalverioLabel30.Location = new System.Drawing.Point(340, 441);
            this.zalverioLabel30.Name = "zalverioLabel30";
            this.zalverioLabel30.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel30.Text = "Comp Caption :";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(795, 438);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(170, 24);
            this.txtRemarks.TabIndex = 59;
            // 
            // zalverioLabel31
            // 
            this.zalverioLabel31.Location = new System.Drawing.Point(670, 441);
            this.zalverioLabel31.Name = "zalverioLabel31";
            this.zalverioLabel31.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel31.Text = "Remarks :";
            // 
            // txtSMSSenderId
            // 
            this.txtSMSSenderId.Location = new System.Drawing.Point(135, 468);
            this.txtSMSSenderId.Name = "txtSMSSenderId";
            this.txtSMSSenderId.Size = new System.Drawing.Size(170, 24);
            this.txtSMSSenderId.TabIndex = 60;
            // 
            // zalverioLabel34
            // 
            this.zalverioLabel34.Location = new System.Drawing.Point(10, 471);
            this.zalverioLabel34.Name = "zalverioLabel34";
            this.zalverioLabel34.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel34.Text = "SMSSender Id :";
            // 
            // txtSMSPassword
            // 
            this.txtSMSPassword.Location = new System.Drawing.Point(465, 468);
            this.txtSMSPassword.Name = "txtSMSPassword";
            this.txtSMSPassword.Size = new System.Drawing.Size(170, 24);
            this.txtSMSPassword.TabIndex = 61;
            // 
            // zalverioLabel33
            // 
            this.zalverioLabel33.Location = new System.Drawing.Point(340, 471);
            this.zalverioLabel33.Name = "zalverioLabel33";
            this.zalverioLabel33.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel33.Text = "SMSPassword :";
            // 
            // txtSMSUserId
            // 
            this.txtSMSUserId.Location = new System.Drawing.Point(795, 468);
            this.txtSMSUserId.Name = "txtSMSUserId";
            this.txtSMSUserId.Size = new System.Drawing.Size(170, 24);
            this.txtSMSUserId.TabIndex = 62;
            // 
            // zalverioLabel32
            // 
            this.zalverioLabel32.Location = new System.Drawing.Point(670, 471);
            this.zalverioLabel32.Name = "zalverioLabel32";
            this.zalverioLabel32.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel32.Text = "SMSUser Id :";
            // 
            // txtPAN
            // 
            this.txtPAN.Location = new System.Drawing.Point(135, 498);
            this.txtPAN.Name = "txtPAN";
            this.txtPAN.Size = new System.Drawing.Size(170, 24);
            this.txtPAN.TabIndex = 63;
            // 
            // zalverioLabel35
            // 
            this.zalverioLabel35.Location = new System.Drawing.Point(10, 501);
            this.zalverioLabel35.Name = "zalverioLabel35";
            this.zalverioLabel35.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel35.Text = "PAN :";
            // 
            // txtBankIFSC
            // 
            this.txtBankIFSC.Location = new System.Drawing.Point(465, 498);
            this.txtBankIFSC.Name = "txtBankIFSC";
            this.txtBankIFSC.Size = new System.Drawing.Size(170, 24);
            this.txtBankIFSC.TabIndex = 64;
            // 
            // zalverioLabel38
            // 
            this.zalverioLabel38.Location = new System.Drawing.Point(340, 501);
            this.zalverioLabel38.Name = "zalverioLabel38";
            this.zalverioLabel38.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel38.Text = "Bank IFSC :";
            // 
            // txtBankAcNo
            // 
            this.txtBankAcNo.Location = new System.Drawing.Point(795, 498);
            this.txtBankAcNo.Name = "txtBankAcNo";
            this.txtBankAcNo.Size = new System.Drawing.Size(170, 24);
            this.txtBankAcNo.TabIndex = 65;
            // 
            // zalverioLabel37
            // 
            this.zalverioLabel37.Location = new System.Drawing.Point(670, 501);
            this.zalverioLabel37.Name = "zalverioLabel37";
            this.zalverioLabel37.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel37.Text = "Bank Ac No :";
            // 
            // txtBankName
            // 
            this.txtBankName.Location = new System.Drawing.Point(135, 528);
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(170, 24);
            this.txtBankName.TabIndex = 66;
            // 
            // zalverioLabel36
            // 
            this.zalverioLabel36.Location = new System.Drawing.Point(10, 531);
            this.zalverioLabel36.Name = "zalverioLabel36";
            this.zalverioLabel36.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel36.Text = "Bank Name :";
            // 
            // txtAuthBy
            // 
            this.txtAuthBy.Location = new System.Drawing.Point(465, 528);
            this.txtAuthBy.Name = "txtAuthBy";
            this.txtAuthBy.Size = new System.Drawing.Size(170, 24);
            this.txtAuthBy.TabIndex = 67;
            // 
            // zalverioLabel39
            // 
            this.zalverioLabel39.Location = new System.Drawing.Point(340, 531);
            this.zalverioLabel39.Name = "zalverioLabel39";
            this.zalverioLabel39.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel39.Text = "Auth By :";
            // 
            // zalverioLabel40
            // 
            this.zalverioLabel40.Location = new System.Drawing.Point(670, 531);
            this.zalverioLabel40.Name = "zalverioLabel40";
            this.zalverioLabel40.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel40.Text = "Comp Group :";
            // 
            // cboCompGroup
            // 
            this.cboCompGroup.Location = new System.Drawing.Point(795, 528);
            this.cboCompGroup.Name = "cboCompGroup";
            this.cboCompGroup.Size = new System.Drawing.Size(170, 24);
            this.cboCompGroup.TabIndex = 68;
            // 
            // zalverioLabel42
            // 
            this.zalverioLabel42.Location = new System.Drawing.Point(10, 561);
            this.zalverioLabel42.Name = "zalverioLabel42";
            this.zalverioLabel42.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel42.Text = "Firm Type :";
            // 
            // cboFirmType
            // 
            this.cboFirmType.Location = new System.Drawing.Point(135, 558);
            this.cboFirmType.Name = "cboFirmType";
            this.cboFirmType.Size = new System.Drawing.Size(170, 24);
            this.cboFirmType.TabIndex = 69;
            // 
            // txtPropName
            // 
            this.txtPropName.Location = new System.Drawing.Point(465, 558);
            this.txtPropName.Name = "txtPropName";
            this.txtPropName.Size = new System.Drawing.Size(170, 24);
            this.txtPropName.TabIndex = 70;
            this.txtPropName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPropName_KeyDown);
            this.txtPropName.Validating += new System.ComponentModel.CancelEventHandler(this.txtPropName_Validating);
            // 
            // zalverioLabel41
            // 
            this.zalverioLabel41.Location = new System.Drawing.Point(340, 561);
            this.zalverioLabel41.Name = "zalverioLabel41";
            this.zalverioLabel41.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel41.Text = "Prop Name :";
            // 
            // txtIsOrdCompany
            // 
            this.txtIsOrdCompany.Location = new System.Drawing.Point(795, 558);
            this.txtIsOrdCompany.Name = "txtIsOrdCompany";
            this.txtIsOrdCompany.Size = new System.Drawing.Size(170, 24);
            this.txtIsOrdCompany.TabIndex = 71;
            this.txtIsOrdCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIsOrdCompany_KeyDown);
            this.txtIsOrdCompany.Validating += new System.ComponentModel.CancelEventHandler(this.txtIsOrdCompany_Validating);
            // 
            // zalverioLabel43
            // 
            this.zalverioLabel43.Location = new System.Drawing.Point(670, 561);
            this.zalverioLabel43.Name = "zalverioLabel43";
            this.zalverioLabel43.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel43.Text = "Is Ord Company :";
            // 
            // txtBankBranch
            // 
            this.txtBankBranch.Location = new System.Drawing.Point(135, 588);
            this.txtBankBranch.Name = "txtBankBranch";
            this.txtBankBranch.Size = new System.Drawing.Size(170, 24);
            this.txtBankBranch.TabIndex = 72;
            // 
            // zalverioLabel44
            // 
            this.zalverioLabel44.Location = new System.Drawing.Point(10, 591);
            this.zalverioLabel44.Name = "zalverioLabel44";
            this.zalverioLabel44.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel44.Text = "Bank Branch :";
            // 
            // txtAdharNo
            // 
            this.txtAdharNo.Location = new System.Drawing.Point(465, 588);
            this.txtAdharNo.Name = "txtAdharNo";
            this.txtAdharNo.Size = new System.Drawing.Size(170, 24);
            this.txtAdharNo.TabIndex = 73;
            // 
            // zalverioLabel45
            // 
            this.zalverioLabel45.Location = new System.Drawing.Point(340, 591);
            this.zalverioLabel45.Name = "zalverioLabel45";
            this.zalverioLabel45.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel45.Text = "Adhar No :";
            // 
            // txtRowHeight
            // 
            this.txtRowHeight.Location = new System.Drawing.Point(135, 156);
            this.txtRowHeight.Name = "txtRowHeight";
            this.txtRowHeight.Size = new System.Drawing.Size(170, 24);
            this.txtRowHeight.TabIndex = 74;
            this.txtRowHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRowHeight_KeyDown);
            // 
            // zalverioLabel48
            // 
            this.zalverioLabel48.Location = new System.Drawing.Point(10, 159);
            this.zalverioLabel48.Name = "zalverioLabel48";
            this.zalverioLabel48.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel48.Text = "Row Height :";
            // 
            // txtFontSize
            // 
            this.txtFontSize.Location = new System.Drawing.Point(465, 156);
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Size = new System.Drawing.Size(170, 24);
            this.txtFontSize.TabIndex = 75;
            // 
            // zalverioLabel47
            // 
            this.zalverioLabel47.Location = new System.Drawing.Point(340, 159);
            this.zalverioLabel47.Name = "zalverioLabel47";
            this.zalverioLabel47.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel47.Text = "Font Size :";
            // 
            // zalverioLabel46
            // 
            this.zalverioLabel46.Location = new System.Drawing.Point(670, 159);
            this.zalverioLabel46.Name = "zalverioLabel46";
            this.zalverioLabel46.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel46.Text = "Font Name :";
            // 
            // cboFontName
            // 
            this.cboFontName.Location = new System.Drawing.Point(795, 156);
            this.cboFontName.Name = "cboFontName";
            this.cboFontName.Size = new System.Drawing.Size(170, 24);
            this.cboFontName.TabIndex = 76;
            // 
            // txtCIN
            // 
            this.txtCIN.Location = new System.Drawing.Point(135, 186);
            this.txtCIN.Name = "txtCIN";
            this.txtCIN.Size = new System.Drawing.Size(170, 24);
            this.txtCIN.TabIndex = 77;
            // 
            // zalverioLabel49
            // 
            this.zalverioLabel49.Location = new System.Drawing.Point(10, 189);
            this.zalverioLabel49.Name = "zalverioLabel49";
            this.zalverioLabel49.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel49.Text = "CIN :";
            // 
            // txtESIPerc
            // 
            this.txtESIPerc.Location = new System.Drawing.Point(465, 186);
            this.txtESIPerc.Name = "txtESIPerc";
            this.txtESIPerc.Size = new System.Drawing.Size(170, 24);
            this.txtESIPerc.TabIndex = 78;
            // 
            // zalverioLabel50
            // 
            this.zalverioLabel50.Location = new System.Drawing.Point(340, 189);
            this.zalverioLabel50.Name = "zalverioLabel50";
            this.zalverioLabel50.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel50.Text = "ESIPerc :";
            // 
            // txtPFPerc
            // 
            this.txtPFPerc.Location = new System.Drawing.Point(795, 186);
            this.txtPFPerc.Name = "txtPFPerc";
            this.txtPFPerc.Size = new System.Drawing.Size(170, 24);
            this.txtPFPerc.TabIndex = 79;
            this.txtPFPerc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPFPerc_KeyDown);
            // 
            // zalverioLabel51
            // 
            this.zalverioLabel51.Location = new System.Drawing.Point(670, 189);
            this.zalverioLabel51.Name = "zalverioLabel51";
            this.zalverioLabel51.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel51.Text = "PFPerc :";
            // 
            // txtNewGstDate
            // 
            this.txtNewGstDate.Location = new System.Drawing.Point(135, 216);
            this.txtNewGstDate.Name = "txtNewGstDate";
            this.txtNewGstDate.Size = new System.Drawing.Size(170, 24);
            this.txtNewGstDate.TabIndex = 80;
            this.txtNewGstDate.Mask = "00/00/0000";
            // 
            // txtNewGstNo
            // 
            this.txtNewGstNo.Location = new System.Drawing.Point(465, 216);
            this.txtNewGstNo.Name = "txtNewGstNo";
            this.txtNewGstNo.Size = new System.Drawing.Size(170, 24);
            this.txtNewGstNo.TabIndex = 81;
            // 
            // zalverioLabel52
            // 
            this.zalverioLabel52.Location = new System.Drawing.Point(10, 219);
            this.zalverioLabel52.Name = "zalverioLabel52";
            this.zalverioLabel52.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel52.Text = "New Gst Date :";
            // 
            // zalverioLabel53
            // 
            this.zalverioLabel53.Location = new System.Drawing.Point(340, 219);
            this.zalverioLabel53.Name = "zalverioLabel53";
            this.zalverioLabel53.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel53.Text = "New Gst No :";
            // 
            // cboToStateId
            // 
            this.cboToStateId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboToStateId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboToStateId.Location = new System.Drawing.Point(795, 216);
            this.cboToStateId.Name = "cboToStateId";
            this.cboToStateId.Size = new System.Drawing.Size(170, 24);
            this.cboToStateId.TabIndex = 82;
            // 
            // txtEWBPassword
            // 
            this.txtEWBPassword.Location = new System.Drawing.Point(135, 246);
            this.txtEWBPassword.Name = "txtEWBPassword";
            this.txtEWBPassword.Size = new System.Drawing.Size(170, 24);
            this.txtEWBPassword.TabIndex = 83;
            // 
            // zalverioLabel55
            // 
            this.zalverioLabel55.Location = new System.Drawing.Point(670, 219);
            this.zalverioLabel55.Name = "zalverioLabel55";
            this.zalverioLabel55.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel55.Text = "To State :";
            // 
            // txtEWBUserId
            // 
            this.txtEWBUserId.Location = new System.Drawing.Point(465, 246);
            this.txtEWBUserId.Name = "txtEWBUserId";
            this.txtEWBUserId.Size = new System.Drawing.Size(170, 24);
            this.txtEWBUserId.TabIndex = 84;
            // 
            // zalverioLabel54
            // 
            this.zalverioLabel54.Location = new System.Drawing.Point(340, 249);
            this.zalverioLabel54.Name = "zalverioLabel54";
            this.zalverioLabel54.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel54.Text = "EWBUser Id :";
            // 
            // btnRemoveStamp
            // 
            this.btnRemoveStamp.Location = new System.Drawing.Point(170, 20);
            this.btnRemoveStamp.Name = "btnRemoveStamp";
            this.btnRemoveStamp.Size = new System.Drawing.Size(75, 28);
            this.btnRemoveStamp.TabIndex = 85;
            this.btnRemoveStamp.Text = "Remove";
            this.btnRemoveStamp.Click += new System.EventHandler(this.btnRemoveStamp_Click);
            // 
            // btnSelectStamp
            // 
            this.btnSelectStamp.Location = new System.Drawing.Point(170, 54);
            this.btnSelectStamp.Name = "btnSelectStamp";
            this.btnSelectStamp.Size = new System.Drawing.Size(75, 28);
            this.btnSelectStamp.TabIndex = 86;
            this.btnSelectStamp.Text = "Select";
            this.btnSelectStamp.Click += new System.EventHandler(this.btnSelectStamp_Click);
            // 
            // picCompStamp
            // 
            this.picCompStamp.Location = new System.Drawing.Point(10, 20);
            this.picCompStamp.Name = "picCompStamp";
            this.picCompStamp.Size = new System.Drawing.Size(150, 110);
            this.picCompStamp.TabIndex = 87;
            this.picCompStamp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // cboSMSServiceProvider
            // 
            this.cboSMSServiceProvider.Location = new System.Drawing.Point(795, 246);
            this.cboSMSServiceProvider.Name = "cboSMSServiceProvider";
            this.cboSMSServiceProvider.Size = new System.Drawing.Size(170, 24);
            this.cboSMSServiceProvider.TabIndex = 88;
            // 
            // lblserviceprovider
            // 
            this.lblserviceprovider.Location = new System.Drawing.Point(670, 399);
            this.lblserviceprovider.Name = "lblserviceprovider";
            this.lblserviceprovider.Size = new System.Drawing.Size(115, 20);
            this.lblserviceprovider.Text = "serviceprovider :";
            // 
            // cboIsWhatsAppLicense
            // 
            this.cboIsWhatsAppLicense.Location = new System.Drawing.Point(135, 276);
            this.cboIsWhatsAppLicense.Name = "cboIsWhatsAppLicense";
            this.cboIsWhatsAppLicense.Size = new System.Drawing.Size(170, 24);
            this.cboIsWhatsAppLicense.TabIndex = 89;
            // 
            // zalverioLabel56
            // 
            this.zalverioLabel56.Location = new System.Drawing.Point(10, 279);
            this.zalverioLabel56.Name = "zalverioLabel56";
            this.zalverioLabel56.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel56.Text = "Is Whats App License :";
            // 
            // txtSMSEntryId
            // 
            this.txtSMSEntryId.Location = new System.Drawing.Point(465, 276);
            this.txtSMSEntryId.Name = "txtSMSEntryId";
            this.txtSMSEntryId.Size = new System.Drawing.Size(170, 24);
            this.txtSMSEntryId.TabIndex = 90;
            // 
            // zalverioLabel57
            // 
            this.zalverioLabel57.Location = new System.Drawing.Point(340, 279);
            this.zalverioLabel57.Name = "zalverioLabel57";
            this.zalverioLabel57.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel57.Text = "SMSEntry Id :";
            // 
            // txtSMSMessageText3
            // 
            this.txtSMSMessageText3.Location = new System.Drawing.Point(795, 276);
            this.txtSMSMessageText3.Name = "txtSMSMessageText3";
            this.txtSMSMessageText3.Size = new System.Drawing.Size(170, 24);
            this.txtSMSMessageText3.TabIndex = 91;
            // 
            // zalverioLabel62
            // 
            this.zalverioLabel62.Location = new System.Drawing.Point(670, 279);
            this.zalverioLabel62.Name = "zalverioLabel62";
            this.zalverioLabel62.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel62.Text = "SMSMessage Text3 :";
            // 
            // txtSMSTemplateId3
            // 
            this.txtSMSTemplateId3.Location = new System.Drawing.Point(135, 306);
            this.txtSMSTemplateId3.Name = "txtSMSTemplateId3";
            this.txtSMSTemplateId3.Size = new System.Drawing.Size(170, 24);
            this.txtSMSTemplateId3.TabIndex = 92;
            // 
            // zalverioLabel63
            // 
            this.zalverioLabel63.Location = new System.Drawing.Point(10, 309);
            this.zalverioLabel63.Name = "zalverioLabel63";
            this.zalverioLabel63.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel63.Text = "SMSTemplate Id3 :";
            // 
            // txtSMSMessageText2
            // 
            this.txtSMSMessageText2.Location = new System.Drawing.Point(465, 306);
            this.txtSMSMessageText2.Name = "txtSMSMessageText2";
            this.txtSMSMessageText2.Size = new System.Drawing.Size(170, 24);
            this.txtSMSMessageText2.TabIndex = 93;
            // 
            // zalverioLabel60
            // 
            this.zalverioLabel60.Location = new System.Drawing.Point(340, 309);
            this.zalverioLabel60.Name = "zalverioLabel60";
            this.zalverioLabel60.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel60.Text = "SMSMessage Text2 :";
            // 
            // txtSMSTemplateId2
            // 
            this.txtSMSTemplateId2.Location = new System.Drawing.Point(795, 306);
            this.txtSMSTemplateId2.Name = "txtSMSTemplateId2";
            this.txtSMSTemplateId2.Size = new System.Drawing.Size(170, 24);
            this.txtSMSTemplateId2.TabIndex = 94;
            // 
            // zalverioLabel61
            // 
            this.zalverioLabel61.Location = new System.Drawing.Point(670, 309);
            this.zalverioLabel61.Name = "zalverioLabel61";
            this.zalverioLabel61.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel61.Text = "SMSTemplate Id2 :";
            // 
            // txtSMSMessageText1
            // 
            this.txtSMSMessageText1.Location = new System.Drawing.Point(135, 336);
            this.txtSMSMessageText1.Name = "txtSMSMessageText1";
            this.txtSMSMessageText1.Size = new System.Drawing.Size(170, 24);
            this.txtSMSMessageText1.TabIndex = 95;
            // 
            // zalverioLabel59
            // 
            this.zalverioLabel59.Location = new System.Drawing.Point(10, 339);
            this.zalverioLabel59.Name = "zalverioLabel59";
            this.zalverioLabel59.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel59.Text = "SMSMessage Text1 :";
            // 
            // txtSMSTemplateId1
            // 
            this.txtSMSTemplateId1.Location = new System.Drawing.Point(465, 336);
            this.txtSMSTemplateId1.Name = "txtSMSTemplateId1";
            this.txtSMSTemplateId1.Size = new System.Drawing.Size(170, 24);
            this.txtSMSTemplateId1.TabIndex = 96;
            // 
            // zalverioLabel58
            // 
            this.zalverioLabel58.Location = new System.Drawing.Point(340, 339);
            this.zalverioLabel58.Name = "zalverioLabel58";
            this.zalverioLabel58.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel58.Text = "SMSTemplate Id1 :";
            // 
            // zalverioLabel64
            // 
            this.zalverioLabel64.Location = new System.Drawing.Point(670, 339);
            this.zalverioLabel64.Name = "zalverioLabel64";
            this.zalverioLabel64.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel64.Text = "Server IP :";
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(795, 336);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(170, 24);
            this.txtServerIP.TabIndex = 97;
            // 
            // zalverioLabel65
            // 
            this.zalverioLabel65.Location = new System.Drawing.Point(10, 429);
            this.zalverioLabel65.Name = "zalverioLabel65";
            this.zalverioLabel65.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel65.Text = "";
            // 
            // zalverioLabel67
            // 
            this.zalverioLabel67.Location = new System.Drawing.Point(340, 429);
            this.zalverioLabel67.Name = "zalverioLabel67";
            this.zalverioLabel67.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel67.Text = "";
            // 
            // zalverioLabel66
            // 
            this.zalverioLabel66.Location = new System.Drawing.Point(10, 369);
            this.zalverioLabel66.Name = "zalverioLabel66";
            this.zalverioLabel66.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel66.Text = "Digi Sign Licence Key :";
            // 
            // txtDigiSignLicenceKey
            // 
            this.txtDigiSignLicenceKey.Location = new System.Drawing.Point(135, 366);
            this.txtDigiSignLicenceKey.Name = "txtDigiSignLicenceKey";
            this.txtDigiSignLicenceKey.Size = new System.Drawing.Size(170, 24);
            this.txtDigiSignLicenceKey.TabIndex = 98;
            // 
            // zalverioLabel68
            // 
            this.zalverioLabel68.Location = new System.Drawing.Point(340, 369);
            this.zalverioLabel68.Name = "zalverioLabel68";
            this.zalverioLabel68.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel68.Text = "Digi Sign PDFPwd :";
            // 
            // txtDigiSignPDFPwd
            // 
            this.txtDigiSignPDFPwd.Location = new System.Drawing.Point(465, 366);
            this.txtDigiSignPDFPwd.Name = "txtDigiSignPDFPwd";
            this.txtDigiSignPDFPwd.Size = new System.Drawing.Size(170, 24);
            this.txtDigiSignPDFPwd.TabIndex = 99;
            // 
            // zalverioLabel71
            // 
            this.zalverioLabel71.Location = new System.Drawing.Point(670, 369);
            this.zalverioLabel71.Name = "zalverioLabel71";
            this.zalverioLabel71.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel71.Text = "Digi Sign Dongle Pwd :";
            // 
            // txtDigiSignDonglePwd
            // 
            this.txtDigiSignDonglePwd.Location = new System.Drawing.Point(795, 366);
            this.txtDigiSignDonglePwd.Name = "txtDigiSignDonglePwd";
            this.txtDigiSignDonglePwd.Size = new System.Drawing.Size(170, 24);
            this.txtDigiSignDonglePwd.TabIndex = 100;
            // 
            // zalverioLabel72
            // 
            this.zalverioLabel72.Location = new System.Drawing.Point(10, 399);
            this.zalverioLabel72.Name = "zalverioLabel72";
            this.zalverioLabel72.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel72.Text = "Digi Sign Locataion :";
            // 
            // txtDigiSignLocataion
            // 
            this.txtDigiSignLocataion.Location = new System.Drawing.Point(135, 396);
            this.txtDigiSignLocataion.Name = "txtDigiSignLocataion";
            this.txtDigiSignLocataion.Size = new System.Drawing.Size(170, 24);
            this.txtDigiSignLocataion.TabIndex = 101;
            // 
            // zalverioLabel69
            // 
            this.zalverioLabel69.Location = new System.Drawing.Point(340, 399);
            this.zalverioLabel69.Name = "zalverioLabel69";
            this.zalverioLabel69.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel69.Text = "Digi Sign User Id :";
            // 
            // txtDigiSignUserId
            // 
            this.txtDigiSignUserId.Location = new System.Drawing.Point(465, 396);
            this.txtDigiSignUserId.Name = "txtDigiSignUserId";
            this.txtDigiSignUserId.Size = new System.Drawing.Size(170, 24);
            this.txtDigiSignUserId.TabIndex = 102;
            // 
            // zalverioLabel70
            // 
            this.zalverioLabel70.Location = new System.Drawing.Point(670, 429);
            this.zalverioLabel70.Name = "zalverioLabel70";
            this.zalverioLabel70.Size = new System.Drawing.Size(115, 20);
            this.zalverioLabel70.Text = "";
            // 
            // dialogCompLogo
            // 
            this.dialogCompLogo.FileName = "";
            // 
            // bindings of the company's fields
            // 
            ScreenBinding.Bind(this.txtPassword, "Text", this.bindingSource, "Password");
            ScreenBinding.Bind(this.txtPTaxDate, "Text", this.bindingSource, "PTaxDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtSrvTaxDate, "Text", this.bindingSource, "SrvTaxDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtCstDate, "Text", this.bindingSource, "CstDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtGstDate, "Text", this.bindingSource, "GstDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtTdsRate, "Text", this.bindingSource, "TdsRate");
            ScreenBinding.Bind(this.txtTan, "Text", this.bindingSource, "Tan");
            ScreenBinding.Bind(this.txtPTaxNo, "Text", this.bindingSource, "PTaxNo");
            ScreenBinding.Bind(this.txtSrvTaxNo, "Text", this.bindingSource, "SrvTaxNo");
            ScreenBinding.Bind(this.txtCstNo, "Text", this.bindingSource, "CstNo");
            ScreenBinding.Bind(this.txtGstNo, "Text", this.bindingSource, "GstNo");
            ScreenBinding.Bind(this.picCompLogo, "Image", this.bindingSource, "CompLogo");
            ScreenBinding.Bind(this.txtMobileNo, "Text", this.bindingSource, "MobileNo");
            ScreenBinding.Bind(this.txtWebSite, "Text", this.bindingSource, "WebSite");
            ScreenBinding.Bind(this.txtEmailId, "Text", this.bindingSource, "EmailId");
            ScreenBinding.Bind(this.txtPhoneNo, "Text", this.bindingSource, "PhoneNo");
            ScreenBinding.Bind(this.txtFaxNo, "Text", this.bindingSource, "FaxNo");
            ScreenBinding.Bind(this.txtPinCode, "Text", this.bindingSource, "PinCode");
            ScreenBinding.Bind(this.cboCityId, "SelectedValue", this.bindingSource, "CityId");
            ScreenBinding.Bind(this.cboStateId, "SelectedValue", this.bindingSource, "StateId");
            ScreenBinding.Bind(this.cboCountryId, "SelectedValue", this.bindingSource, "CountryId");
            ScreenBinding.Bind(this.txtAddress3, "Text", this.bindingSource, "Address3");
            ScreenBinding.Bind(this.txtAddress2, "Text", this.bindingSource, "Address2");
            ScreenBinding.Bind(this.txtAddress1, "Text", this.bindingSource, "Address1");
            ScreenBinding.Bind(this.cboCurrId, "SelectedValue", this.bindingSource, "CurrId");
            ScreenBinding.Bind(this.txtCompName, "Text", this.bindingSource, "CompName");
            ScreenBinding.Bind(this.txtToDate, "Text", this.bindingSource, "ToDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtFromDate, "Text", this.bindingSource, "FromDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtExAdd1, "Text", this.bindingSource, "ExAdd1");
            ScreenBinding.Bind(this.txtExFatherName, "Text", this.bindingSource, "ExFatherName");
            ScreenBinding.Bind(this.txtExName, "Text", this.bindingSource, "ExName");
            ScreenBinding.Bind(this.txtExAdd2, "Text", this.bindingSource, "ExAdd2");
            ScreenBinding.Bind(this.txtExState, "Text", this.bindingSource, "ExState");
            ScreenBinding.Bind(this.txtExCountry, "Text", this.bindingSource, "ExCountry");
            ScreenBinding.Bind(this.txtExFileDate, "Text", this.bindingSource, "ExFileDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtExFileNo, "Text", this.bindingSource, "ExFileNo");
            ScreenBinding.Bind(this.txtExIECDate, "Text", this.bindingSource, "ExIECDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtExIECNo, "Text", this.bindingSource, "ExIECNo");
            ScreenBinding.Bind(this.txtExIssAuth, "Text", this.bindingSource, "ExIssAuth");
            ScreenBinding.Bind(this.txtExEstDate, "Text", this.bindingSource, "ExEstDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtExRCMCDate, "Text", this.bindingSource, "ExRCMCDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtExRCMCNo, "Text", this.bindingSource, "ExRCMCNo");
            ScreenBinding.Bind(this.txtExValidUpTo, "Text", this.bindingSource, "ExValidUpTo", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtExBanker, "Text", this.bindingSource, "ExBanker");
            ScreenBinding.Bind(this.txtExBankAcNo, "Text", this.bindingSource, "ExBankAcNo");
            ScreenBinding.Bind(this.txtExBankAdd1, "Text", this.bindingSource, "ExBankAdd1");
            ScreenBinding.Bind(this.txtExBankAcType, "Text", this.bindingSource, "ExBankAcType");
            ScreenBinding.Bind(this.txtCompSymbol, "Text", this.bindingSource, "CompSymbol");
            ScreenBinding.Bind(this.txtIsProdCompany, "Text", this.bindingSource, "IsProdCompany");
            ScreenBinding.Bind(this.txtIsSisterConcern, "Text", this.bindingSource, "IsSisterConcern");
            ScreenBinding.Bind(this.txtCompCaption, "Text", this.bindingSource, "CompCaption");
            ScreenBinding.Bind(this.txtRemarks, "Text", this.bindingSource, "Remarks");
            ScreenBinding.Bind(this.txtSMSSenderId, "Text", this.bindingSource, "SMSSenderId");
            ScreenBinding.Bind(this.txtSMSPassword, "Text", this.bindingSource, "SMSPassword");
            ScreenBinding.Bind(this.txtSMSUserId, "Text", this.bindingSource, "SMSUserId");
            ScreenBinding.Bind(this.txtPAN, "Text", this.bindingSource, "PAN");
            ScreenBinding.Bind(this.txtBankIFSC, "Text", this.bindingSource, "BankIFSC");
            ScreenBinding.Bind(this.txtBankAcNo, "Text", this.bindingSource, "BankAcNo");
            ScreenBinding.Bind(this.txtBankName, "Text", this.bindingSource, "BankName");
            ScreenBinding.Bind(this.txtAuthBy, "Text", this.bindingSource, "AuthBy");
            ScreenBinding.Bind(this.cboCompGroup, "Text", this.bindingSource, "CompGroup");
            ScreenBinding.Bind(this.cboFirmType, "Text", this.bindingSource, "FirmType");
            ScreenBinding.Bind(this.txtPropName, "Text", this.bindingSource, "PropName");
            ScreenBinding.Bind(this.txtIsOrdCompany, "Text", this.bindingSource, "IsOrdCompany");
            ScreenBinding.Bind(this.txtBankBranch, "Text", this.bindingSource, "BankBranch");
            ScreenBinding.Bind(this.txtAdharNo, "Text", this.bindingSource, "AdharNo");
            ScreenBinding.Bind(this.txtRowHeight, "Text", this.bindingSource, "RowHeight");
            ScreenBinding.Bind(this.txtFontSize, "Text", this.bindingSource, "FontSize");
            ScreenBinding.Bind(this.cboFontName, "Text", this.bindingSource, "FontName");
            ScreenBinding.Bind(this.txtCIN, "Text", this.bindingSource, "CIN");
            ScreenBinding.Bind(this.txtESIPerc, "Text", this.bindingSource, "ESIPerc");
            ScreenBinding.Bind(this.txtPFPerc, "Text", this.bindingSource, "PFPerc");
            ScreenBinding.Bind(this.txtNewGstDate, "Text", this.bindingSource, "NewGstDate", "dd/MM/yyyy");
            ScreenBinding.Bind(this.txtNewGstNo, "Text", this.bindingSource, "NewGstNo");
            ScreenBinding.Bind(this.cboToStateId, "SelectedValue", this.bindingSource, "ToStateId");
            ScreenBinding.Bind(this.txtEWBPassword, "Text", this.bindingSource, "EWBPassword");
            ScreenBinding.Bind(this.txtEWBUserId, "Text", this.bindingSource, "EWBUserId");
            ScreenBinding.Bind(this.cboSMSServiceProvider, "Text", this.bindingSource, "SMSServiceProvider");
            ScreenBinding.Bind(this.cboIsWhatsAppLicense, "Text", this.bindingSource, "IsWhatsAppLicense");
            ScreenBinding.Bind(this.txtSMSEntryId, "Text", this.bindingSource, "SMSEntryId");
            ScreenBinding.Bind(this.txtSMSMessageText3, "Text", this.bindingSource, "SMSMessageText3");
            ScreenBinding.Bind(this.txtSMSTemplateId3, "Text", this.bindingSource, "SMSTemplateId3");
            ScreenBinding.Bind(this.txtSMSMessageText2, "Text", this.bindingSource, "SMSMessageText2");
            ScreenBinding.Bind(this.txtSMSTemplateId2, "Text", this.bindingSource, "SMSTemplateId2");
            ScreenBinding.Bind(this.txtSMSMessageText1, "Text", this.bindingSource, "SMSMessageText1");
            ScreenBinding.Bind(this.txtSMSTemplateId1, "Text", this.bindingSource, "SMSTemplateId1");
            ScreenBinding.Bind(this.txtServerIP, "Text", this.bindingSource, "ServerIP");
            ScreenBinding.Bind(this.txtDigiSignLicenceKey, "Text", this.bindingSource, "DigiSignLicenceKey");
            ScreenBinding.Bind(this.txtDigiSignPDFPwd, "Text", this.bindingSource, "DigiSignPDFPwd");
            ScreenBinding.Bind(this.txtDigiSignDonglePwd, "Text", this.bindingSource, "DigiSignDonglePwd");
            ScreenBinding.Bind(this.txtDigiSignLocataion, "Text", this.bindingSource, "DigiSignLocataion");
            ScreenBinding.Bind(this.txtDigiSignUserId, "Text", this.bindingSource, "DigiSignUserId");
            // 
            // frmCompMst
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.tabControl1);
            this.EntityName = "CompMst";
            this.Name = "frmCompMst";
            this.Text = "Company Master";
            this.InsertBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_InsertBefore_Click);
            this.InsertAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_InsertAfter_Click);
            this.InsertAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_ShowNewCompany);
            this.EditAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_EditAfter_Click);
            this.DeleteBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_DeleteBefore_Click);
            this.DeleteAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_DeleteAfter_Click);
            this.SaveBefore_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_SaveBefore_Click);
            this.SaveAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_SaveAfter_Click);
            this.CancelAfter_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_CancelAfter_Click);
            this.Print_Click += new Liabrary.frmNavigation.eventDelegate(this.frmCompMst_Print_Click);
            this.OnLoadNav += new Liabrary.frmNavigation.LoadDelegate(this.frmCompMst_FillMasters);
            this.OnLoadNav += new Liabrary.frmNavigation.LoadDelegate(this.frmCompMst_OnLoadNav);
            this.Load += new System.EventHandler(this.frmCompMst_Load);
            this.Shown += new System.EventHandler(this.frmCompMst_Shown);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.grpboxTax.ResumeLayout(false);
            this.grpboxTax.PerformLayout();
            this.zalverioGroupBox4.ResumeLayout(false);
            this.zalverioGroupBox4.PerformLayout();
            this.grbContactDtl.ResumeLayout(false);
            this.grbContactDtl.PerformLayout();
            this.grbCompDtl.ResumeLayout(false);
            this.grbCompDtl.PerformLayout();
            this.grbYearDtl.ResumeLayout(false);
            this.grbYearDtl.PerformLayout();
            this.zalverioGroupBox1.ResumeLayout(false);
            this.zalverioGroupBox1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
