/*
 * Maintains the company master record, one row of CompMst in the common database, through a form
 * bound to a single CompMst object. On load the form fetches the record for the logged-in company
 * through CompMstService and binds it to the navigator's binding source. Saving a new company also
 * creates that company's own SQL Server database, named from its first-year date and id. The save
 * can seed default users and schedule rows, and the steps end by exiting the application. Deleting
 * drops that database, unlinks the previous and next year companies, removes the master row and
 * exits. Both paths rely on the global database names in GlobalVars.
 */
using Liabrary.Models;
using Liabrary.Models.CompMst;
using Liabrary.Models.Services;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace Liabrary
{
    public partial class frmCompMst : frmNavigation
    {
        //Property to set searchid   
        protected int nSearchId { get; set; }

        //Service layer instance
        protected CompMstService CompmstService = new CompMstService();

        //DataTables
        protected DataTable TblCompMst = new DataTable();

        //Object of model with properties
        protected CompMst Compmst = new CompMst();

        /// <summary>
        /// Set in SaveBefore when the record has no CompId yet; SaveAfter reads it to choose
        /// between creating the company database and only rewriting DbName.
        /// </summary>
        bool lCreateDatabase;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One file dialog is shared by the logo and stamp buttons, and each button resets its
        /// filter before showing it.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog dialogCompLogo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private ZalverioGroupBox grpboxTax;
        private ZalverioLabel zalverioLabel3;
        private ZalverioTextBox txtPassword;
        private ZalverioMaskTextBox txtPTaxDate;
        private ZalverioMaskTextBox txtSrvTaxDate;
        private ZalverioMaskTextBox txtCstDate;
        private ZalverioMaskTextBox txtGstDate;
        private ZalverioLabel zalverioLabel11;
        private ZalverioTextBox txtTdsRate;
        private ZalverioTextBox txtTan;
        private ZalverioLabel zalverioLabel7;
        private ZalverioTextBox txtPTaxNo;
        private ZalverioTextBox txtSrvTaxNo;
        private ZalverioLabel zalverioLabel1;
        private ZalverioLabel zalverioLabel2;
        private ZalverioTextBox txtCstNo;
        private ZalverioTextBox txtGstNo;
        private ZalverioLabel zalverioLabel6;
        private ZalverioLabel zalverioLabel5;
        private ZalverioGroupBox zalverioGroupBox4;
        private ZalverioButton btnRemoveLogo;
        private ZalverioButton btnSelectLogo;
        private ZalverioPictureBox picCompLogo;
        private ZalverioGroupBox grbContactDtl;
        private ZalverioTextBox txtMobileNo;
        private ZalverioLabel lblMobileNo;
        private ZalverioTextBox txtWebSite;
        private ZalverioLabel lblWebSite;
        private ZalverioTextBox txtEmailId;
        private ZalverioLabel lblEmailId;
        private ZalverioTextBox txtPhoneNo;
        private ZalverioLabel lblPhoneNo;
        private ZalverioTextBox txtFaxNo;
        private ZalverioLabel lblFaxNo;
        private ZalverioTextBox txtPinCode;
        private ZalverioLabel lblPinCode;
        private ZalverioLabel lblCity;
        private ZalverioCombo cboCityId;
        private ZalverioLabel lblState;
        private ZalverioCombo cboStateId;
        private ZalverioLabel lblCountry;
        private ZalverioCombo cboCountryId;
        private ZalverioTextBox txtAddress3;
        private ZalverioLabel lblAddress3;
        private ZalverioTextBox txtAddress2;
        private ZalverioLabel lblAddress2;
        private ZalverioTextBox txtAddress1;
        private ZalverioLabel lblAddress1;
        private ZalverioGroupBox grbCompDtl;
        private ZalverioLabel lblCurr;
        private ZalverioCombo cboCurrId;
        private ZalverioTextBox txtCompName;
        private ZalverioLabel lblCompName;
        private ZalverioGroupBox grbYearDtl;
        private ZalverioMaskTextBox txtToDate;
        private ZalverioMaskTextBox txtFromDate;
        private ZalverioLabel lblToDate;
        private ZalverioLabel lblFromDate;
        private ZalverioLabel zalverioLabel10;
        private ZalverioTextBox txtExAdd1;
        private ZalverioLabel zalverioLabel4;
        private ZalverioTextBox txtExFatherName;
        private ZalverioLabel zalverioLabel8;
        private ZalverioTextBox txtExName;
        private ZalverioLabel zalverioLabel9;
        private ZalverioTextBox txtExAdd2;
        private ZalverioLabel zalverioLabel12;
        private ZalverioTextBox txtExState;
        private ZalverioTextBox txtExCountry;
        private ZalverioLabel zalverioLabel13;
        private ZalverioLabel zalverioLabel15;
        private ZalverioMaskTextBox txtExFileDate;
        private ZalverioTextBox txtExFileNo;
        private ZalverioLabel zalverioLabel14;
        private ZalverioLabel zalverioLabel16;
        private ZalverioMaskTextBox txtExIECDate;
        private ZalverioTextBox txtExIECNo;
        private ZalverioLabel zalverioLabel17;
        private ZalverioTextBox txtExIssAuth;
        private ZalverioLabel zalverioLabel18;
        private ZalverioLabel zalverioLabel19;
        private ZalverioMaskTextBox txtExEstDate;
        private ZalverioLabel zalverioLabel20;
        private ZalverioMaskTextBox txtExRCMCDate;
        private ZalverioTextBox txtExRCMCNo;
        private ZalverioLabel zalverioLabel21;
        private ZalverioLabel zalverioLabel22;
        private ZalverioMaskTextBox txtExValidUpTo;
        private ZalverioTextBox txtExBanker;
        private ZalverioLabel zalverioLabel23;
        private ZalverioTextBox txtExBankAcNo;
        private ZalverioLabel zalverioLabel24;
        private ZalverioTextBox txtExBankAdd1;
        private ZalverioLabel zalverioLabel25;
        private ZalverioTextBox txtExBankAcType;
        private ZalverioLabel zalverioLabel26;
        private ZalverioTextBox txtCompSymbol;
        private ZalverioLabel zalverioLabel27;
        private ZalverioTextBox txtIsProdCompany;
        private ZalverioLabel zalverioLabel28;
        private ZalverioTextBox txtIsSisterConcern;
        private ZalverioLabel zalverioLabel29;
        private ZalverioTextBox txtCompCaption;
        private ZalverioLabel zalverioLabel30;
        private ZalverioTextBox txtRemarks;
        private ZalverioLabel zalverioLabel31;
        private ZalverioTextBox txtSMSSenderId;
        private ZalverioLabel zalverioLabel34;
        private ZalverioTextBox txtSMSPassword;
        private ZalverioLabel zalverioLabel33;
        private ZalverioTextBox txtSMSUserId;
        private ZalverioLabel zalverioLabel32;
        private ZalverioTextBox txtPAN;
        private ZalverioLabel zalverioLabel35;
        private ZalverioTextBox txtBankIFSC;
        private ZalverioLabel zalverioLabel38;
        private ZalverioTextBox txtBankAcNo;
        private ZalverioLabel zalverioLabel37;
        private ZalverioTextBox txtBankName;
        private ZalverioLabel zalverioLabel36;
        private ZalverioTextBox txtAuthBy;
        private ZalverioLabel zalverioLabel39;
        private ZalverioLabel zalverioLabel40;
        private ZalverioCombo cboCompGroup;
        private ZalverioLabel zalverioLabel42;
        private ZalverioCombo cboFirmType;
        private ZalverioTextBox txtPropName;
        private ZalverioLabel zalverioLabel41;
        private ZalverioTextBox txtIsOrdCompany;
        private ZalverioLabel zalverioLabel43;
        private ZalverioTextBox txtBankBranch;
        private ZalverioLabel zalverioLabel44;
        private ZalverioTextBox txtAdharNo;
        private ZalverioLabel zalverioLabel45;
        private System.Windows.Forms.TabPage tabPage3;
        private ZalverioTextBox txtRowHeight;
        private ZalverioLabel zalverioLabel48;
        private ZalverioTextBox txtFontSize;
        private ZalverioLabel zalverioLabel47;
        private ZalverioLabel zalverioLabel46;
        private ZalverioCombo cboFontName;
        private ZalverioTextBox txtCIN;
        private ZalverioLabel zalverioLabel49;
        private ZalverioTextBox txtESIPerc;
        private ZalverioLabel zalverioLabel50;
        private ZalverioTextBox txtPFPerc;
        private ZalverioLabel zalverioLabel51;
        private ZalverioMaskTextBox txtNewGstDate;
        private ZalverioTextBox txtNewGstNo;
        private ZalverioLabel zalverioLabel52;
        private ZalverioLabel zalverioLabel53;
        private ZalverioCombo cboToStateId;
        private ZalverioTextBox txtEWBPassword;
        private ZalverioLabel zalverioLabel55;
        private ZalverioTextBox txtEWBUserId;
        private ZalverioLabel zalverioLabel54;
        private ZalverioGroupBox zalverioGroupBox1;
        private ZalverioButton btnRemoveStamp;
        private ZalverioButton btnSelectStamp;
        private ZalverioPictureBox picCompStamp;
        private ZalverioMultiCombo cboSMSServiceProvider;
        private ZalverioLabel lblserviceprovider;
        private ZalverioMultiCombo cboIsWhatsAppLicense;
        private ZalverioLabel zalverioLabel56;
        private ZalverioTextBox txtSMSEntryId;
        private ZalverioLabel zalverioLabel57;
        private ZalverioTextBox txtSMSMessageText3;
        private ZalverioLabel zalverioLabel62;
        private ZalverioTextBox txtSMSTemplateId3;
        private ZalverioLabel zalverioLabel63;
        private ZalverioTextBox txtSMSMessageText2;
        private ZalverioLabel zalverioLabel60;
        private ZalverioTextBox txtSMSTemplateId2;
        private ZalverioLabel zalverioLabel61;
        private ZalverioTextBox txtSMSMessageText1;
        private ZalverioLabel zalverioLabel59;
        private ZalverioTextBox txtSMSTemplateId1;
        private ZalverioLabel zalverioLabel58;
        private ZalverioLabel zalverioLabel64;
        private ZalverioTextBox txtServerIP;
        private ZalverioLabel zalverioLabel65;
        private ZalverioLabel zalverioLabel67;
        private ZalverioLabel zalverioLabel66;
        private ZalverioTextBox txtDigiSignLicenceKey;
        private ZalverioLabel zalverioLabel68;
        private ZalverioTextBox txtDigiSignPDFPwd;
        private ZalverioLabel zalverioLabel71;
        private ZalverioTextBox txtDigiSignDonglePwd;
        private ZalverioLabel zalverioLabel72;
        private ZalverioTextBox txtDigiSignLocataion;
        private ZalverioLabel zalverioLabel69;
        private ZalverioTextBox txtDigiSignUserId;
        private ZalverioLabel zalverioLabel70;

        public frmCompMst()
        {
            // The inherited flag is set before InitializeComponent builds and wires the controls.
            lEntityCore = true;
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the navigator form loads: it prepares the inherited control array, hooks F8 on
        /// the navigator, and shows the logged-in company by passing GlobalVars.gnCompId to
        /// FilterCompMst.
        /// </summary>
        private async void frmCompMst_OnLoadNav(System.EventArgs e)
        {
            FillControlCenterArray();
            
            bindingNavigator.KeyDown += bindingNavigator_KeyDown;

            nSearchId = GlobalVars.gnCompId.ToInt32();

            await FilterCompMst();
        }


        #region Generate Excel
        /// <summary>
        /// On F8, after a Yes answer (No is the default button), builds a new Excel report with one
        /// cell per column of the print table. The text is the column name between # marks, e.g.
        /// column CompName gives #CompName#, placed at i = 1, 2, 3 … in column order, and the
        /// report is then opened.
        /// </summary>
        private void bindingNavigator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                if (MessageBox.Show(this, "Generate new excel file ?", "Alert Message!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DataTable tbl;
                    tbl = GetPrintTable(0, 0, "");

                    ExcelReport eReport;
                    eReport = new ExcelReport(false, "", 1);

                    int nCnt = tbl.Rows.Count;
                    int i = 1;
                    
                    foreach (DataColumn dc in tbl.Columns)
                    {
                        String cString;
                        cString = "#" + dc.ColumnName + "#";

                        eReport.addData(i, 1, cString, null, enumAlign.Left, "White", "Black", false, false, 10, "Arial New", false, false, "", false);

                        i++;
                    }

                    eReport.Open();
                }
            }
        }
        #endregion Generate Excel

        /// <summary>
        /// Chooses which record to bind. A search id of 0 takes the CompId of the last row of
        /// TblCompMst, if it has any rows. A positive id is loaded through CompmstService.Details.
        /// A null result or an id below 1 gives a fresh CompMst, so the -1 set by InsertAfter
        /// always binds an empty record.
        /// </summary>
        protected async Task FilterCompMst()
        {
            if (nSearchId == 0)
            {
                int _count = TblCompMst.Rows.Count - 1;
                if (_count > -1)
                {
                    nSearchId = TblCompMst.Rows[_count]["CompId"].ToInt32();
                }
            }

            if (nSearchId > 0)
            {

                Compmst = await CompmstService.Details(nSearchId);
            }

            if (Compmst == null || nSearchId < 1)
            {
                Compmst = new CompMst();
            }

            // Position is reset before the new data source is attached, and the navigator is
            // rebound so its buttons follow the new source.
            bindingSource.Position = -1;
            bindingSource.DataSource = Compmst;

            bindingNavigator.BindingSource = bindingSource;
        }

        private void frmCompMst_Load(object sender, EventArgs e)
        {
            DataTable tbl = new DataTable();
            // Lists each distinct company group once, with a null group shown as an empty string,
            // so the combo offers existing groups for the user to pick.
            string stSql = "Select isnull(CompGroup,'') CompGroup " +
                            "    From " + GlobalVars.gComDatabase +".dbo.CompMst "+
                            "Group By isnull(CompGroup,'')";
            BaseClass.FillTable(tbl,stSql);

            cboCompGroup.DataSource = tbl;
            cboCompGroup.DisplayMember = "CompGroup";
            cboCompGroup.ValueMember = "CompGroup";

            cboCompGroup.DataSource = tbl;


            // Fills the font combo with the family name of every font installed on this machine;
            // InsertAfter later selects Consolas from this list.
            InstalledFontCollection installedFontCollection = new InstalledFontCollection();

            // Get the array of FontFamily objects.
            FontFamily[] fontFamilies = installedFontCollection.Families;

            System.Collections.Generic.List<string> fonts = new System.Collections.Generic.List<string>();

            foreach (FontFamily family in fontFamilies)
            {
                cboFontName.Items.Add(family.Name);
            }
        }

        public void Context()
        {
        }

        private void frmCompMst_InsertBefore_Click(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation (No is the default) and cancels the delete on No. Otherwise it
        /// looks up the company's DbName and drops that database. Only if the drop succeeds does it
        /// clear links from other years and delete the master row. When the master row is found,
        /// Cancel is set and the application exits whether the drop succeeded or not; when no row
        /// is found, nothing else happens.
        /// </summary>
        private void frmCompMst_DeleteBefore_Click(object sender, CancelEventArgs e)
        {
            #region Confirm Delete
            if (MessageBox.Show(this, "Are you Sure to Delete Company. ?\nThis will Delete All the data of company. \n Please backup your database before deleting company.", "Delete Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // User clicked YES
            }
            else
            {
                // User clicked NO 
                e.Cancel = true;
                return;
            }
            #endregion Confirm Delete

            using (DataTable tblMax = new DataTable())
            {
                String stSql;
                
                // Reads the id and database name from the master table rather than trusting the
                // bound object, so a company with no master row is not dropped.
                stSql = "select isnull(CompId,0) CompId,isnull(DbName,'') DbName "+
                        "    from "+ GlobalVars.gComDatabase +".dbo.CompMst "+
                        "Where isnull(CompId,0) = " + (bindingSource.Current as CompMst).CompId.ToInt32();
                BaseClass.FillTable(tblMax, stSql);

                if (tblMax.Rows.Count > 0)
                {
                    int nCompId = tblMax.Rows[0]["CompId"].ToInt32();

                    string cPreNextCompSQL;



                    String cDatabase = tblMax.Rows[0]["DbName"].Tostring().Trim();

                    #region Delete Database

                    String cSql;

                    // Single-user mode with ROLLBACK IMMEDIATE ends other sessions on the company
                    // database so that DROP DATABASE is not blocked by open connections.
                    cSql = @"
                        ALTER DATABASE " + cDatabase + @" SET SINGLE_USER WITH ROLLBACK IMMEDIATE;
                        DROP DATABASE [" + cDatabase + "]";

                    if (BaseClass.ExecuteSQL(cSql))
                    {
                        // Links from other years are cleared once the database is dropped, so no
                        // company is left with a NextYrCompId or PrevYrCompId that points at the
                        // deleted id.
                        cPreNextCompSQL = "Update " + GlobalVars.gComDatabase + ".dbo.CompMst set NextYrCompId = null,NextYrDbName = null Where NextYrCompId = " + nCompId.ToString();
                        BaseClass.ExecuteSQL(cPreNextCompSQL);

                        cPreNextCompSQL = "Update " + GlobalVars.gComDatabase + ".dbo.CompMst set PrevYrCompId = null,PrevYrDbName = null Where PrevYrCompId = " + nCompId.ToString();
                        BaseClass.ExecuteSQL(cPreNextCompSQL);

                        stSql = "Delete from " + GlobalVars.gComDatabase + ".dbo.CompMst Where isnull(CompId,0) = " + nCompId.ToString();
                        BaseClass.ExecuteSQL(stSql);
                    }
                    #endregion Delete Database

                    // The handler has already done the deletion itself, so it cancels the event
                    // before the application is shut down.
                    e.Cancel = true;

                    Form _form = FindForm().MdiParent;

                    // The MDI parent's Tag is set to Y before Application.Exit; the parent may
                    // read it while closing.
                    if (_form != null)
                        _form.Tag = "Y";

                    System.Windows.Forms.Application.Exit();
                }

            }

        }

        /// <summary>
        /// Runs before the save. A record without a CompId marks this save as a new company, an
        /// empty sister-concern field defaults to N, and a missing ToStateId is copied from StateId
        /// when StateId is set.
        /// </summary>
        private void frmCompMst_SaveBefore_Click(object sender, CancelEventArgs e)
        {
            if (Compmst.CompId.ToInt32() == 0)
            {
                lCreateDatabase = true;
            }

            if (txtIsSisterConcern.Text.Tostring().Trim() == "")
            {
                (bindingSource.Current as CompMst).IsSisterConcern = "N";
            }

            if ((bindingSource.Current as CompMst).ToStateId.ToInt32() == 0 && (bindingSource.Current as CompMst).StateId.ToInt32() > 0)
            {
                (bindingSource.Current as CompMst).ToStateId = (bindingSource.Current as CompMst).StateId.ToInt32();
            }
        }

        /// <summary>
        /// Stamps the creating or modifying user by mode (1 is add, 2 is edit) and writes the
        /// record through the service. For a new company it then creates and prepares its database.
        /// For an existing one it rewrites DbName. It then seeds default users and schedule rows if
        /// needed, refreshes the group list and finally exits the process in add or edit mode.
        /// </summary>
        private void frmCompMst_SaveAfter_Click(object sender, CancelEventArgs e)
        {

            if (Compmst != null && nAddEditMode == 1)
            {
                Compmst.CrtBy = GlobalVars.gnUserID;
            }
            else if (Compmst != null && nAddEditMode == 2)
            {
                Compmst.MdfBy = GlobalVars.gnUserID;
            }

            
            if (Compmst.CompId != 0)
            {
                //Update 
                CompmstService.Edit(Compmst);

            }
            else
            {
                //insert 
                CompmstService.Create(Compmst);
                // After Create, the id is taken from the object that was sent to the service.
                nSearchId = Compmst.CompId.ToInt32();
            }
            
            if (lCreateDatabase)
            {
                // Derives the folder of the common database file by cutting off the text after the
                // last backslash. For example, C:\Db\Main splits into C:, Db and Main, and
                // removing the 4 characters of Main leaves C:\Db\ as cPath.
                char[] charSeparators = new char[] { '\\' };
                string[] result;
                result = GlobalVars.gComDatabaseWithPath.Split(charSeparators, StringSplitOptions.None);
                string cPath = GlobalVars.gComDatabaseWithPath.Substring(0, GlobalVars.gComDatabaseWithPath.Length - System.Linq.Enumerable.Last(result).Length);

                int nCompId = (bindingSource.Current as CompMst).CompId;

                // The id is read back from the bound record; 0 means the insert gave no id, so no
                // database is created and the method stops before any later step.
                if (nCompId == 0)
                {
                    MessageBox.Show("Invalid company data", "Company not created...Please re enter");
                    return;
                }

                // The database name joins the common database name, Yr, the year of the from-date,
                // Id and the company id. For example, Main with a from-date in year 2024 and
                // CompId 7 gives MainYr2024Id7, stored in the file C:\Db\MainYr2024Id7_data.mdf.
                string cDbName = GlobalVars.gComDatabase + "Yr" + txtFromDate.Text.ToDateTime().Year.ToString() + "Id" + nCompId.ToString();
                string cNewDbWithPath = cPath + cDbName;

                // DbName is written to the master row after CREATE DATABASE succeeds.
                string cCrtDbSql = "CREATE DATABASE " + cDbName + " ON (name = '" + cDbName + "_data',  filename = '" + cNewDbWithPath + "_data.mdf') ";
                // If CREATE DATABASE fails the method returns, so DbName is never written for a
                // database that does not exist.
                if (!BaseClass.ExecuteSQL(cCrtDbSql))
                {
                    MessageBox.Show("Company database could not be created", "Company not created...Please re enter");
                    return;
                }

                string cUpdCmpSql = "Update " + GlobalVars.gComDatabase + ".dbo.CompMst set DbName = " + BaseClass.v2c(cDbName, "C") + " where isnull(CompId,0) = " + nCompId.ToString();
                BaseClass.ExecuteSQL(cUpdCmpSql);
                string cAlterDbSql;
                cAlterDbSql = "Alter database " + cDbName + " SET COMPATIBILITY_LEVEL = 110";

                BaseClass.ExecuteSQL(cAlterDbSql);
                
                // The new database becomes the current one before frmUpdateTables runs, and the
                // schedule copy further down also targets GlobalVars.gCurDatabase.
                GlobalVars.gCurDatabase = cDbName;
                GlobalVars.gCurDatabaseWithPath = cNewDbWithPath;

                frmUpdateTables frm = new frmUpdateTables("C");
                frm.ShowDialog();

                using (DataTable tbl = new DataTable())
                {
                    string cSql = "Select isnull(UserRepXmlId,0) UserRepXmlId " +
                                    "    from " + GlobalVars.gComDatabase + ".dbo.UserRepXml";
                    BaseClass.FillTable(tbl, cSql);

                    // Report settings are imported only when the common UserRepXml table has no
                    // rows, so existing settings are not imported again.
                    if (tbl.Rows.Count == 0)
                    {
                        BaseClass.RepImportRepSettings(true);
                    }
                }

                // Close does not leave the method; the user, schedule and group steps below still
                // run.
                this.Close();

            }
            else //   no need creating database ..just update
            {
                // Even without a new database, DbName is rebuilt from the current from-date year
                // and id. EditAfter disables the from-date field, so in edit mode the year part
                // keeps the value loaded with the record.
                int nCompId = (bindingSource.Current as CompMst).CompId;

                string cDbName = GlobalVars.gComDatabase + "Yr" + txtFromDate.Text.ToDateTime().Year.ToString() + "Id" + nCompId.ToString();

                string cUpdSql = "Update " + GlobalVars.gComDatabase + ".dbo.CompMst set DbName = " + BaseClass.v2c(cDbName, "C") + " where isnull(CompId,0) = " + nCompId.ToString();
                BaseClass.ExecuteSQL(cUpdSql);
            }


            // GetMaxNo less one is taken as the number of existing users; when it is 0, two admin
            // accounts are inserted.
            int nMaxUsers = BaseClass.GetMaxNo("UserMst", "UserId", GlobalVars.gComDatabase) - 1;
            if (nMaxUsers == 0)
            {
                // Each account gets a random password of its own (StrongAdmin's is set later
                // through frmSetSpPwd).
                byte[] aPwd = new byte[18];
                // Eighteen random bytes are split into two 9-byte halves, one per account. Nine
                // bytes encode to exactly 12 Base64 characters with no padding, and the values go
                // in as SQL parameters rather than as text in the statement.
                using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create()) { rng.GetBytes(aPwd); }
                string cSql = "Insert Into " + GlobalVars.gComDatabase + ".dbo.UserMst (UserName,UserPwd,IsAdmin) Values('Admin',@AdminPwd,1),('StrongAdmin',@StrongPwd,1)";
                BaseClass.ExecuteNonQuery(cSql, new System.Data.SqlClient.SqlParameter("@AdminPwd", Convert.ToBase64String(aPwd, 0, 9)), new System.Data.SqlClient.SqlParameter("@StrongPwd", Convert.ToBase64String(aPwd, 9, 9)));

                nMaxUsers = BaseClass.GetMaxNo("UserMst", "UserId", GlobalVars.gComDatabase) - 1;
            }

            string cScheduleSql;
            cScheduleSql = "Select Top 1 isnull(ScheduleMst.ScheduleId,0) ScheduleId from " + GlobalVars.gCurDatabase + ".dbo.ScheduleMst";
            int nScheduleCnt;
            // The query reads the first ScheduleId in the current company database; a result of 0
            // means no usable schedule rows, so all schedule rows are copied from the common
            // database's ScheduleMst.
            nScheduleCnt = Extension.ToInt32(BaseClass.ExecScalar(cScheduleSql));
            if (nScheduleCnt == 0)
            {
                cScheduleSql = "Insert into " + GlobalVars.gCurDatabase + ".dbo.ScheduleMst(Type,SchGroup,SchHead,Schedule,SubSchedule) select Type,SchGroup,SchHead,Schedule,SubSchedule from " + GlobalVars.gComDatabase + ".dbo.ScheduleMst";
                BaseClass.ExecuteSQL(cScheduleSql);
            }

            // The handler has already saved the record itself, so it sets Cancel before refreshing
            // the form and closing.
            e.Cancel = true;

            using (DataTable tbl = new DataTable())
            {
                String stSql;
                // The group combo is refilled so that a group typed for this company shows in the
                // list.
                stSql = "Select isnull(CompGroup,'') CompGroup " +
                                "    From " + GlobalVars.gComDatabase + ".dbo.CompMst " +
                                "Group By isnull(CompGroup,'')";
                BaseClass.FillTable(tbl, stSql);

                cboCompGroup.DataSource = tbl;
                cboCompGroup.DisplayMember = "CompGroup";
                cboCompGroup.ValueMember = "CompGroup";

                cboCompGroup.DataSource = tbl;
            }

            // When the global sister-concern flag is Y (after trim and upper-case), the master
            // import dialog opens in its masters-only mode before the form closes.
            if (GlobalVars.gcIsSisterConcern.Tostring().Trim().ToUpper() == "Y")
            {
                frmImportMasters frmIM = new frmImportMasters("Y");//for only masters Import
                frmIM.ShowDialog();
            }
            Close();

            // In both add and edit mode the user is told to restart, and Environment.Exit ends the
            // whole process straight away; other modes just close the form.
            if (nAddEditMode == 1)
            {
                MessageBox.Show("Your Company Successfully Created!", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                System.Environment.Exit(0);
            }
            if (nAddEditMode == 2)
            {
                MessageBox.Show("Any update in Company Master Please Restart Software!", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                System.Environment.Exit(0);
            }
        }

        private void btnSelectLogo_Click(object sender, EventArgs e)
        {
            dialogCompLogo.Filter = "JPEG files (*.jpg)|*.jpg|GIF files (*.gif)|*.gif|BMP files(*.bmp)|*.bmp|All files (*.*)|*.*";
            if (dialogCompLogo.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is loaded into the picture box, and EndEdit commits pending
                // binding edits to the record.
                picCompLogo.Load(dialogCompLogo.FileName);
                bindingSource.EndEdit();
            }
        }

        private void btnRemoveLogo_Click(object sender, EventArgs e)
        {
            // Only the picture box is cleared; no EndEdit is called here, so the change reaches
            // the record only through the picture box's own binding.
            picCompLogo.Image = null;
        }

        private void btnSelectStamp_Click(object sender, EventArgs e)
        {
            dialogCompLogo.Filter = "JPEG files (*.jpg)|*.jpg|GIF files (*.gif)|*.gif|BMP files(*.bmp)|*.bmp|All files (*.*)|*.*";
            if (dialogCompLogo.ShowDialog() == DialogResult.OK)
            {
                // The stamp uses the same dialog and filter as the logo and commits through
                // EndEdit in the same way.
                picCompStamp.Load(dialogCompLogo.FileName);
                bindingSource.EndEdit();
            }
        }

        private void btnRemoveStamp_Click(object sender, EventArgs e)
        {
            picCompStamp.Image = null;
        }

        private void txtWebSite_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Prepares a blank record for a new company. A search id of -1 makes FilterCompMst bind an
        /// empty CompMst, the form is enabled and a set of defaults is filled in, as long as the
        /// Save and Cancel buttons are not checked.
        /// </summary>
        private async void frmCompMst_InsertAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            nSearchId =  -1;
            await FilterCompMst();

            tabControl1.Enabled = true;

            txtCompName.Focus();
            txtIsSisterConcern.Text = "N";
            (bindingSource.Current as CompMst).IsSisterConcern = "N";

            // The first currency in the combo is selected, and its value is copied to the record
            // only when it is a positive id.
            if (cboCurrId.Items.Count > 0)
            {
                cboCurrId.SelectedIndex = 0;

                if (cboCurrId.SelectedValue.ToInt32() > 0)
                {
                    (bindingSource.Current as CompMst).CurrId = cboCurrId.SelectedValue.ToInt32();
                }
            }

            //Set Current date by default Dates
            DateTime _date = DateTime.Now.ToDateTime();
            // The default range is the financial year from 1 April to 31 March. In January to
            // March of year Y the year starts back in Y-1, so the range is 1 April Y-1 to 31 March
            // Y. From April on it is 1 April Y to 31 March Y+1.
            if (_date.Year > 2000)
            {
                int year = _date.Year;
                if (_date.Month == 1 || _date.Month == 2 || _date.Month == 3)
                {
                    year = year - 1;
                }
                int _nextyear = year + 1;

                DateTime FinFd = ("01/04/" + year.Tostring()).ToDateTime();
                DateTime FinTd = ("31/03/" + _nextyear.Tostring()).ToDateTime();
                (bindingSource.Current as CompMst).FromDate = FinFd;
                (bindingSource.Current as CompMst).ToDate = FinTd;
            }
            

            (bindingSource.Current as CompMst).FontName = "Consolas";

            // The combo text is set only when fonts were listed, while the record's FontName is
            // set to Consolas in every case.
            if (cboFontName.Items.Count > 0)
            {
                cboFontName.Text = "Consolas";
            }

            (bindingSource.Current as CompMst).FontSize = 9;
            (bindingSource.Current as CompMst).RowHeight = 22;
        }

        private void cboCityId_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Editing unlocks the tabs but keeps the from-date fixed, because the year of that date is
        /// part of the company's database name.
        /// </summary>
        private void frmCompMst_EditAfter_Click(object sender, CancelEventArgs e)
        {
            tabControl1.Enabled = true;
            txtFromDate.Enabled = false;
        }

        private async void frmCompMst_DeleteAfter_Click(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            // The service delete runs on a worker thread, so the form stays responsive while it
            // finishes.
            await Task.Run(() => { CompmstService.Delete(Compmst.CompId.ToInt32()); } );
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void txtExBankAdd1_KeyDown(object sender, KeyEventArgs e)
        {
        }

       
        private void txtIsProdCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            if (e.KeyCode != Keys.Y || e.KeyCode != Keys.N)
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Allows one production company per from-date, to-date and company group. When another
        /// company with those dates and group already has IsProdCompany = Y, the user is shown its
        /// name, the field is reset to N and validation is cancelled, so focus stays on the field.
        /// </summary>
        private void txtIsProdCompany_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;
            String cComp = ((ZalverioTextBox)sender).Text.Trim().ToUpper();

            if (bindingSource.Current != null && cComp == "Y")
            {
                using (DataTable tbl = new DataTable())
                {
                    String stSql;
                    // The current company is excluded by CompId, so saving a company that already
                    // holds the flag does not find itself.
                    stSql = "Select isnull(CompName,'') CompName from " + GlobalVars.gComDatabase +".dbo.CompMst "+
                            "Where FromDate = " + BaseClass.v2c(txtFromDate.Text.Tostring(), "D") + " " +
                            "   And   ToDate =  " + BaseClass.v2c(txtToDate.Text.Tostring(), "D") + " " +
                            "   And   isnull(CompId,0) <> " + (bindingSource.Current as CompMst).CompId.ToInt32().ToString() + " " +
                            "   And   isnull(CompGroup,'') = " + BaseClass.v2c(cboCompGroup.Text.Tostring().Trim(), "C") + " " +
                            "   And   isnull(IsProdCompany,'') = 'Y'";
                    BaseClass.FillTable(tbl, stSql);

                    if (tbl.Rows.Count > 0)
                    {
                        MessageBox.Show(" Company : " + tbl.Rows[0]["CompName"].Tostring() + "\n Is already Defined as Production company for this account year and Company Group", "Alert Message!");
                        txtIsProdCompany.Text = "N";
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Enter writes the trimmed password straight into the bound record, without waiting for
        /// the binding to update, and moves focus to the Save button.
        /// </summary>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            if (e.KeyCode == Keys.Enter)
            {
                ((CompMst)bindingSource.Current).Password = txtPassword.Text.Tostring().Trim();

                bindingNavigator.Focus();
                bindingNavigator.Items["btnSave"].Select();
            }
        }

        /// <summary>
        /// When the to-date holds a valid date, checks whether another company has the same name,
        /// from-date and to-date. If it does, it warns and moves focus to the name field, but does
        /// not cancel validation, so leaving the field is still allowed.
        /// </summary>
        private void txtToDate_Validating(object sender, CancelEventArgs e)
        {
            if (((ToolStripButton)bindingNavigator.Items["btnSave"]).Checked || ((ToolStripButton)bindingNavigator.Items["btnCancel"]).Checked) return;

            // The check runs whenever the field is validated, including when the user leaves it
            // with the mouse.
            if (sender == txtToDate)
            {
                using (DataTable tbl = new DataTable())
                {
                    int nCompId = (bindingSource.Current as CompMst).CompId.ToInt32();

                    DateTime dtTemp = ((ZalverioMaskTextBox)sender).Text.ToDateTime();

                    if (dtTemp.IsDate())
                    {

                        // The stored dates are converted to date only, so the time part of the
                        // stored values does not affect the match; the current CompId is excluded
                        // so the record does not match itself.
                        string cComp = "Select isnull(CompId,0) CompId from " + GlobalVars.gComDatabase +".dbo.CompMst "+
                                        "Where isnull(CompName,'') = " + BaseClass.v2c(txtCompName.Text.Tostring(), "C") + " " +
                                        "  and convert(date,FromDate,106) = " + BaseClass.v2c(txtFromDate.Text.Tostring(), "D") + " " +
                                        "  and convert(date,ToDate,106) = " + BaseClass.v2c(txtToDate.Text.Tostring(), "D") + " " +
                                        "  and isnull(CompId,0) <> " + nCompId.ToString();

                        BaseClass.FillTable(tbl, cComp);

                        if (tbl.Rows.Count > 0)
                        {
                            MessageBox.Show("This company already Exists", "Strong Alert Box");
                            txtCompName.Focus();
                        }
                    }
                }
            }
        }

        #region Print
        /// <summary>
        /// Returns the name, logo and id of the current company from the master table, or an empty
        /// table when nothing is bound; the F8 handler uses its column names to build the Excel
        /// headers.
        /// </summary>
        private DataTable GetPrintTable(int nFInvNo, int nTInvNo, String cInvChr, String cTaxType = "")
        {
            DataTable tbl = new DataTable();
            if (bindingSource.Current == null) return tbl;
            
            string stSql = "Select CompMst.CompName,CompLogo,isnull(CompMst.CompId,0) CompId "+
                            "  From " + GlobalVars.gComDatabase +".dbo.CompMst "+
                            "  where isnull(CompMst.CompId,0) = " + (bindingSource.Current as CompMst).CompId.ToInt32().ToString();
         
            BaseClass.FillTable(tbl, stSql);
            return tbl;
        }
        #endregion Print
    }
}
