using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Liabrary
{
    // The grid's pick list, as its designer sets it: Method_For_List names the method of the
    // grid's screen that gives the list (a DataTable), called with SubParameters. F4 or a double
    // click on the cell of the first Fields_TO_Display (the bank voucher's read-only Bill.No.)
    // shows the list in frmSelectionList with those fields; the picked row's Fields_TO_Update go
    // into the line, each into the column bound to that field or named Col and the field. A pick
    // in the blank row adds the line through the lines' source first. The screen then works the
    // line out in its CellValidated, raised with no cell (e null), as it takes a line filled from
    // the list.
    public partial class ZalverioDataGridView
    {
        private DataGridViewColumn FieldColumn(string cField)
        {
            return Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => string.Equals(c.DataPropertyName, cField, StringComparison.OrdinalIgnoreCase))
                ?? Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => string.Equals(c.Name, "Col" + cField, StringComparison.OrdinalIgnoreCase));
        }

        private bool InPickListCell()
        {
            return !string.IsNullOrWhiteSpace(Method_For_List) && Fields_TO_Display != null && Fields_TO_Display.Count > 0
                && CurrentCell != null && CurrentCell.OwningColumn == FieldColumn(Fields_TO_Display[0]);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F4 && InPickListCell())
            {
                OpenPickList();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && CurrentCell?.RowIndex == e.RowIndex && CurrentCell.ColumnIndex == e.ColumnIndex && InPickListCell())
                OpenPickList();
        }

        private void OpenPickList()
        {
            Form frm = FindForm();
            MethodInfo method = frm?.GetType().GetMethod(Method_For_List.Trim(), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (!(method?.Invoke(frm, SubParameters?.ToArray() ?? new object[0]) is DataTable tbl))
                return;
            List<DataRowView> aPicked;
            using (var frmList = new frmSelectionList("", frm.Name, "", Name, null, '\0', default(System.Drawing.Point), Fields_TO_Display, tbl))
            {
                frmList.ShowDialog(frm);
                aPicked = frmList.Result;
            }
            // Entry goes on in the grid (Mono leaves the focus nowhere once the list closes).
            Focus();
            if (aPicked == null || aPicked.Count == 0)
                return;
            if (InBlankRow(CurrentCell.RowIndex))
            {
                // The blank row: the line is added through the source, and becomes current.
                if (!bsSource.AllowNew)
                    return;
                int nCol = CurrentCell.ColumnIndex;
                bsSource.AddNew();
                CurrentCell = this[nCol, bsSource.Position];
            }
            DataGridViewRow row = CurrentRow;
            foreach (string cField in Fields_TO_Update)
            {
                DataGridViewColumn col = FieldColumn(cField);
                if (col != null && tbl.Columns.Contains(cField))
                    row.Cells[col.Index].Value = aPicked[0][cField] == DBNull.Value ? null : aPicked[0][cField];
            }
            OnCellValidated(null);
            if (TabOnEnterKey)
                MoveToNextEntryCell();
        }
    }
}
