using System;
using System.Collections.Generic;
using System.Data;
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
    
        // Called when the program closes. The print path (PrintExcelFile) keeps no Excel
        // application open, so there is nothing left to close.
        public static void CloseExcel()
        {
        }
}
}
