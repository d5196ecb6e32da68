using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Liabrary
{
    // The pick list of saved documents (View) and of lookups: the rows of a table (or of cSql),
    // filtered as the user types; Enter or a double click picks the selected rows, Escape leaves
    // with no pick. Result holds the picked rows (null when none was picked). oColumns, a list of
    // column names (a grid's Fields_TO_Display), names the columns shown, in its order.
    public class frmSelectionList : Form
    {
        public List<DataRowView> Result;

        private readonly DataTable tblList;
        private readonly List<string> aShown;
        private readonly TextBox txtFind = new TextBox { Name = "txtFind", Dock = DockStyle.Top };
        private readonly DataGridView grdList = new DataGridView { Name = "grdList", Dock = DockStyle.Fill };

        public frmSelectionList(string cSql, string cFormName, string cCode, string cButtonName, object oParam = null, char cSearchType = '\0', Point oLocation = default(Point), object oColumns = null, DataTable tbl = null, object oFilter = null, string cOrderBy = "", object oArg = null, bool lShowAll = false)
        {
            tblList = tbl;
            aShown = (oColumns as IEnumerable<string>)?.ToList();
            if (tblList == null)
            {
                tblList = new DataTable();
                if (!string.IsNullOrWhiteSpace(cSql))
                    BaseClass.FillTable(tblList, cSql);
            }
            Text = "Selection List";
            StartPosition = oLocation == default(Point) ? FormStartPosition.CenterParent : FormStartPosition.Manual;
            Location = oLocation;
            Size = new Size(700, 450);
            KeyPreview = true;
            grdList.ReadOnly = true;
            grdList.AllowUserToAddRows = false;
            grdList.AllowUserToDeleteRows = false;
            grdList.RowHeadersVisible = false;
            grdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdList.MultiSelect = true;
            grdList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            grdList.DataSource = new DataView(tblList);
            grdList.DataBindingComplete += (s, e) =>
            {
                // The columns not shown (keys, …Id, or those oColumns leaves out) are picked with the row.
                foreach (DataGridViewColumn col in grdList.Columns)
                    col.Visible = Shown(col.Name);
                for (int i = 0; aShown != null && i < aShown.Count; i++)
                    if (grdList.Columns.Contains(aShown[i]))
                        grdList.Columns[aShown[i]].DisplayIndex = i;
            };
            grdList.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            KeepSelectionOnCtrlClick(grdList);
            txtFind.TextChanged += (s, e) => Filter();
            Controls.Add(grdList);
            Controls.Add(txtFind);
        }

        // Mono's grid makes a Ctrl+clicked row current before it toggles it, and the list's
        // position that follows clears the selection: the rows selected before are kept.
        internal static void KeepSelectionOnCtrlClick(DataGridView grdList)
        {
            List<DataGridViewRow> aSelected = null;
            grdList.MouseDown += (s, e) => aSelected = (ModifierKeys & Keys.Control) != 0 ? grdList.SelectedRows.Cast<DataGridViewRow>().ToList() : null;
            grdList.CellMouseDown += (s, e) => { if (aSelected != null && e.RowIndex >= 0) { bool lWas = aSelected.Contains(grdList.Rows[e.RowIndex]); aSelected.ForEach(r => r.Selected = true); grdList.Rows[e.RowIndex].Selected = lWas; } };
        }

        // Rows whose text in any shown column contains what was typed.
        private void Filter()
        {
            string cFind = txtFind.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            var aCols = tblList.Columns.Cast<DataColumn>().Where(c => Shown(c.ColumnName));
            ((DataView)grdList.DataSource).RowFilter = cFind == "" ? "" :
                string.Join(" Or ", aCols.Select(c => "Convert([" + c.ColumnName + "], 'System.String') Like '%" + cFind + "%'"));
        }

        private bool Shown(string cColumn)
        {
            return aShown != null ? aShown.Contains(cColumn, StringComparer.OrdinalIgnoreCase) : !cColumn.EndsWith("Id", StringComparison.OrdinalIgnoreCase);
        }

        private void Pick()
        {
            // The selected rows (Ctrl/Shift pick several), in list order.
            Result = grdList.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (DataRowView)r.DataBoundItem).ToList();
            if (Result.Count == 0 && grdList.CurrentRow?.DataBoundItem is DataRowView drv)
                Result.Add(drv);
            if (Result.Count == 0)
                Result = null;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter:
                    Pick();
                    return true;
                case Keys.Escape:
                    Result = null;
                    Close();
                    return true;
                case Keys.Down:
                case Keys.Up:
                    if (txtFind.Focused && grdList.Rows.Count > 0)
                    {
                        int n = Math.Max(0, Math.Min(grdList.Rows.Count - 1, (grdList.CurrentRow?.Index ?? -1) + (keyData == Keys.Down ? 1 : -1)));
                        grdList.CurrentCell = grdList.Rows[n].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        return true;
                    }
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
