/*
 * Main runs a fixed sequence: it sets a day-first culture, copies App.config values into
 * GlobalVars and makes sure the common database exists. It then opens a company and only then
 * shows frmMDI. Each step reads globals the previous step filled: CreateCommonTables and
 * OpenCompany need the connection string and gComDatabase, and FillCompanyGlobals builds the
 * company path from gComDatabaseWithPath. FirstRow, Col and MasterName are the shared helpers;
 * they run one parameterised query and turn the first row into text, with "" whenever no row comes
 * back.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Liabrary;

namespace GENERAL
{
    public static class Program
    {
        // The start: settings from App.config, the common database's tables, the company, then
        // the main window.
        [STAThread]
        public static void Main()
        {
            // Dates are day first (dd/MM/yyyy), as the program writes and reads them.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-GB");
            // The running thread is set directly as well as the defaults.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ReadSettings(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
            CreateCommonTables();
            // When no company could be opened, Main ends without starting the main window.
            if (OpenCompany())
            {
                Application.Run(new frmMDI());
            }
        }

        private static string Setting(Configuration config, string cKey)
        {
            KeyValueConfigurationElement element = config.AppSettings.Settings[cKey];
            // A missing key gives "", so later conversions see an empty value rather than null.
            return element == null ? "" : element.Value;
        }

        // The connection strings, the common database and where its files lie, the branch, user
        // and company to open.
        public static void ReadSettings(Configuration config)
        {
            // Both entries must exist: the collection gives null for an unknown name, and reading
            // ConnectionString from null throws.
            GlobalVars.connectionString = config.ConnectionStrings.ConnectionStrings["SqlServer"].ConnectionString;
            GlobalVars.gMySqlConnString = config.ConnectionStrings.ConnectionStrings["MySql"].ConnectionString;
            GlobalVars.gComDatabase = Setting(config, "ComDatabase");
            // TrimEnd keeps a single separator: DataPath "D:\Data\" or "D:\Data" with ComDatabase
            // "Common" both give "D:\Data\Common".
            GlobalVars.gComDatabaseWithPath = Setting(config, "DataPath").TrimEnd('\\') + "\\" + GlobalVars.gComDatabase;
            GlobalVars.gnCompId = Extension.ToInt32(Setting(config, "CompId"));
            GlobalVars.gnBranchId = Extension.ToInt32(Setting(config, "BranchId"));
            GlobalVars.gCurrUserName = Setting(config, "UserName");
        }

        // Creates the common database and its tables (frmUpdateTables "A") when its CompMst cannot
        // be read.
        public static void CreateCommonTables()
        {
            try
            {
                // Any count means the table is readable, so nothing is created. Any SqlException,
                // such as a missing database or table, falls through to creation.
                BaseClass.ExecScalar("Select count(*) from " + GlobalVars.gComDatabase + ".dbo.CompMst");
                return;
            }
            catch (SqlException)
            {
            }
            BaseClass.ExecuteSQL("Create Database " + GlobalVars.gComDatabase);
            // The dialog runs the common script when shown and blocks until it closes itself.
            using (frmUpdateTables frm = new frmUpdateTables("A"))
            {
                frm.ShowDialog();
            }
        }

        private static DataRow FirstRow(string cSql, string cName, object oValue)
        {
            DataTable tbl = new DataTable();
            using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
            using (SqlDataAdapter da = new SqlDataAdapter(cSql, cn))
            {
                // AddWithValue takes the parameter's type from the value, so callers pass an int
                // for ids and a string for names.
                da.SelectCommand.Parameters.AddWithValue(cName, oValue);
                // Fill opens and closes the connection itself.
                da.Fill(tbl);
            }
            // null is the "not found" signal that Col and the callers check.
            return tbl.Rows.Count > 0 ? tbl.Rows[0] : null;
        }

        // A column of the row as text (a date as dd/MM/yyyy); "" when there is no row.
        private static string Col(DataRow row, string cColumn)
        {
            if (row == null)
                return "";
            // DateTime values are formatted day first; anything else is converted to text and
            // trimmed.
            return row[cColumn] is DateTime ? ((DateTime)row[cColumn]).ToString("dd/MM/yyyy") : Extension.Tostring(row[cColumn]).Trim();
        }

        // A name column of a master (StateMst, CityMst, ...) in the common database, by id.
        private static string MasterName(string cTable, string cIdColumn, string cNameColumn, object oId)
        {
            // The table and column names are joined into the SQL text, so only fixed names are
            // passed here; the id itself goes in as an int parameter.
            return Col(FirstRow("Select * from " + GlobalVars.gComDatabase + ".dbo." + cTable + " Where " + cIdColumn + " = @Id", "@Id", Extension.ToInt32(oId)), cNameColumn);
        }

        // Opens the configured company (the first one when none is configured) and fills the
        // user, company, year and branch globals. When the common database has no company yet,
        // frmCompMst runs to create one (it ends the program after saving) and false comes back.
        public static bool OpenCompany()
        {
            // An unknown user is not an error; gnUserID and IsAdminUser then keep whatever they
            // held.
            DataRow user = FirstRow("Select * from " + GlobalVars.gComDatabase + ".dbo.UserMst Where UserName = @UserName", "@UserName", GlobalVars.gCurrUserName);
            if (user != null)
            {
                GlobalVars.gnUserID = Extension.ToInt32(user["UserId"]);
                // Accepts "1", "True" in any case (how a bit column converts to text) or "Y".
                GlobalVars.IsAdminUser = Col(user, "IsAdmin") == "1" || Col(user, "IsAdmin").ToUpper() == "TRUE" || Col(user, "IsAdmin").ToUpper() == "Y";
            }

            // A configured id selects that company; with none, the lowest CompId above 0 is taken.
            // A configured id with no row leads to the no-company branch below.
            DataRow comp = GlobalVars.gnCompId > 0
                ? FirstRow("Select * from " + GlobalVars.gComDatabase + ".dbo.CompMst Where CompId = @CompId", "@CompId", GlobalVars.gnCompId)
                : FirstRow("Select Top 1 * from " + GlobalVars.gComDatabase + ".dbo.CompMst Where CompId > @CompId Order By CompId", "@CompId", 0);
            if (comp == null)
            {
                Type typeCompMst = BaseClass.FindFormType("Liabrary.frmCompMst");
                if (typeCompMst == null)
                {
                    MessageBox.Show("There is no company in " + GlobalVars.gComDatabase + ", and the company screen (Liabrary.frmCompMst) is not in this build.", "Alert Message!");
                    return false;
                }
                // No message loop runs yet, so this call is the program's loop for the company
                // screen; false then makes Main skip frmMDI.
                Application.Run((Form)Activator.CreateInstance(typeCompMst));
                return false;
            }
            FillCompanyGlobals(comp);
            return true;
        }

        public static void FillCompanyGlobals(DataRow comp)
        {
            GlobalVars.gnCompId = Extension.ToInt32(comp["CompId"]);
            GlobalVars.gCurDatabase = Col(comp, "DbName");
            // The database name is cut off the common path and DbName is put in its place.
            // "D:\Data\Common" minus "Common" plus DbName "Co01" gives "D:\Data\Co01".
            GlobalVars.gCurDatabaseWithPath = GlobalVars.gComDatabaseWithPath.Substring(0, GlobalVars.gComDatabaseWithPath.Length - GlobalVars.gComDatabase.Length) + GlobalVars.gCurDatabase;
            GlobalVars.gcCompCode = Col(comp, "CompSymbol");
            GlobalVars.gcCompName = Col(comp, "CompName");
            GlobalVars.gcCompCaption = Col(comp, "CompCaption");
            GlobalVars.gcCompAdd1 = Col(comp, "Address1");
            GlobalVars.gcCompAdd2 = Col(comp, "Address2");
            GlobalVars.gcCompAdd3 = Col(comp, "Address3");
            // Names are looked up by id in the common database; an id with no row leaves "".
            GlobalVars.gcCompCity = MasterName("CityMst", "CityId", "CityName", comp["CityId"]);
            GlobalVars.gcCompState = MasterName("StateMst", "StateId", "StateName", comp["StateId"]);
            GlobalVars.gcCompCountry = MasterName("CountryMst", "CountryId", "CountryName", comp["CountryId"]);
            GlobalVars.gcCompPinCode = Col(comp, "PinCode");
            GlobalVars.gcCompPhoneNo = Col(comp, "PhoneNo");
            GlobalVars.gcCompMobNo = Col(comp, "MobileNo");
            GlobalVars.gcCompEmail = Col(comp, "EmailId");
            GlobalVars.gcCompPAN = Col(comp, "PAN");
            GlobalVars.gcCompCstNo = Col(comp, "CstNo");
            GlobalVars.gcCompCstDate = Col(comp, "CstDate");
            GlobalVars.gcCompGstNo = Col(comp, "GstNo");
            GlobalVars.gcCompGstDate = Col(comp, "GstDate");
            GlobalVars.gcCompNewGstNo = Col(comp, "NewGstNo");
            GlobalVars.gcCompNewGstDate = Col(comp, "NewGstDate");
            GlobalVars.gcCompBankName = Col(comp, "BankName");
            GlobalVars.gcCompBankBranch = Col(comp, "BankBranch");
            GlobalVars.gcCompBankAcNo = Col(comp, "BankAcNo");
            GlobalVars.gcCompBankIFSC = Col(comp, "BankIFSC");
            GlobalVars.gcCompRemarks = Col(comp, "Remarks");
            GlobalVars.gcCompExFileNo = Col(comp, "ExFileNo");
            GlobalVars.gcCompExIECNo = Col(comp, "ExIECNo");
            GlobalVars.gcCompExRCMCNo = Col(comp, "ExRCMCNo");
            GlobalVars.gcIsSisterConcern = Col(comp, "IsSisterConcern");

            GlobalVars.FyStartDate = Extension.ToDateTime(comp["FromDate"]);
            GlobalVars.FyEndDate = Extension.ToDateTime(comp["ToDate"]);
            // FinYear and sYear are the start date's calendar year; a year spanning two calendar
            // years gives eYear one more.
            GlobalVars.FinYear = GlobalVars.FyStartDate.Year;
            GlobalVars.sYear = GlobalVars.FyStartDate.Year;
            GlobalVars.eYear = GlobalVars.FyEndDate.Year;

            // The branch the settings name, when there is one; with none the state is the company's.
            GlobalVars.gcBranchStateName = GlobalVars.gcCompState;
            if (GlobalVars.gnBranchId > 0)
            {
                DataRow branch = FirstRow("Select * from " + GlobalVars.gComDatabase + ".dbo.BranchMst Where BranchId = @BranchId", "@BranchId", GlobalVars.gnBranchId);
                // With no matching branch, gcBranchName and gcBranchGSTIN keep their earlier
                // values, and the state stays the company's.
                if (branch != null)
                {
                    GlobalVars.gcBranchName = Col(branch, "BranchName");
                    GlobalVars.gcBranchGSTIN = Col(branch, "GstNo");
                    GlobalVars.gcBranchStateName = MasterName("StateMst", "StateId", "StateName", branch["StateId"]);
                }
            }
        }
    }
}
