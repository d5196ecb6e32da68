using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Liabrary
{
    // The core of BaseClass: SQL through GlobalVars.connectionString (names are written
    // Db.dbo.Table, so one connection serves every database), the conversions, opening screens by
    // name, menus and report settings. Screen helpers are in BaseClass.Screen.cs, accounting
    // helpers in BaseClass.Accounts.cs.
    public static partial class BaseClass
    {
        #region SQL

        private static SqlConnection NewConnection()
        {
            return new SqlConnection(GlobalVars.connectionString);
        }

        // A value as a T-SQL literal: "C" text in quotes (quotes doubled), "N" a number, "D" a
        // date as 'yyyyMMdd' (read the same by every server language; no date gives 19000101,
        // the day SQL Server makes of an empty date).
        public static string v2c(this object value, string type = "C")
        {
            switch (Extension.Tostring(type).Trim().ToUpper())
            {
                case "N":
                    return Extension.ToDouble(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
                case "D":
                    DateTime dDate = Extension.ToDateTime(value);
                    return "'" + (dDate == DateTime.MinValue ? new DateTime(1900, 1, 1) : dDate).ToString("yyyyMMdd") + "'";
                default:
                    return "'" + Extension.Tostring(value).Replace("'", "''") + "'";
            }
        }

        // For the plain v2c(value, "C") form under `using static Liabrary.BaseClass`.
        public static string v2c<T>(T value, string type = "C")
        {
            return v2c((object)value, type);
        }

        // Fills Table with the rows of cSQL (rows held before are dropped). SQL errors come
        // through as the server's SqlException.
        public static void FillTable(this DataTable Table, string cSQL)
        {
            Table.Clear();
            using (SqlConnection cn = NewConnection())
            using (SqlDataAdapter da = new SqlDataAdapter(cSQL, cn))
            {
                da.SelectCommand.CommandTimeout = 0;
                da.Fill(Table);
            }
        }

        public static void FillTable<T>(T Table, string cSQL) where T : DataTable
        {
            FillTable((DataTable)Table, cSQL);
        }

        // Runs cSQL; false when the server refuses it (the error goes to the error output).
        public static bool ExecuteSQL(string cSQL)
        {
            try
            {
                using (SqlConnection cn = NewConnection())
                using (SqlCommand cmd = new SqlCommand(cSQL, cn))
                {
                    cmd.CommandTimeout = 0;
                    cn.Open();
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (SqlException ex)
            {
                Console.Error.WriteLine("ExecuteSQL: " + ex.Message + Environment.NewLine + cSQL);
                return false;
            }
        }

        // First column of the first row, or null when there is no row.
        public static object ExecScalar(string cSQL)
        {
            using (SqlConnection cn = NewConnection())
            using (SqlCommand cmd = new SqlCommand(cSQL, cn))
            {
                cmd.CommandTimeout = 0;
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        private static object ExecScalar(string cSQL, params SqlParameter[] parameters)
        {
            using (SqlConnection cn = NewConnection())
            using (SqlCommand cmd = new SqlCommand(cSQL, cn))
            {
                cmd.Parameters.AddRange(parameters);
                cn.Open();
                return cmd.ExecuteScalar();
            }
        }

        internal static void ExecuteNonQuery(string cSQL, params SqlParameter[] parameters)
        {
            using (SqlConnection cn = NewConnection())
            using (SqlCommand cmd = new SqlCommand(cSQL, cn))
            {
                cmd.Parameters.AddRange(parameters);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        // Next number of a column in a common or company table: highest + 1 (1 for an empty table).
        public static int GetMaxNo(string cTable, string cField, string cDatabase)
        {
            return Extension.ToInt32(ExecScalar("Select isnull(max(" + cField + "),0) + 1 from " + cDatabase + ".dbo." + cTable));
        }

        // Next document number in the current company database; cFilter is a " Where ..." clause.
        public static int GetMaxNumber(string cTable, string cField, string cFilter)
        {
            return Extension.ToInt32(ExecScalar("Select isnull(max(" + cField + "),0) + 1 from " + GlobalVars.gCurDatabase + ".dbo." + cTable + " " + Extension.Tostring(cFilter)));
        }

        // The key value when a row with cField = oValue (and cCond, an " And ..." clause) exists,
        // otherwise null.
        public static object FindByPrimKey(string cTable, string cField, object oValue, string cDatabase, string cCond)
        {
            object result = ExecScalar("Select Top 1 " + cField + " from " + cDatabase + ".dbo." + cTable + " Where " + cField + " = @Value " + Extension.Tostring(cCond),
                new SqlParameter("@Value", oValue ?? DBNull.Value));
            return result == DBNull.Value ? null : result;
        }

        // Copies one row of a master from the common database into the current company database
        // (replacing the row with the same key there), so both hold the same master.
        public static void UpdateInCurrent(string cTable, string cKeyField, int nKeyId)
        {
            using (DataTable tblCur = new DataTable())
            using (DataTable tblCom = new DataTable())
            {
                FillTable(tblCur, "Select * from " + GlobalVars.gCurDatabase + ".dbo." + cTable + " Where 1 = 0");
                FillTable(tblCom, "Select * from " + GlobalVars.gComDatabase + ".dbo." + cTable + " Where 1 = 0");
                string cCols = string.Join(",", tblCur.Columns.Cast<DataColumn>()
                    .Where(c => tblCom.Columns.Contains(c.ColumnName)).Select(c => "[" + c.ColumnName + "]"));
                string cSql = "Delete from " + GlobalVars.gCurDatabase + ".dbo." + cTable + " Where " + cKeyField + " = @KeyId; " +
                              "Set Identity_Insert " + GlobalVars.gCurDatabase + ".dbo." + cTable + " On; " +
                              "Insert into " + GlobalVars.gCurDatabase + ".dbo." + cTable + " (" + cCols + ") " +
                              "Select " + cCols + " from " + GlobalVars.gComDatabase + ".dbo." + cTable + " Where " + cKeyField + " = @KeyId; " +
                              "Set Identity_Insert " + GlobalVars.gCurDatabase + ".dbo." + cTable + " Off";
                ExecuteNonQuery(cSql, new SqlParameter("@KeyId", nKeyId));
            }
        }

        // Replaces every oldValue in cText by newValue, ignoring case.
        public static string ReplaceString(string cText, string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(cText) || string.IsNullOrEmpty(oldValue))
                return cText;
            return Regex.Replace(cText, Regex.Escape(oldValue), (newValue ?? "").Replace("$", "$$"), RegexOptions.IgnoreCase);
        }

        #endregion

        #region Conversions

        public static int Toint(object value)
        {
            return Extension.ToInt32(value);
        }

        public static double Todouble(object value)
        {
            return Extension.ToDouble(value);
        }

        public static string Tostring(object value)
        {
            return Extension.Tostring(value);
        }

        public static DateTime ToDateTime(object value)
        {
            return Extension.ToDateTime(value);
        }

        // Years, months, days and time between two dates, whichever comes first.
        public struct DateTimeSpan
        {
            public int Years { get; private set; }
            public int Months { get; private set; }
            public int Days { get; private set; }
            public int Hours { get; private set; }
            public int Minutes { get; private set; }
            public int Seconds { get; private set; }
            public int Milliseconds { get; private set; }

            public static DateTimeSpan CompareDates(DateTime date1, DateTime date2)
            {
                if (date2 < date1)
                {
                    DateTime tmp = date1;
                    date1 = date2;
                    date2 = tmp;
                }
                int nMonths = (date2.Year - date1.Year) * 12 + date2.Month - date1.Month;
                if (date1.AddMonths(nMonths) > date2)
                    nMonths--;
                TimeSpan rest = date2 - date1.AddMonths(nMonths);
                return new DateTimeSpan
                {
                    Years = nMonths / 12,
                    Months = nMonths % 12,
                    Days = rest.Days,
                    Hours = rest.Hours,
                    Minutes = rest.Minutes,
                    Seconds = rest.Seconds,
                    Milliseconds = rest.Milliseconds
                };
            }
        }

        private static readonly string[] aOnes = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] aTens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        private static string InwordBelow1000(long nValue)
        {
            string cText = "";
            if (nValue >= 100)
            {
                cText = aOnes[nValue / 100] + " Hundred ";
                nValue %= 100;
            }
            if (nValue >= 20)
            {
                cText += aTens[nValue / 10] + " ";
                nValue %= 10;
            }
            if (nValue > 0)
                cText += aOnes[nValue] + " ";
            return cText;
        }

        private static string InwordWhole(long nValue)
        {
            string cText = "";
            if (nValue >= 10000000)
            {
                cText += InwordWhole(nValue / 10000000) + "Crore ";
                nValue %= 10000000;
            }
            if (nValue >= 100000)
            {
                cText += InwordBelow1000(nValue / 100000) + "Lakh ";
                nValue %= 100000;
            }
            if (nValue >= 1000)
            {
                cText += InwordBelow1000(nValue / 1000) + "Thousand ";
                nValue %= 1000;
            }
            return cText + InwordBelow1000(nValue);
        }

        // An amount in words the Indian way (Crore, Lakh, Thousand), paise after "And", ending
        // in "Only", e.g. 150000.50 gives "One Lakh Fifty Thousand And Fifty Paise Only".
        public static string Inword(double nAmount)
        {
            nAmount = Math.Round(Math.Abs(nAmount), 2);
            long nWhole = (long)Math.Floor(nAmount);
            long nPaise = (long)Math.Round((nAmount - nWhole) * 100);
            string cText = InwordWhole(nWhole);
            if (nPaise > 0)
                cText += (cText.Trim() == "" ? "" : "And ") + InwordBelow1000(nPaise) + "Paise ";
            if (cText.Trim() == "")
                cText = "Zero ";
            return Regex.Replace(cText, " +", " ").Trim() + " Only";
        }

        #endregion

        #region Screens

        // A screen's type by its full name ("Transaction.frmSaleMst") in the loaded assemblies,
        // loading Transaction.dll / Liabrary.dll from the program folder first when they are not
        // loaded yet.
        public static Type FindFormType(string cFormName)
        {
            Type type = FindLoadedType(cFormName);
            if (type != null)
                return type;
            foreach (string cDll in new[] { "Transaction.dll", "Liabrary.dll" })
            {
                string cPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cDll);
                string cAsmName = Path.GetFileNameWithoutExtension(cDll);
                if (File.Exists(cPath) && !AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == cAsmName))
                    Assembly.LoadFrom(cPath);
            }
            return FindLoadedType(cFormName);
        }

        private static Type FindLoadedType(string cFormName)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = asm.GetType(cFormName, false, true);
                if (type != null && typeof(Form).IsAssignableFrom(type))
                    return type;
            }
            return null;
        }

        // Sets a field or property of a screen by name (Param_NewInstance, MenuName, ParamCombo of
        // frmNavigation) when the screen has it.
        private static void SetFormMember(Form frm, string cName, object value)
        {
            Type type = frm.GetType();
            FieldInfo fi = type.GetField(cName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
            if (fi != null && (value == null || fi.FieldType.IsInstanceOfType(value)))
            {
                fi.SetValue(frm, value);
                return;
            }
            PropertyInfo pi = type.GetProperty(cName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (pi != null && pi.CanWrite && (value == null || pi.PropertyType.IsInstanceOfType(value)))
                pi.SetValue(frm, value);
        }

        private static Form CreateForm(Type type, object[] aArgs)
        {
            return (Form)Activator.CreateInstance(type, aArgs ?? new object[0]);
        }

        // Opens a screen by its full name as an MDI child of oParent: cParam is the entry code
        // ("SALE", "OPEN", ...) that the screen reads from Param_NewInstance, aArgs the
        // constructor's arguments, cMenuName the menu item (for rights and print files). A screen
        // that is not in this build is reported in a message box.
        public static void OpenChildForm(Form oParent, string cFormName, string cParam = null, object[] aArgs = null, string cMenuName = null)
        {
            Type type = FindFormType(cFormName);
            if (type == null)
            {
                MessageBox.Show(oParent, "The screen " + cFormName + " is not in this build.", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Form frm = CreateForm(type, aArgs);
            if (cParam != null)
                SetFormMember(frm, "Param_NewInstance", cParam);
            if (cMenuName != null)
                SetFormMember(frm, "MenuName", cMenuName);
            if (oParent != null && oParent.IsMdiContainer)
                frm.MdiParent = oParent;
            frm.Show();
        }

        // Opens a screen by name as a dialog from a grid or combo: oArg goes to the screen's
        // constructor when it takes one (the screen writes its answer into oArg's Tag), oCombo to
        // its ParamCombo.
        public static void OpenForm(string cFormName, ComboBox oCombo, object oArg)
        {
            Type type = FindFormType(cFormName);
            if (type == null)
            {
                MessageBox.Show("The screen " + cFormName + " is not in this build.", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool lArgCtor = oArg != null && type.GetConstructor(new[] { oArg.GetType() }) != null;
            using (Form frm = CreateForm(type, lArgCtor ? new[] { oArg } : null))
            {
                SetFormMember(frm, "ParamCombo", oCombo);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        #endregion

        #region Menus and rights

        private static IEnumerable<ToolStripMenuItem> AllMenuItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                    continue;
                yield return menuItem;
                foreach (ToolStripMenuItem child in AllMenuItems(menuItem.DropDownItems))
                    yield return child;
            }
        }

        // Applies the logged-in user's rights (common UserAuth: UserId, MenuName, IsAllow) to the
        // menu: an item denied to the user is hidden. An administrator sees every item.
        public static void FillMenu(MenuStrip menuStrip)
        {
            if (GlobalVars.IsAdminUser)
                return;
            HashSet<string> aDenied = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (SqlConnection cn = NewConnection())
            using (SqlCommand cmd = new SqlCommand("Select isnull(MenuName,'') MenuName from " + GlobalVars.gComDatabase + ".dbo.UserAuth " +
                                                   "Where isnull(UserId,0) = @UserId And isnull(IsAllow,'Y') = 'N'", cn))
            {
                cmd.Parameters.AddWithValue("@UserId", GlobalVars.gnUserID);
                cn.Open();
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                        aDenied.Add(Extension.Tostring(dr[0]).Trim());
                }
            }
            foreach (ToolStripMenuItem item in AllMenuItems(menuStrip.Items))
            {
                if (aDenied.Contains(item.Name))
                    item.Visible = false;
            }
        }

        public static class GetAllMenuStripItems
        {
            // Writes every menu item (name, text, parent) into the common MenuMst, adding the ones
            // that are not there and renaming the ones whose text changed, so the rights screen
            // lists the present menu.
            public static void UpdateMenuMstTable(MenuStrip menuStrip)
            {
                using (SqlConnection cn = NewConnection())
                {
                    cn.Open();
                    foreach (ToolStripMenuItem item in AllMenuItems(menuStrip.Items))
                    {
                        string cParent = item.OwnerItem == null ? "" : item.OwnerItem.Name;
                        using (SqlCommand cmd = new SqlCommand(
                            "If Exists(Select 1 from " + GlobalVars.gComDatabase + ".dbo.MenuMst Where MenuName = @MenuName) " +
                            "Update " + GlobalVars.gComDatabase + ".dbo.MenuMst set MenuText = @MenuText, ParentMenu = @ParentMenu Where MenuName = @MenuName " +
                            "Else Insert into " + GlobalVars.gComDatabase + ".dbo.MenuMst(MenuName,MenuText,ParentMenu) Values(@MenuName,@MenuText,@ParentMenu)", cn))
                        {
                            cmd.Parameters.AddWithValue("@MenuName", item.Name);
                            cmd.Parameters.AddWithValue("@MenuText", item.Text.Replace("&", ""));
                            cmd.Parameters.AddWithValue("@ParentMenu", cParent);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        #endregion

        #region Next year and settings

        // Creates the next financial year of the open company: a copy of its CompMst row one
        // year on, linked both ways (PrevYr*/NextYr*), with its own database and tables.
        public static void CreateNextYear()
        {
            DataTable tblComp = new DataTable();
            using (SqlConnection cn = NewConnection())
            using (SqlDataAdapter da = new SqlDataAdapter("Select * from " + GlobalVars.gComDatabase + ".dbo.CompMst Where CompId = @CompId", cn))
            {
                da.SelectCommand.Parameters.AddWithValue("@CompId", GlobalVars.gnCompId);
                da.Fill(tblComp);
            }
            if (tblComp.Rows.Count == 0)
                return;
            DataRow comp = tblComp.Rows[0];
            if (Extension.ToInt32(comp["NextYrCompId"]) > 0)
            {
                MessageBox.Show("Next year is already created : " + Extension.Tostring(comp["NextYrDbName"]), "Alert Message!");
                return;
            }
            comp["FromDate"] = GlobalVars.FyStartDate.AddYears(1);
            comp["ToDate"] = GlobalVars.FyEndDate.AddYears(1);
            comp["PrevYrCompId"] = GlobalVars.gnCompId;
            comp["PrevYrDbName"] = GlobalVars.gCurDatabase;
            comp["NextYrCompId"] = DBNull.Value;
            comp["NextYrDbName"] = DBNull.Value;
            comp["DbName"] = DBNull.Value;
            List<DataColumn> aCols = tblComp.Columns.Cast<DataColumn>().Where(c => !c.ColumnName.Equals("CompId", StringComparison.OrdinalIgnoreCase)).ToList();
            List<SqlParameter> aParams = aCols.Select((c, i) => new SqlParameter("@p" + i.ToString(), comp[c] ?? DBNull.Value)).ToList();
            int nNewCompId = Extension.ToInt32(ExecScalar("Insert into " + GlobalVars.gComDatabase + ".dbo.CompMst (" + string.Join(",", aCols.Select(c => "[" + c.ColumnName + "]")) + ") " +
                                                          "Values (" + string.Join(",", aParams.Select(p => p.ParameterName)) + "); Select scope_identity()", aParams.ToArray()));
            string cDbName = GlobalVars.gComDatabase + "Yr" + GlobalVars.FyStartDate.AddYears(1).Year.ToString() + "Id" + nNewCompId.ToString();
            ExecuteNonQuery("Update " + GlobalVars.gComDatabase + ".dbo.CompMst set DbName = @DbName Where CompId = @CompId",
                new SqlParameter("@DbName", cDbName), new SqlParameter("@CompId", nNewCompId));
            ExecuteNonQuery("Update " + GlobalVars.gComDatabase + ".dbo.CompMst set NextYrCompId = @NextYrCompId, NextYrDbName = @NextYrDbName Where CompId = @CompId",
                new SqlParameter("@NextYrCompId", nNewCompId), new SqlParameter("@NextYrDbName", cDbName), new SqlParameter("@CompId", GlobalVars.gnCompId));
            ExecuteSQL("Create Database " + cDbName);

            string cCurDatabase = GlobalVars.gCurDatabase;
            GlobalVars.gCurDatabase = cDbName;
            try
            {
                using (frmUpdateTables frm = new frmUpdateTables("C"))
                    frm.ShowDialog();
                ExecuteSQL("Insert into " + cDbName + ".dbo.ScheduleMst(Type,SchGroup,SchHead,Schedule,SubSchedule) select Type,SchGroup,SchHead,Schedule,SubSchedule from " + cCurDatabase + ".dbo.ScheduleMst");
            }
            finally
            {
                GlobalVars.gCurDatabase = cCurDatabase;
            }
            MessageBox.Show("Next year created : " + GlobalVars.gcCompName + " [" + GlobalVars.FyStartDate.AddYears(1).ToString("dd/MM/yyyy") + " To " + GlobalVars.FyEndDate.AddYears(1).ToString("dd/MM/yyyy") + "]", "Alert Message!");
        }

        // Replaces the rows of a common table by the rows of tblSource (columns both have).
        private static void ImportRows(DataTable tblSource, string cTable)
        {
            DataTable tblTarget = new DataTable();
            FillTable(tblTarget, "Select * from " + GlobalVars.gComDatabase + ".dbo." + cTable + " Where 1 = 0");
            List<string> aCols = tblTarget.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(c => tblSource.Columns.Contains(c)).ToList();
            using (SqlConnection cn = NewConnection())
            {
                cn.Open();
                using (SqlTransaction tr = cn.BeginTransaction())
                {
                    using (SqlCommand cmd = new SqlCommand("Delete from " + GlobalVars.gComDatabase + ".dbo." + cTable, cn, tr))
                        cmd.ExecuteNonQuery();
                    string cInsert = "Set Identity_Insert " + GlobalVars.gComDatabase + ".dbo." + cTable + " On; " +
                                     "Insert into " + GlobalVars.gComDatabase + ".dbo." + cTable + " (" + string.Join(",", aCols.Select(c => "[" + c + "]")) + ") " +
                                     "Values (" + string.Join(",", aCols.Select((c, i) => "@p" + i.ToString())) + "); " +
                                     "Set Identity_Insert " + GlobalVars.gComDatabase + ".dbo." + cTable + " Off";
                    foreach (DataRow row in tblSource.Rows)
                    {
                        using (SqlCommand cmd = new SqlCommand(cInsert, cn, tr))
                        {
                            for (int i = 0; i < aCols.Count; i++)
                                cmd.Parameters.AddWithValue("@p" + i.ToString(), row[aCols[i]] ?? DBNull.Value);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tr.Commit();
                }
            }
        }

        private static string AskFile(FileDialog dialog)
        {
            using (dialog)
            {
                dialog.Filter = "Settings (*.xml)|*.xml";
                dialog.FileName = "RepSettings.xml";
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }

        // Writes the report settings (common UserRepXml) to an XML file the user picks.
        public static void RepExportRepSettings()
        {
            string cFile = AskFile(new SaveFileDialog());
            if (cFile == "")
                return;
            DataTable tbl = new DataTable("UserRepXml");
            FillTable(tbl, "Select * from " + GlobalVars.gComDatabase + ".dbo.UserRepXml");
            tbl.WriteXml(cFile, XmlWriteMode.WriteSchema);
            MessageBox.Show("Report settings exported to " + cFile, "Alert Message!");
        }

        // Reads the report settings into the common UserRepXml: with lDefault from RepSettings.xml
        // in the program folder (nothing happens when there is none), else from a file the user
        // picks.
        public static void RepImportRepSettings(bool lDefault)
        {
            string cFile = lDefault ? Path.Combine(Application.StartupPath, "RepSettings.xml") : AskFile(new OpenFileDialog());
            if (cFile == "" || !File.Exists(cFile))
                return;
            DataTable tbl = new DataTable();
            tbl.ReadXml(cFile);
            ImportRows(tbl, "UserRepXml");
            if (!lDefault)
                MessageBox.Show("Report settings imported from " + cFile, "Alert Message!");
        }

        // Reads settings exported from another installation (an XML data set whose tables are
        // common tables, e.g. UserRepXml, ScreenMst) into the common database.
        public static void ImportSettings()
        {
            string cFile = AskFile(new OpenFileDialog());
            if (cFile == "")
                return;
            DataSet ds = new DataSet();
            ds.ReadXml(cFile);
            foreach (DataTable tbl in ds.Tables)
                ImportRows(tbl, tbl.TableName);
            MessageBox.Show("Settings imported from " + cFile, "Alert Message!");
        }

        #endregion
    }
}
