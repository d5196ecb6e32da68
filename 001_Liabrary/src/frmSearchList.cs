/*
 * Shows the rows of a query in a read-only grid and hands back the row or rows picked. The caller
 * sets SQLQuery, DisplayFields and MultiSelect before the form loads, because OnLoad reads them
 * once to run the query and build the columns; after the form closes, the caller reads Result.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Liabrary
{
    // The search list that frmLrSaleMst.ListFromOrder opens: the rows of SQLQuery, the
    // DisplayFields ("field, width, caption") shown, one row or (MultiSelect) several picked with
    // Enter or a double click; Result holds them (null when none).
    public class frmSearchList : Form
    {
        public List<DataRowView> Result;
        public Control LinkControl;
        public bool MultiSelect, RefreshData;
        /// <summary>
        /// Each entry is split on commas into name, width and caption, as in "AccName, 200, Name";
        /// the name serves as both the grid column's name and the table column it binds to.
        /// </summary>
        public List<string> DisplayFields = new List<string>();
        public string SQLQuery = "";
        private readonly DataGridView grdList = new DataGridView { Name = "grdList", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public frmSearchList(FormStartPosition oPosition)
        {
            StartPosition = oPosition;
            KeyPreview = true;
            Controls.Add(grdList);
            grdList.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            frmSelectionList.KeepSelectionOnCtrlClick(grdList);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            DataTable tbl = new DataTable();
            BaseClass.FillTable(tbl, SQLQuery);
            foreach (string cField in DisplayFields)
            {
                string[] a = cField.Split(',');
                grdList.Columns.Add(new DataGridViewTextBoxColumn { Name = a[0].Trim(), DataPropertyName = a[0].Trim(), Width = Extension.ToInt32(a[1].Trim()), HeaderText = a[2].Trim() });
            }
            // The grid's own MultiSelect decides whether Ctrl and Shift clicks can pick more than
            // one row.
            grdList.MultiSelect = MultiSelect;
            grdList.DataSource = new DataView(tbl);
            base.OnLoad(e);
        }

        private void Pick()
        {
            // Sorting by Index returns the picks in list order, not in click order; unlike
            // frmSelectionList, nothing falls back to the current row when no row is selected.
            Result = grdList.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (DataRowView)r.DataBoundItem).ToList();
            if (Result.Count == 0)
                Result = null;
            Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter is caught here at form level, before the grid gets it; the grid would
            // otherwise move to the next row.
            if (keyData == Keys.Enter) { Pick(); return true; }
            if (keyData == Keys.Escape) { Result = null; Close(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
