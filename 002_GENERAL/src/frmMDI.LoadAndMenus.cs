/*
 * Sets up the main MDI window on load and routes every menu click to the child form it opens. On
 * load it builds a cloud connection string when online, then sets the title bar and the bottom
 * contact strip from global settings and the InstallMst table. It then fills the menu and runs a
 * balance update on AdjBillMst. Date checks then decide whether to open the next-year prompt, the
 * licence form or the monthly update form, and an expired licence is marked inactive on the cloud
 * server. The click handlers mostly pass a form type name, an optional entry code and the menu
 * item's name to Liabrary.BaseClass.OpenChildForm, and CreateShortCut mirrors a menu's items as
 * toolbar buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Net; 
using System.Net.NetworkInformation;
using System.Data; 
using System.Linq;
using System.Data.SqlClient;
namespace GENERAL
{
    public partial class frmMDI : Form
    {
        private void frmMDI_Load(object sender, EventArgs e)
        {
            // The result is kept for the whole method: it gates building connString here and the
            // licence checks further down, so both run only when the check succeeds.
            bool isOnline = Liabrary.OnlineFunc.CheckForInternetConnection(); 
            if (isOnline) 
            {
                // connString is assigned only on this path, so when offline it keeps whatever
                // value it already had, and the later cloud update is also skipped.
                SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder();
                sqlConnectionStringBuilder.DataSource = "203.0.113.10";
                sqlConnectionStringBuilder.UserID = "sa";
                sqlConnectionStringBuilder.Password = "YOUR_PASSWORD";
                sqlConnectionStringBuilder.InitialCatalog = "swift_srs";
                sqlConnectionStringBuilder.ConnectTimeout = 30;
                sqlConnectionStringBuilder.ConnectionString = sqlConnectionStringBuilder.ConnectionString;
                connString = sqlConnectionStringBuilder.ToString();
                sqlConnectionStringBuilder = null;
            }

            // The background picture is optional; when StrongBG.jpg is missing beside the
            // executable the form keeps its default background.
            string picPath = Application.StartupPath + "\\StrongBG.jpg";
            if (File.Exists(picPath))
            {
                Image img = new Bitmap(picPath);
                BackgroundImage = img;
            }

            // The title is built up in steps, each bracket added only when its value is non-blank,
            // e.g. "ABC Traders [2023-24]  User : admin [Branch : Main] [GN - DB1]".
            Text = Liabrary.GlobalVars.gcCompName + " [" + Liabrary.GlobalVars.FinYear + "]  User : " + Liabrary.GlobalVars.gCurrUserName;
            if (Liabrary.Extension.Tostring(Liabrary.GlobalVars.gcBranchName).Trim() != "")
            {
                Text = Text + " [Branch : " + Liabrary.Extension.Tostring(Liabrary.GlobalVars.gcBranchName).Trim() + "]";
            }
            // The entry ID is shown only when it converts to a positive number, so a zero or
            // non-numeric value leaves it out.
            if (Liabrary.Extension.ToInt32(Liabrary.GlobalVars.gActiveApp_EntryID) > 0)
            {
                Text = Text + " [ID : " + Liabrary.Extension.ToInt32(Liabrary.GlobalVars.gActiveApp_EntryID).ToString() + "]";
            }
            Text = Text + " [GN - " + Liabrary.GlobalVars.gCurDatabase + "]";
            //
            // Unique code
            //
            if (Liabrary.Extension.Tostring(Liabrary.GlobalVars.gActiveApp_UniqCode).Trim() != "")
            {
                Text = Text + " [UNIQ CODE : " + Liabrary.Extension.Tostring(Liabrary.GlobalVars.gActiveApp_UniqCode).Trim() + "]";
            }
            // The branch GSTIN takes priority; the company GSTIN is shown only when the branch one
            // is blank, so at most one GSTIN bracket appears.
            if (Liabrary.Extension.Tostring(Liabrary.GlobalVars.gcBranchGSTIN).Trim() != "")
            {
                Text = Text + " [GSTIN : " + Liabrary.Extension.Tostring(Liabrary.GlobalVars.gcBranchGSTIN).Trim() + "]";
            }
            else if (Liabrary.Extension.Tostring(Liabrary.GlobalVars.gcCompNewGstNo).Trim() != "")
            {
                 Text = Text + " [GSTIN : " + Liabrary.GlobalVars.gcCompNewGstNo + "]";
            }
            // The label is sized to the bottom tool strip so it can sit over it as a status
            // banner.
            lblBottomStip.Height = toolStripBottom.Height;
            lblBottomStip.TextAlign = ContentAlignment.MiddleCenter;
            string sqlstr;
            string Str;
            string ContStr;
            // This fixed text is the fallback shown when there is no common database or InstallMst
            // has no rows.
            ContStr = "Sample Services,Contact : 0000000000 [Mon to Sat:10:00 AM To 6:00 PM], e-mail : support@vendor.example, Web: www.vendor.example";
            if (Liabrary.GlobalVars.gComDatabase != null)
            {
                using (DataTable ab = new DataTable())
                {
                    // Every column is wrapped in isnull so the string building below never meets
                    // DBNull; only the first row is used.
                    sqlstr = "Select isnull(CompName,'') CompName,isnull(CompMobNo,'') CompMobNo,isnull(InstallBy,'') InstallBy, isnull(InstallerMobNo,'') InstallerMobNo,isnull(CompeMail,'') CompeMail from "
                              + Liabrary.GlobalVars.gComDatabase + ".dbo.InstallMst";
                    Liabrary.BaseClass.FillTable(ab, sqlstr);
                    if (ab.Rows.Count > 0)
                    {
                        Str = "";
                        // The licence period suffix is added only when both the start and end
                        // dates are present, formatted as dd-MM-yyyy, e.g. " - [01-04-2023 To
                        // 31-03-2024]".
                        if (Liabrary.Extension.Tostring(Liabrary.GlobalVars.gActiveApp_StartDate).Trim() != ""
                        && Liabrary.Extension.Tostring(Liabrary.GlobalVars.gActiveApp_EndDate).Trim() != "")
                        {
                            Str = " - [" + Liabrary.Extension.ToDateTime(Liabrary.GlobalVars.gActiveApp_StartDate).ToString("dd-MM-yyyy") + " To "
                            + Liabrary.Extension.ToDateTime(Liabrary.GlobalVars.gActiveApp_EndDate).ToString("dd-MM-yyyy") + "]";
                        }
                        ContStr = Liabrary.Extension.Tostring(ab.Rows[0]["CompName"]).Trim()
                                  + ", Contact : " + Liabrary.Extension.Tostring(ab.Rows[0]["CompMobNo"]).Trim() + " [Mon to Sat:10:00 AM To 6:00 PM] ";
                        // The mail part is skipped when blank so the strip does not show an empty
                        // "Mail :" label.
                        if (Liabrary.Extension.Tostring(ab.Rows[0]["CompeMail"]).Trim() != "")
                        {
                            ContStr = ContStr + " Mail : " + Liabrary.Extension.Tostring(ab.Rows[0]["CompeMail"]).Trim();
                        }
                        ContStr = ContStr + " " + Liabrary.Extension.Tostring(ab.Rows[0]["InstallBy"]).Trim() + " - " + Liabrary.Extension.Tostring(ab.Rows[0]["InstallerMobNo"]).Trim() + Str;
                    }
                }
            }
            // Placing the label at the tool strip's Top with its height and back colour, then
            // bringing it to the front, makes it cover the strip exactly.
            lblBottomStip.Text = ContStr;
            lblBottomStip.Visible = true;
            lblBottomStip.BringToFront();
            lblBottomStip.Top = toolStripBottom.Top;
            lblBottomStip.Height = toolStripBottom.Height;
            lblBottomStip.BackColor = toolStripBottom.BackColor;
            timer1.Start();
            Liabrary.BaseClass.FillMenu(menuStrip);
            // These two items are set after FillMenu, so they end up visible whatever visibility
            // FillMenu applied.
            mnuSolutionBox.Visible = mnuComplainBox.Visible = true;

            // Sale and purchase bills with no balance, receipt or return recorded get their
            // balance reset to the full amount, e.g. Amount 500 with all three at 0 gives BalAmt
            // 500. Rows already carrying any of those values are left alone, so running this on
            // every load does not change bills that are already in progress.
            sqlstr = "Update " + Liabrary.GlobalVars.gCurDatabase + ".dbo.AdjBillMst "
                   + "set BalAmt = isnull(Amount,0) "
                   + "Where isnull(AdjBillMst.BalAmt,0) = 0 "
                   + "And isnull(AdjBillMst.RecAmt,0) = 0 "
                   + "And isnull(AdjBillMst.ReturnAmt,0) = 0 "
                   + "And isnull(AdjBillMst.Entry,'') in ('SALE','PURC')";
            Liabrary.BaseClass.ExecuteSQL(sqlstr);

            // The window runs from midnight on 21 March to midnight on 24 March of the current
            // year; because DateTime.Now carries the time of day, a moment late on 24 March falls
            // outside it.
            DateTime ServerDateTime = DateTime.Now;
            DateTime CurDt1 = new DateTime(ServerDateTime.Year, 3, 21);
            DateTime CurDt2 = new DateTime(ServerDateTime.Year, 3, 24);
            if (Liabrary.Extension.ToDateTime(CurDt1) <= Liabrary.Extension.ToDateTime(ServerDateTime)
                && Liabrary.Extension.ToDateTime(ServerDateTime) <= Liabrary.Extension.ToDateTime(CurDt2))
            {
                Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmCreateNextYearMsg");
            }
            if (isOnline)
            {
              
                // The expiry check runs only while the global status is "Y"; it uses the EndDate
                // in the first InstallMst row of the common database.
                if (Liabrary.GlobalVars.gActiveApp_Status == "Y")
                {
                    using (DataTable ab = new DataTable())
                    {
                        sqlstr = " Select StartDate,EndDate  from " + Liabrary.GlobalVars.gComDatabase + ".dbo.InstallMst";
                        Liabrary.BaseClass.FillTable(ab, sqlstr);
                        if (ab.Rows.Count > 0)
                        {
                            CurDt1 = System.Convert.ToDateTime(Liabrary.Extension.ToDateTime(ab.Rows[0]["EndDate"]));
                            // Round-tripping through ToShortDateString and Parse drops the time of
                            // day, so the comparison below is by calendar date only.
                            DateTime CDate = DateTime.Parse(CurDt1.ToShortDateString());
                            // An end date in 1911 or earlier skips the whole check, including
                            // enabling the update menu.
                            if (CDate.Year > 1911)
                            {
                                ServerDateTime = System.Convert.ToDateTime(DateTime.Now);
                                DateTime CDate1 = DateTime.Parse(ServerDateTime.ToShortDateString());
                                CurDt1 = Liabrary.Extension.ToDateTime(CDate);
                                // Ten days of grace are added to the end date, e.g. end 31-03-2024
                                // gives 10-04-2024, and the status is changed only from 11-04-2024
                                // onward.
                                CurDt1 = System.Convert.ToDateTime(CurDt1.AddDays(10));
                                DateTime CDate2 = DateTime.Parse(CurDt1.ToShortDateString());
                                if (CDate1 > CDate2)
                                {
                                    // This uses connString, which was built above on the same
                                    // online path, so the update goes to the cloud catalog rather
                                    // than the local database.
                                    using (SqlConnection cn = new SqlConnection(connString))
                                    {
                                        cn.Open();
                                        using (SqlCommand cmd = new SqlCommand("", cn))
                                        {
                                            //
                                            //  Update Status in ActiveApp only for the unique code
                                            //
                                            if (Liabrary.Extension.Tostring(Liabrary.GlobalVars.gActiveApp_UniqCode).Trim() != "")
                                            {
                                                cmd.Parameters.Clear();
                                                cmd.CommandText = "Update ActiveApp  Set Status = @Status where ActiveApp.UniqCode = @UniqCode";
                                                cmd.Parameters.Add(new SqlParameter("@Status", "N"));
                                                cmd.Parameters.Add(new SqlParameter("@UniqCode", Liabrary.Extension.Tostring(Liabrary.GlobalVars.gActiveApp_UniqCode)));
                                                cmd.ExecuteNonQuery();
                                            }
                                        }
                                        cn.Close();
                                    }
                                }
                                // The update menu is enabled whenever the end date passes the year
                                // test, whether or not the grace period has run out.
                                mnuSoftwareUpdate.Enabled = true;
                            }
                        }
                    }
                }
                // This reads the global status as it was before this method ran; the cloud update
                // above does not change GlobalVars.gActiveApp_Status, so an expiry found now does
                // not open the licence form until that value is reloaded.
                if (Liabrary.GlobalVars.gActiveApp_Status == "N")
                {
                    Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmSoftwareAMC");
                    mnuSoftwareUpdate.Enabled = false;
                }
            }
            //
            // Software Automatic Update
            //
            if (Dns.GetHostAddresses(Dns.GetHostName()).Length > 0)
            {
                ipAddress = Dns.GetHostAddresses(Dns.GetHostName())[0].ToString();
                if (ipAddress != "fe80::ae67:b277:729b:6a9b%8" && ipAddress != "fe80::1251:aca3:6b61:d39f%14")
                {
                   // The update form opens only when the local day of month is 1, so it is offered
                   // at most on one day each month.
                   if (DateTime.Now.Day == 1)   // Day will come one time in a month
                        {
                        Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmUpdateSoftware");
                        }
                }
            }
        }
        /// <summary>
        /// Clears the table first, so on a SqlException it is left empty or holding only the rows
        /// read before the error, and the caller sees no exception. A CommandTimeout of 0 lets the
        /// query run without a time limit; the adapter opens and closes the connection itself.
        /// </summary>
        private void FillTableCloudServer(System.Data.DataTable Table, string cSQL)
        {
            Table.Clear();
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(connString))
            {
                using (System.Data.SqlClient.SqlDataAdapter sqlda = new System.Data.SqlClient.SqlDataAdapter(cSQL, cn))
                {
                    try
                    {
                        sqlda.SelectCommand.CommandTimeout = 0;
                        sqlda.Fill(Table);
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                    }
                }
            }
        }
       
        private void MstAccount_Click(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// The structure update form is opened only after the user confirms, and it is given "A" as
        /// its constructor argument.
        /// </summary>
        private void TlsUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Update Database structure ?", "Update Alert", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Liabrary.frmUpdateTables frm = new Liabrary.frmUpdateTables("A");
                frm.MdiParent = this;
                frm.Show();
            }
        }
        private void MstSchedule_Click(object sender, EventArgs e)
        {
          
        }
        private void TlsMaster_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmUserMst", null, null, "TlsMaster");
        }
        /// <summary>
        /// The menu strip's items are written to the menu table before the rights form opens, so
        /// the rights form lists the current menu items.
        /// </summary>
        private void tlsRights_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.GetAllMenuStripItems.UpdateMenuMstTable(menuStrip);
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmUserAuth", null, null, "tlsRights");
        }
        private void TlsUserGrp_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmUserGrpMst", null, null, "TlsUserGrp");
        }
        private void accountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmAccount", null, null, "accountToolStripMenuItem");
        }
        private void accountGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmAcGrpMst", null, null, "accountGroupToolStripMenuItem");
        }
        private void scheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmSchedule", null, null, "scheduleToolStripMenuItem");
        }
        private void cityToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }
        private void stateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmStateMst", null, null, "stateToolStripMenuItem");
        }
        private void countryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmCountryMst", null, null, "countryToolStripMenuItem");
        }
        private void tdsTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
        private void itemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmItemMstGeneral", null, null, "itemToolStripMenuItem");
        }
        private void itemGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmItemGrpMst", null, null, "itemGroupToolStripMenuItem");
        }
        private void itemSubGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmItemSubGrpMst", null, null, "itemSubGroupToolStripMenuItem");
        }
        private void unitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmUnitMst", null, null, "unitToolStripMenuItem");
        }
        private void agentToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void mnuAddLessSetup_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmAddLessMst", null, null, "mnuAddLessSetup");
        }
        /// <summary>
        /// Cash and bank payment and receipt all open the same entry form; the code passed (CVP,
        /// CVR, BVP, BVR) selects which kind of voucher it handles.
        /// </summary>
        private void mnuCashPayment_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmBankEntry", "CVP", null, "mnuCashPayment");
        }
        private void mnuCashReceive_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmBankEntry", "CVR", null, "mnuCashReceive");
        }
        private void mnuBankPayment_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmBankEntry", "BVP", null, "mnuBankPayment");
        }
        private void mnuBankReceive_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmBankEntry", "BVR", null, "mnuBankReceive");
        }
        /// <summary>
        /// Closes the active child window if there is one; when no child is active it closes the
        /// main form and so the application.
        /// </summary>
        private void CloseMenu_Click(object sender, EventArgs e)
        {
            Form myform = Form.ActiveForm;
            Form childform = myform.ActiveMdiChild;
            if (childform == null)
            {
                Close();
                return;
            }
            childform.Close();
        }
        /// <summary>
        /// Rebuilds the shortcut toolbar from the given menu's dropdown: each visible menu item
        /// whose name lacks "View" gets a button followed by a separator. Separators and hidden
        /// items in the menu are skipped.
        /// </summary>
        private void CreateShortCut(ToolStripMenuItem menu)
        {
            ToolStripShortCut.Items.Clear();
            foreach (ToolStripItem item in menu.DropDownItems)
            {
                if ((item is ToolStripMenuItem) && item.Visible && !item.Name.Contains("View"))
                {
                    ToolStripButton tsButton = new ToolStripButton();
                    tsButton.Name = "_" + item.Name;
                    tsButton.Font = new Font("Times New Roman", 12, FontStyle.Bold);
                    tsButton.BackColor = Color.LightSkyBlue;
                    tsButton.ForeColor = Color.Purple;
                    // A non-blank Tag gives the button a caption that can differ from the menu
                    // text; otherwise the menu text is used.
                    if (Liabrary.Extension.Tostring(item.Tag).Trim() != "")
                    {
                        tsButton.Text = Liabrary.Extension.Tostring(item.Tag);
                    }
                    else
                    {
                        tsButton.Text = item.Text;
                    }

                    // Component stores its event handlers in the private "events" field; copying
                    // that reference onto the button makes clicking the button run the menu item's
                    // Click handlers without wiring each handler. Both components then hold the
                    // same handler list object, so a handler added to or removed from either one
                    // affects the other.
                    FieldInfo eventsField = typeof(System.ComponentModel.Component).GetField("events", BindingFlags.NonPublic | BindingFlags.Instance);
                    object eventsCollection = eventsField.GetValue(item);
                    eventsField.SetValue(tsButton, eventsCollection);
                    ToolStripShortCut.Items.Add(tsButton);
                    ToolStripSeparator t1 = new ToolStripSeparator();
                    ToolStripShortCut.Items.Add(t1);
                }
            }
        }
        private void MnuTransaction_Click(object sender, EventArgs e)
        {
           
        }
        private void mnuPurchaseOrder_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmPurcOrdMst", "PORD", null, "mnuPurchaseOrder");
        }
        private void mnuGrade_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmGradeMst", null, null, "mnuGrade");
        }
        private void mnuLot_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmLotMst", null, null, "mnuLot");
        }
        private void mnuDelParty_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmDelPtyMst", null, null, "mnuDelParty");
        }
        private void mnuPurchaseChallan_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmPurcChlnMst", "PCHL", null, "mnuPurchaseChallan");
        }
        private void mnuArea_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmAreaMst", null, null, "mnuArea");
        }
        private void mnuPurchaseInvoice_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmPurcMst", "PURC", null, "mnuPurchaseInvoice");
        }
        private void mnuProfit_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmAllocation", null, null, "mnuProfit");
        }
        private void mnuAccOpening_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmAccOpening", null, null, "mnuAccOpening");
        }
        /// <summary>
        /// Journal, credit note and debit note share this entry form, told apart by the codes JRNL,
        /// CRNT and DRNT.
        /// </summary>
        private void mnuJournalEntry_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmJvEntry", "JRNL", null, "mnuJournalEntry");
        }
        private void RepGridLedger_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepLedger", null, null, "RepGridLedger");
        }
        private void RepLedgerSummary_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepLedgerMonthSumm", null, null, "RepLedgerSummary");
        }
        private void RepSarafiInterest_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepSarafiInterest", null, null, "RepSarafiInterest");
        }
        private void RepStdLedger_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepStdLedger", null, null, "RepStdLedger");
        }
        private void RepTrialBalMenu_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepTrialBal", null, null, "RepTrialBalMenu");
        }
        private void RepTradingAc_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepTradingAc", null, null, "RepTradingAc");
        }
        private void RepStdBalSheet_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepStdBalSheet", null, null, "RepStdBalSheet");
        }
        private void RepSchBalSheet_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepSchBalSheet", null, null, "RepSchBalSheet");
        }
        private void RepAlphaBalSheet_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepBalanceSheet", null, null, "RepAlphaBalSheet");
        }
        private void mnuTransport_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmTransport", null, null, "mnuTransport");
        }
        private void mnuCreditNote_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmJvEntry", "CRNT", null, "mnuCreditNote");
        }
        private void mnuDebitNote_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmJvEntry", "DRNT", null, "mnuDebitNote");
        }
        private void mnuPurcReturn_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmPurcRtnMst", "PRTN", null, "mnuPurcReturn");
        }
        private void mnuSaleOrder_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmSaleOrdMst", "SORD", null, "mnuSaleOrder");
        }
        private void mnuScreen_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmScreen", null, null, "mnuScreen");
        }
        private void mnuSaleChallan_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmSaleChlnMst", "SCHL", null, "mnuSaleChallan");
        }
        /// <summary>
        /// Opens the same sale challan form as the sale challan item, with the OPEN code instead of
        /// SCHL and the same menu name, mnuSaleChallan.
        /// </summary>
        private void mnuSaleChlnOpen_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmSaleChlnMst", "OPEN", null, "mnuSaleChallan");
        }
        private void mnuSaleInvoice_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmSaleMst", "SALE", null, "mnuSaleInvoice");
        }
        private void mnuSaleReturn_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmSaleRtnMst", "SRTN", null, "mnuSaleReturn");
        }
        /// <summary>
        /// Purchase and sale bill openings use separate forms but both pass the OPEN code.
        /// </summary>
        private void mnuPurcOpening_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmPurcBillOpening", "OPEN", null, "mnuPurcOpening");
        }
        private void mnuSaleOpening_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmSaleBillOpening", "OPEN", null, "mnuSaleOpening");
        }
        private void mnuReconcile_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmReConcile", null, null, "mnuReconcile");
        }
        private void mnuGenPurchase_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmGenPurcMst", "GPRC", null, "mnuGenPurchase");
        }
        /// <summary>
        /// Passes mnuPurcReturn as the menu name, the same one used by the purchase return item.
        /// </summary>
        private void mnuGenPurcRtn_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmGenPurcRtnMst", "GPRN", null, "mnuPurcReturn");
        }
        private void mnuGenSaleMst_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmGenSaleMst", "GSAL", null, "mnuGenSaleMst");
        }
        private void mnuGenSaleReturn_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Transaction.frmGenSaleRtnMst", "GSRN", null, "mnuGenSaleReturn");
        }

        /// <summary>
        /// The menu name passed here is mnuBackup, not this handler's own item name.
        /// </summary>
        private void mnuBackupRestore_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.FrmDBBkupRstr", null, null, "mnuBackup");
        }
        /// <summary>
        /// Passes agentToolStripMenuItem as the menu name, matching the agent item whose own click
        /// handler is empty.
        /// </summary>
        private void mnuAgent_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmAgentMst", null, null, "agentToolStripMenuItem");
        }
        private void mnuTdsType_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmTdsTypeMst", null, null, "mnuTdsType");
        }
        private void mnuCountry_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmCountryMst", null, null, "mnuCountry");
        }
        private void mnuState_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmStateMst", null, null, "mnuState");
            
        }
        private void mnuCity_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmCityMst", null, null, "mnuCity");
        }
        /// <summary>
        /// The form's Tag is set to "Y" before Application.Restart, which closes the forms and
        /// starts a new instance of the application.
        /// </summary>
        private void mnuChangeYear_Click(object sender, EventArgs e)
        {
            this.Tag = "Y";
            Application.Restart();
        }
        private void mnuCompany_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmCompMst",  null, null, "mnuCompany");
        }
        private void mnuAnnexure_Click(object sender, EventArgs e) 
         { 
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepAnnexure", null, null, "mnuAnnexure"); 
         } 
           
        /// <summary>
        /// The purchase and sale register and detail reports come from the Reports namespace, while
        /// the account reports above come from Liabrary.
        /// </summary>
        private void RepPurcChlnReg_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Reports.RepPurcChlnReg", null, null, "RepPurcChlnReg");
        }
        private void RepPurcChlnDet_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Reports.RepPurcChlnDet", null, null, "RepPurcChlnDet");
        }
        private void RepPurcInvReg_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Reports.RepPurcBill", null, null, "RepPurcInvReg");
        }
        private void RepPurcInvDet_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Reports.RepPurcBillDet", null, null, "RepPurcInvDet");
        }
        private void RepSaleChlnReg_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Reports.RepSaleChlnReg", null, null, "RepSaleChlnReg");
        }
        private void RepSaleChlnDet_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Reports.RepSaleChlnDet", null, null, "RepSaleChlnDet");
        }
        private void RepSaleInvReg_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Reports.RepSaleBill", null, null, "RepSaleInvReg");
        }
        private void RepSaleInvDet_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Reports.RepSaleBillDet", null, null, "RepSaleInvDet");
        }
        /// <summary>
        /// The menu name passed is RepProfitLoss, with a capital L, which differs from this
        /// handler's name.
        /// </summary>
        private void RepProfitloss_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.RepProfitLoss", null, null, "RepProfitLoss");
        }
        private void mnuFastCash_Click(object sender, EventArgs e)
        {
            Liabrary.BaseClass.OpenChildForm(this, "Liabrary.frmFastCash", null, null, "mnuFastCash");
        }
    }
}
