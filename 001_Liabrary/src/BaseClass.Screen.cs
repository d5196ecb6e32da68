using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Liabrary
{
    // Screen helpers of BaseClass: grid footers, the add/less grid, per-user screen settings,
    // formula evaluation and the print-file look-ups.
    public static partial class BaseClass
    {
        #region Footer
        // Puts a one-row grid "grdFooter_<grid>" on the form just under the grid. It has one
        // column for each grid column, in the same order and width; the footer column's name is
        // "txtT" + the grid column's DataPropertyName (e.g. Amt -> txtTAmt), the name the screens'
        // formulas read totals by.
        public static void CreateFooter(Form frm, DataGridView grd)
        {
            string cName = "grdFooter_" + grd.Name;
            if (frm.Controls[cName] != null)
                return;
            var footer = new DataGridView();
            footer.Name = cName;
            footer.ReadOnly = true;
            footer.TabStop = false;
            footer.AllowUserToAddRows = false;
            footer.AllowUserToDeleteRows = false;
            footer.AllowUserToResizeColumns = false;
            footer.AllowUserToResizeRows = false;
            footer.ColumnHeadersVisible = false;
            footer.RowHeadersVisible = grd.RowHeadersVisible;
            footer.RowHeadersWidth = grd.RowHeadersWidth;
            footer.ScrollBars = ScrollBars.None;
            footer.BackgroundColor = grd.BackgroundColor;
            footer.DefaultCellStyle.Font = grd.RowTemplate.DefaultCellStyle.Font ?? grd.Font;
            footer.DefaultCellStyle.BackColor = Color.LightYellow;
            foreach (DataGridViewColumn col in grd.Columns)
            {
                var fcol = new DataGridViewTextBoxColumn();
                string cField = col.DataPropertyName;
                if (string.IsNullOrEmpty(cField))
                    cField = col.Name.StartsWith("Col", StringComparison.OrdinalIgnoreCase) ? col.Name.Substring(3) : col.Name;
                fcol.Name = "txtT" + cField;
                fcol.Width = col.Width;
                fcol.Visible = col.Visible;
                fcol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                if (col is ZalverioTextBoxColumn zcol && zcol.DisplayFormat != "")
                    fcol.DefaultCellStyle.Format = zcol.DisplayFormat;
                else if (col.DefaultCellStyle.Format != "")
                    fcol.DefaultCellStyle.Format = col.DefaultCellStyle.Format;
                footer.Columns.Add(fcol);
            }
            footer.Rows.Add();
            footer.Height = footer.Rows[0].Height + 3;
            footer.Width = grd.Width;
            footer.Anchor = grd.Anchor & ~AnchorStyles.Top | AnchorStyles.Bottom;
            // The grid gives up the height the footer takes.
            grd.Height -= footer.Height;
            Point pt = grd.Parent == frm ? new Point(grd.Left, grd.Bottom) : frm.PointToClient(grd.Parent.PointToScreen(new Point(grd.Left, grd.Bottom)));
            footer.Location = pt;
            frm.Controls.Add(footer);
            footer.BringToFront();

            grd.ColumnWidthChanged += (s, e) => footer.Columns[e.Column.Index].Width = e.Column.Width;
            grd.ColumnStateChanged += (s, e) => footer.Columns[e.Column.Index].Visible = e.Column.Visible;
            grd.Scroll += (s, e) =>
            {
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                    footer.HorizontalScrollingOffset = grd.HorizontalScrollingOffset;
            };
            if (grd is ZalverioDataGridView zgrd)
                zgrd.Footer = footer;
        }

        // Totals the named grid columns into the grid's footer (CreateFooter), each under its
        // column. Without names the columns marked SumThisColumn are totalled.
        public static void UpdateFooterTotalNew(DataGridView grd, string[] aColumns)
        {
            DataGridView footer = (grd as ZalverioDataGridView)?.Footer;
            if (footer == null)
            {
                Form frm = grd.FindForm();
                footer = frm?.Controls["grdFooter_" + grd.Name] as DataGridView;
            }
            if (footer == null || footer.Rows.Count == 0)
                return;
            IEnumerable<DataGridViewColumn> cols;
            if (aColumns == null || aColumns.Length == 0)
                cols = grd.Columns.Cast<DataGridViewColumn>().Where(c => (c as ZalverioTextBoxColumn)?.SumThisColumn == true);
            else
                cols = aColumns.Where(c => !string.IsNullOrEmpty(c) && grd.Columns.Contains(c)).Select(c => grd.Columns[c]).Distinct();
            foreach (DataGridViewColumn col in cols)
            {
                double nTotal = 0;
                foreach (DataGridViewRow row in grd.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    object val = row.Cells[col.Index].Value;
                    if (val != null && val != DBNull.Value && double.TryParse(Convert.ToString(val), out double n))
                        nTotal += n;
                }
                if (col.Index < footer.Columns.Count)
                    footer.Rows[0].Cells[col.Index].Value = nTotal;
            }
        }
        #endregion

        #region Add/less grid
        // Puts the add/less (charges) grid "grdAddLessGrid" on the form at top/left, with the
        // columns the screens read: ColCaption, ColPerc, ColSign, ColAmount, ColAccId,
        // ColFormula, ColRndOff. Its rows come from SetAddLessGridFromXML.
        public static void CreateAddLessGrid(Form frm, int nTop, int nLeft, int nHeight)
        {
            if (frm.Controls["grdAddLessGrid"] != null)
                return;
            var grd = new AddLessGridView();
            grd.Name = "grdAddLessGrid";
            grd.Location = new Point(nLeft, nTop);
            grd.Size = new Size(270, nHeight);
            grd.AllowUserToAddRows = false;
            grd.AllowUserToDeleteRows = false;
            grd.RowHeadersVisible = false;
            grd.ColumnHeadersVisible = false;
            grd.BackgroundColor = Color.White;
            grd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            grd.TabOnEnterKey = true;
            grd.Columns.Add(new DataGridViewTextBoxColumn { Name = "ColCaption", HeaderText = "Caption", Width = 110, ReadOnly = true });
            grd.Columns.Add(new ZalverioTextBoxColumn { Name = "ColPerc", HeaderText = "%", Width = 45, DataType = enumDataType.Numeric, DisplayFormat = "N2" });
            grd.Columns.Add(new DataGridViewTextBoxColumn { Name = "ColSign", HeaderText = "+/-", Width = 20, ReadOnly = true });
            grd.Columns.Add(new ZalverioTextBoxColumn { Name = "ColAmount", HeaderText = "Amount", Width = 90, DataType = enumDataType.Amount, DisplayFormat = "N2", AllowNegative = true });
            grd.Columns.Add(new DataGridViewTextBoxColumn { Name = "ColAccId", Visible = false });
            grd.Columns.Add(new DataGridViewTextBoxColumn { Name = "ColFormula", Visible = false });
            grd.Columns.Add(new DataGridViewTextBoxColumn { Name = "ColRndOff", Visible = false });
            grd.Columns["ColPerc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grd.Columns["ColAmount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            frm.Controls.Add(grd);
            grd.BringToFront();
        }
        #endregion

        #region Lists, formulas, formats
        // True when the list already holds the item.
        public static bool FindInList(this List<string> lst, string cItem)
        {
            return lst != null && lst.Contains(cItem);
        }

        // Works out an arithmetic formula ("(100 * 5) / 100 + 2") and returns its value; an
        // empty formula gives 0. A formula that cannot be worked out gives 0, with a message
        // when lMsg is set.
        public static object Evaluate(string cFormula, bool lMsg = true)
        {
            if (string.IsNullOrWhiteSpace(cFormula))
                return 0d;
            try
            {
                using (var tbl = new DataTable())
                {
                    object oResult = tbl.Compute(cFormula, "");
                    return oResult == DBNull.Value ? 0d : Convert.ToDouble(oResult);
                }
            }
            catch (Exception ex)
            {
                if (lMsg)
                    MessageBox.Show("Invalid formula : " + cFormula + "\n" + ex.Message, "Alert Message!");
                return 0d;
            }
        }

        // The StringFormat that draws a text with the given alignment.
        public static StringFormat SetFormat(enumAlign align)
        {
            var sf = new StringFormat { LineAlignment = StringAlignment.Center };
            switch (align)
            {
                case enumAlign.Left:
                    sf.Alignment = StringAlignment.Near;
                    break;
                case enumAlign.Right:
                    sf.Alignment = StringAlignment.Far;
                    break;
                default:
                    sf.Alignment = StringAlignment.Center;
                    break;
            }
            return sf;
        }
        #endregion
    
        #region Settings and print files
        // Rows of a SELECT with parameters, through the core's connection.
        public static DataTable FillTable(string cSQL, params SqlParameter[] aParams)
        {
            var tbl = new DataTable();
            using (SqlConnection cn = NewConnection())
            using (SqlCommand cmd = new SqlCommand(cSQL, cn))
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                cmd.Parameters.AddRange(aParams);
                da.Fill(tbl);
            }
            return tbl;
        }

        // The user's settings of a screen or one of its grids (UserFormXml), else those for every
        // user (UserId 0), else null.
        private static XElement ReadUserXml(string cFormName, string cCtrlName)
        {
            DataTable tbl = FillTable("Select XmlData From " + GlobalVars.gComDatabase + ".dbo.UserFormXml " +
                                      "Where FormName = @FormName And CtrlName = @CtrlName And isnull(UserId,0) In (@UserId, 0) " +
                                      "Order By isnull(UserId,0) Desc",
                                      new SqlParameter("@FormName", cFormName), new SqlParameter("@CtrlName", cCtrlName ?? ""), new SqlParameter("@UserId", GlobalVars.gnUserID));
            if (tbl.Rows.Count == 0 || Convert.ToString(tbl.Rows[0]["XmlData"]).Trim() == "")
                return null;
            return XElement.Parse(Convert.ToString(tbl.Rows[0]["XmlData"]));
        }

        private static bool IsYes(string cValue)
        {
            cValue = (cValue ?? "").Trim().ToUpperInvariant();
            return cValue == "Y" || cValue == "YES" || cValue == "TRUE" || cValue == "1";
        }

        // The screen's settings: each <Field Name="..." Value="..."/> sets the screen's public
        // field or property of that name (flags take Y/N).
        public static void SetFormFromXML(string cFormName, Form frm)
        {
            XElement xml = ReadUserXml(cFormName, "");
            if (xml == null)
                return;
            foreach (XElement fld in xml.Elements("Field"))
            {
                string cName = (string)fld.Attribute("Name");
                string cValue = (string)fld.Attribute("Value") ?? "";
                FieldInfo fi = frm.GetType().GetField(cName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                PropertyInfo pi = fi == null ? frm.GetType().GetProperty(cName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) : null;
                Type type = fi?.FieldType ?? (pi != null && pi.CanWrite ? pi.PropertyType : null);
                if (type == null)
                    continue;
                object oValue = type == typeof(bool) ? IsYes(cValue) : Convert.ChangeType(cValue, type, CultureInfo.InvariantCulture);
                if (fi != null)
                    fi.SetValue(frm, oValue);
                else
                    pi.SetValue(frm, oValue);
            }
        }

        // The user's layout of a grid: each <Column Name=.../> may set Visible, Width, HeaderText,
        // DisplayIndex and Formula (into the column's Tag, where the screens read their line
        // formulas, e.g. "#colAmt#*#ColIGstPer#/100"); DefRateAppName names the grid's default
        // rate column.
        public static void SetGridFromXML(string cFormName, string cGridName, DataGridView grd)
        {
            XElement xml = ReadUserXml(cFormName, cGridName);
            if (xml == null)
                return;
            if (grd is ZalverioDataGridView zgrd && xml.Attribute("DefRateAppName") != null)
                zgrd.m_DefRateAppName = (string)xml.Attribute("DefRateAppName");
            foreach (XElement c in xml.Elements("Column"))
            {
                string cName = (string)c.Attribute("Name");
                if (cName == null || !grd.Columns.Contains(cName))
                    continue;
                DataGridViewColumn col = grd.Columns[cName];
                if (c.Attribute("Visible") != null)
                    col.Visible = IsYes((string)c.Attribute("Visible"));
                if (c.Attribute("Width") != null)
                    col.Width = (int)c.Attribute("Width");
                if (c.Attribute("HeaderText") != null)
                    col.HeaderText = (string)c.Attribute("HeaderText");
                if (c.Attribute("DisplayIndex") != null && (int)c.Attribute("DisplayIndex") < grd.Columns.Count)
                    col.DisplayIndex = (int)c.Attribute("DisplayIndex");
                if (c.Attribute("Formula") != null)
                    col.Tag = (string)c.Attribute("Formula");
            }
        }

        // The add/less rows of a screen: each <Row/> gives a caption, percent, sign, account,
        // formula and round-off; row n's amount cell is tagged AdLsFld<n>Amt, the field it goes to.
        public static void SetAddLessGridFromXML(string cFormName, string cGridName, DataGridView grd, object oArg = null)
        {
            grd.Rows.Clear();
            XElement xml = ReadUserXml(cFormName, cGridName);
            if (xml == null)
                return;
            int n = 0;
            foreach (XElement r in xml.Elements("Row"))
            {
                n++;
                int i = grd.Rows.Add();
                DataGridViewRow row = grd.Rows[i];
                row.Cells["ColCaption"].Value = (string)r.Attribute("Caption") ?? "";
                row.Cells["ColPerc"].Value = double.TryParse((string)r.Attribute("Perc"), NumberStyles.Any, CultureInfo.InvariantCulture, out double nPerc) ? nPerc : 0d;
                row.Cells["ColSign"].Value = (string)r.Attribute("Sign") ?? "+";
                row.Cells["ColAmount"].Value = 0d;
                row.Cells["ColAccId"].Value = int.TryParse((string)r.Attribute("AccId"), out int nAccId) ? nAccId : 0;
                row.Cells["ColFormula"].Value = (string)r.Attribute("Formula") ?? "";
                row.Cells["ColRndOff"].Value = (string)r.Attribute("RndOff") ?? "N";
                row.Cells["ColAmount"].Tag = "AdLsFld" + n.ToString() + "Amt";
            }
        }

        // The print templates of a screen and menu (FormExcel), those of the book first.
        public static List<string> GetPrintFileName(object sender, string cFormName, string cMenuName, int nBookId = 0, int nOption = 0)
        {
            DataTable tbl = FillTable("Select isnull(cFileName,'') cFileName From " + GlobalVars.gComDatabase + ".dbo.FormExcel " +
                                      "Where isnull(cFormName,'') = @FormName And isnull(MenuName,'') = @MenuName " +
                                      "And isnull(BookId,0) In (0, @BookId) Order By FormExcelId",
                                      new SqlParameter("@FormName", cFormName ?? ""), new SqlParameter("@MenuName", cMenuName ?? ""), new SqlParameter("@BookId", nBookId));
            var lst = tbl.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["cFileName"]).Trim()).Where(f => f != "").ToList();
            if (lst.Count == 0)
                MessageBox.Show("No print file is set for this screen.", "Information box");
            return lst;
        }

        // The FormExcel row of a screen's template (DefPrinter, DefCopy, PrintRows, ...), or null.
        public static DataRow GetFormExcelRow(string cFormName, string cMenuName, string cFileName)
        {
            DataTable tbl = FillTable("Select * From " + GlobalVars.gComDatabase + ".dbo.FormExcel " +
                                      "Where isnull(cFormName,'') = @FormName And isnull(MenuName,'') = @MenuName And isnull(cFileName,'') = @FileName",
                                      new SqlParameter("@FormName", cFormName ?? ""), new SqlParameter("@MenuName", cMenuName ?? ""), new SqlParameter("@FileName", cFileName ?? ""));
            return tbl.Rows.Count > 0 ? tbl.Rows[0] : null;
        }
        #endregion

        #region Related documents
        // True (with a message) when another document refers to this one: a table of the
        // company database, other than the document's own (<X>Mst, <X>Det, <X>SubDet, and
        // <X>Mst_EInvDel, the log of its cancelled e-invoice), holding
        // the key <X>Id = nId, or the key <X>DetId of one of its lines. Rows that carry this
        // document's own Entry and Code (its journal and bill rows) do not count.
        public static bool FindRelatedData(int nId, string cTable, string cEntry, string cCode)
        {
            string cPrefix = cTable.EndsWith("MST", StringComparison.OrdinalIgnoreCase) ? cTable.Substring(0, cTable.Length - 3) : cTable;
            foreach (string cKey in new[] { cPrefix + "Id", cPrefix + "DetId" })
            {
                // A line key counts for the lines of this document.
                string cIds = cKey == cPrefix + "Id" ? "@Id" : "(Select " + cKey + " From " + GlobalVars.gCurDatabase + ".dbo." + cPrefix + "Det Where " + cPrefix + "Id = @Id)";
                DataTable tblRef = FillTable("Select C.TABLE_NAME, " +
                                             "(Select Count(*) From " + GlobalVars.gCurDatabase + ".INFORMATION_SCHEMA.COLUMNS E Where E.TABLE_NAME = C.TABLE_NAME And E.COLUMN_NAME In ('Entry','Code')) OwnCols " +
                                             "From " + GlobalVars.gCurDatabase + ".INFORMATION_SCHEMA.COLUMNS C " +
                                             "Join " + GlobalVars.gCurDatabase + ".INFORMATION_SCHEMA.TABLES T On T.TABLE_NAME = C.TABLE_NAME And T.TABLE_TYPE = 'BASE TABLE' " +
                                             "Where C.COLUMN_NAME = @Key And C.TABLE_NAME Not In (@Mst, @Det, @SubDet, @EInvDel)",
                                             new SqlParameter("@Key", cKey), new SqlParameter("@Mst", cPrefix + "Mst"), new SqlParameter("@Det", cPrefix + "Det"), new SqlParameter("@SubDet", cPrefix + "SubDet"), new SqlParameter("@EInvDel", cPrefix + "Mst_EInvDel"));
                foreach (DataRow dr in tblRef.Rows)
                {
                    string cRefTable = Convert.ToString(dr["TABLE_NAME"]);
                    string cSql = "Select Count(*) From " + GlobalVars.gCurDatabase + ".dbo." + cRefTable + " Where " + cKey + " In (" + cIds + ")";
                    if (Convert.ToInt32(dr["OwnCols"]) == 2)
                        cSql += " And Not (isnull(Entry,'') = @Entry And isnull(Code,'') = @Code)";
                    DataTable tblCnt = FillTable(cSql, new SqlParameter("@Id", nId), new SqlParameter("@Entry", cEntry ?? ""), new SqlParameter("@Code", cCode ?? ""));
                    if (Convert.ToInt32(tblCnt.Rows[0][0]) > 0)
                    {
                        MessageBox.Show("This entry is used in " + cRefTable + "." + "\n" + "Change or deletion not possible", "Alert Message!");
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        // The name a document's PDF is written under: entry, number and series ("SORD_12A").
        public static string PDF_BillNoChr(string cEntry, string cNo, string cChr)
        {
            return (cEntry ?? "").Trim() + "_" + (cNo ?? "").Trim() + (cChr ?? "").Trim();
        }

        // Called when the program closes. The print path (PrintExcelFile) keeps no Excel
        // application open, so there is nothing left to close.
        public static void CloseExcel()
        {
        }
}
}
