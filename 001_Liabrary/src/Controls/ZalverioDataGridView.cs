using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Liabrary
{
    public partial class ZalverioDataGridView : DataGridView
    {
        public ZalverioDataGridView() { }
        public ZalverioDataGridView(IContainer container) : this() { container?.Add(this); }

        public List<string> Fields_TO_Display { get; set; } = new List<string>();
        public List<string> Fields_TO_SubDisplay { get; set; } = new List<string>();
        public List<string> Fields_TO_Update { get; set; } = new List<string>();
        public List<object> SubParameters { get; set; } = new List<object>();
        public string Method_For_List { get; set; } = "";
        public string Method_For_SubList { get; set; } = "";
        public int SelectionList_Width { get; set; }
        public int ColumnToSkip { get; set; } = -1;
        public bool FooterTotal { get; set; }
        public bool TabOnEnterKey { get; set; }
        // Name of the rate column a new row takes its rate from; SetGridFromXML sets it.
        public string m_DefRateAppName = "";
        // The totals grid that BaseClass.CreateFooter puts under this grid.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataGridView Footer { get; set; }

        // The lookup columns read their lists when the grid is first shown.
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            if (DesignMode)
                return;
            foreach (DataGridViewColumn col in Columns)
            {
                if (col is ZalverioComboColumn cbo && cbo.DataSource == null && cbo.SQLQuery != null && cbo.SQLQuery.Count > 0)
                    cbo.FillList();
            }
        }

        // The blank new row of a grid bound to a BindingSource takes a line as on .NET: the line
        // is added through the source (bsSource.AddNew, as the screens' own Add does) once, when
        // an edit begins in the blank row, and the edit goes on in that line. Mono's own path
        // (OnUserAddedRow: a line added on entering the blank row and again after each edit in
        // it, the grid's rows and current cell left out of step with the source) is not taken,
        // so moving through the blank row adds nothing.
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (bsSource == null)
                base.OnUserAddedRow(e);
        }

        // Entering the blank row, Mono's grid sets its source's position to the row's index; with
        // no line there yet the CurrencyManager keeps it on the last line, and the grid, told the
        // position moved (the blank row entered from another line: a click), made the last line
        // current, which then took what was typed. The blank row is entered again from there, as
        // from the last line (Down), where the position stays.
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            bool lSet = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            if (lSet && InBlankRow(rowIndex) && CurrentCellAddress.Y != rowIndex)
                lSet = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            return lSet;
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (bsSource == null || e.RowIndex != NewRowIndex || e.RowIndex < 0)
            {
                base.OnCellBeginEdit(e);
                return;
            }
            // The edit asked for in the blank row is begun in the new line instead, which then
            // takes the keystroke that asked for it (ProcessKeyEventArgs hands it to the editing
            // control once BeginEdit returns).
            e.Cancel = true;
            if (!bsSource.AllowNew)
                return;
            nNewLineCol = e.ColumnIndex;
            try
            {
                bsSource.AddNew();
                oUntouchedLine = bsSource.Current;
            }
            finally
            {
                nNewLineCol = -1;
            }
            if (CurrentCell != null && CurrentCell.RowIndex != NewRowIndex)
                BeginEdit(true);
        }

        // No line stands behind the blank row until entry begins in it, so the screens' handlers
        // of a line's cells, row and keys, which work on the lines' source's current line, are not
        // raised there (on .NET they work on the line the grid adds on entering its new row and
        // drops again when that row is left untouched); they are raised for the line once it is
        // added. The grid still moves on the keys.
        private bool InBlankRow(int nRow) => bsSource != null && nRow >= 0 && nRow == NewRowIndex;

        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            if (!InBlankRow(e.RowIndex))
                base.OnCellEnter(e);
        }

        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            if (!InBlankRow(e.RowIndex))
                base.OnCellLeave(e);
        }

        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            if (!InBlankRow(e.RowIndex))
                base.OnRowEnter(e);
        }

        protected override void OnRowLeave(DataGridViewCellEventArgs e)
        {
            if (!InBlankRow(e.RowIndex))
                base.OnRowLeave(e);
            if (oUntouchedLine != null && IsHandleCreated)
                BeginInvoke((MethodInvoker)DropUntouchedLine);
        }

        // A line added by an edit begun in the blank row (F2, F4, a click) is dropped again when
        // another row is made current with nothing typed or picked into it, as .NET drops its new
        // row left untouched.
        private object oUntouchedLine;

        private void DropUntouchedLine()
        {
            object oLine = oUntouchedLine;
            if (oLine == null || bsSource == null || CurrentRow?.DataBoundItem == oLine)
                return;
            oUntouchedLine = null;
            if (bsSource.Contains(oLine))
                bsSource.Remove(oLine);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (CurrentCell != null && InBlankRow(CurrentCell.RowIndex))
                e.Handled = ProcessDataGridViewKey(e);
            else
                base.OnKeyDown(e);
        }

        // .NET's BindingSource.AddNew makes the new item current, and the bound grid's current row
        // follows it; Mono's leaves the current item where it was once the list has one, so code
        // that fills bindingSourceDet.Current or the grid's CurrentRow after AddNew would write
        // into another line. A grid bound to a BindingSource makes the item that AddNew adds
        // current, as on .NET (the grid has its row by then: it took the source before this).
        private BindingSource bsSource;
        private bool lAddingNew;
        // The column of the blank row whose edit is adding a line: the line is entered there.
        private int nNewLineCol = -1;

        protected override void OnDataSourceChanged(System.EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (bsSource != null)
            {
                bsSource.AddingNew -= Source_AddingNew;
                bsSource.ListChanged -= Source_ListChanged;
                bsSource.CurrencyManager.MetaDataChanged -= Source_MetaDataChanged;
            }
            bsSource = DataSource as BindingSource;
            if (bsSource != null)
            {
                bsSource.AddingNew += Source_AddingNew;
                bsSource.ListChanged += Source_ListChanged;
                bsSource.CurrencyManager.MetaDataChanged += Source_MetaDataChanged;
            }
        }

        // A source that follows the current line of another (a line's pieces) takes the new
        // line's list. .NET's CurrencyManager brings its position within that list before the
        // grid hears of it; Mono's keeps the old one, and the grid then moved to a row that no
        // longer exists ("Parameter name: y": moving between lines with pieces, and Save). Mono
        // tells of the new list's fields first; the position is brought within the list there
        // (its setter would first end the edit of the old position's item, which the list no
        // longer has).
        private static readonly System.Reflection.FieldInfo fListPosition = typeof(CurrencyManager).GetField("listposition", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

        private void Source_MetaDataChanged(object sender, System.EventArgs e)
        {
            var cm = (CurrencyManager)sender;
            if (cm.Position >= cm.Count)
                fListPosition?.SetValue(cm, cm.Count - 1);
        }

        private void Source_AddingNew(object sender, AddingNewEventArgs e)
        {
            lAddingNew = true;
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            // .NET raises RowsAdded for the rows a bound grid makes from its source, and the
            // screens fill a line's looked-up columns there (the lines of a document found again);
            // Mono makes them without raising it.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                int nRows = System.Math.Min(Rows.Count - (NewRowIndex >= 0 ? 1 : 0), bsSource.Count);
                if (nRows > 0)
                    OnRowsAdded(new DataGridViewRowsAddedEventArgs(0, nRows));
                return;
            }
            if (e.ListChangedType != ListChangedType.ItemAdded || !lAddingNew)
                return;
            lAddingNew = false;
            if (bsSource.Position != e.NewIndex)
                bsSource.Position = e.NewIndex;
            if (e.NewIndex < Rows.Count && (CurrentCell == null || CurrentCell.RowIndex != e.NewIndex))
            {
                DataGridViewCell cell = nNewLineCol >= 0 ? Rows[e.NewIndex].Cells[nNewLineCol] : Rows[e.NewIndex].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null)
                    CurrentCell = cell;
            }
        }

        // Mono raises CellValidated from CommitEdit before it writes the edited value into the
        // cell; .NET writes it first and raises CellValidated while the cell is still in edit
        // mode. The screens' CellValidated handlers work the line out from the cells, so the
        // edited value goes into the cell first, as on .NET.
        //
        // A lookup cell (ZalverioComboColumn) whose edit chose another item of its list is
        // validated as a pick: the screens take a read-only lookup cell in CellValidated as one
        // whose item was picked from its list (the item cell then fills the line from the item
        // master) and OpenList as the list being open (a picked lot is not looked up as typed
        // text). The cell reads ReadOnly and the column OpenList while the handlers run.
        internal DataGridViewCell oPickedCell;

        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = CurrentCell;
            if (cell == null || !IsCurrentCellInEditMode || cell.ColumnIndex != e.ColumnIndex || cell.RowIndex != e.RowIndex)
            {
                base.OnCellValidated(e);
                return;
            }
            object oValue = cell.ParseFormattedValue(cell.EditedFormattedValue, cell.InheritedStyle, null, null);
            if (Extension.Tostring(oValue) != Extension.Tostring(cell.Value))
                oUntouchedLine = null;
            bool lPicked = cell.OwningColumn is ZalverioComboColumn && Extension.Tostring(oValue) != Extension.Tostring(cell.Value);
            cell.Value = oValue;
            if (!lPicked)
            {
                base.OnCellValidated(e);
                return;
            }
            var col = (ZalverioComboColumn)cell.OwningColumn;
            oPickedCell = cell;
            col.OpenList = true;
            try
            {
                base.OnCellValidated(e);
            }
            finally
            {
                oPickedCell = null;
                col.OpenList = false;
            }
        }

        // Enter moves to the next cell that takes entry (TabOnEnterKey), as Tab does.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (TabOnEnterKey && (keyData & Keys.KeyCode) == Keys.Enter && (keyData & (Keys.Shift | Keys.Control | Keys.Alt)) == 0)
            {
                EndEdit();
                return MoveToNextEntryCell();
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // F4 or Alt+Down opens a lookup cell's list, as on .NET (Mono's grid only begins the edit).
            if ((e.KeyCode == Keys.F4 && e.Modifiers == Keys.None || e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
                && CurrentCell?.OwningColumn is ZalverioComboColumn && !CurrentCell.ReadOnly && (IsCurrentCellInEditMode || BeginEdit(true) || IsCurrentCellInEditMode)
                && EditingControl is ComboBox cbo)
            {
                cbo.DroppedDown = true;
                return true;
            }
            // The arrows move in the list of a lookup cell being edited, as on .NET (Mono's grid
            // ends the edit and moves to the next row).
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && e.Modifiers == Keys.None && IsCurrentCellInEditMode && CurrentCell.OwningColumn is ZalverioComboColumn)
                return false;
            if (TabOnEnterKey && e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
                return MoveToNextEntryCell();
            return base.ProcessDataGridViewKey(e);
        }

        private bool MoveToNextEntryCell()
        {
            if (CurrentCell == null)
                return false;
            var cols = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && !c.ReadOnly && c.Index != ColumnToSkip && ColumnTabStop(c)).OrderBy(c => c.DisplayIndex).ToList();
            if (cols.Count == 0)
                return false;
            int nRow = CurrentCell.RowIndex;
            var next = cols.FirstOrDefault(c => c.DisplayIndex > CurrentCell.OwningColumn.DisplayIndex);
            if (next == null)
            {
                if (nRow + 1 >= Rows.Count)
                {
                    // Past the last cell focus leaves the grid, as Tab would.
                    return FindForm()?.SelectNextControl(this, true, true, true, true) ?? false;
                }
                nRow++;
                next = cols[0];
            }
            CurrentCell = this[next.Index, nRow];
            return true;
        }

        private static bool ColumnTabStop(DataGridViewColumn c)
        {
            if (c is ZalverioTextBoxColumn t) return t.TabStop;
            if (c is ZalverioComboColumn cb) return cb.TabStop;
            if (c is ZalverioMaskTextBoxColumn m) return m.TabStop;
            return true;
        }

        // Number columns take only the keys their DataType allows.
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox box)
            {
                box.KeyPress -= EditingBox_KeyPress;
                box.KeyPress += EditingBox_KeyPress;
            }
            base.OnEditingControlShowing(e);
        }

        private void EditingBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            var box = (TextBox)sender;
            if (CurrentCell?.OwningColumn is ZalverioTextBoxColumn col && !char.IsControl(e.KeyChar)
                && !ZalverioFormat.KeyAllowed(col.DataType, col.AllowNegative, box.Text, box.SelectionStart, box.SelectionLength, e.KeyChar))
                e.Handled = true;
        }

        public void UpdateFooterTotalNew(string[] aColumns)
        {
            BaseClass.UpdateFooterTotalNew(this, aColumns);
        }
    }

    // The add/less (charges) grid that BaseClass.CreateAddLessGrid puts on a screen.
    public class AddLessGridView : ZalverioDataGridView
    {
        public AddLessGridView() { }
        public AddLessGridView(IContainer container) : base(container) { }
    }

    public class ZalverioTextBoxColumn : DataGridViewTextBoxColumn
    {
        private string cDisplayFormat = "";
        public bool AllowNegative { get; set; }
        public enumDataType DataType { get; set; }
        // Shown with this format (cells of number columns, as ZalverioFormat.PlainFormat).
        public string DisplayFormat
        {
            get => cDisplayFormat;
            set
            {
                cDisplayFormat = value ?? "";
                if (cDisplayFormat != "")
                    DefaultCellStyle.Format = ZalverioFormat.IsNumber(DataType) ? ZalverioFormat.PlainFormat(cDisplayFormat) : cDisplayFormat;
            }
        }
        public bool SumThisColumn { get; set; }
        public bool Mendatory { get; set; }
        public bool TabStop { get; set; } = true;
    }

    public class ZalverioComboColumn : DataGridViewComboBoxColumn
    {
        public ZalverioComboColumn()
        {
            CellTemplate = new ZalverioComboCell();
        }

        public List<string> SQLQuery { get; set; } = new List<string>();
        public enumDatabase Database { get; set; }
        public string DispMember { get; set; } = "";
        public string ValMember { get; set; } = "";
        public string EntityName { get; set; } = "";
        public string Filter { get; set; } = "";
        public string FormName_WithDll { get; set; } = "";
        public bool TabStop { get; set; } = true;
        public bool Mendatory { get; set; }
        // True while the column's lookup list is open (while an item picked from it is validated).
        public bool OpenList { get; set; }

        // Reads the column's list (SQLQuery, as ZalverioMultiCombo does), Filter applied.
        public void FillList()
        {
            var tbl = new System.Data.DataTable();
            BaseClass.FillTable(tbl, ZalverioMultiCombo.BuildQuery(SQLQuery, Database));
            DisplayMember = DispMember;
            ValueMember = ValMember;
            DataSource = string.IsNullOrWhiteSpace(Filter) ? (object)tbl : new System.Data.DataView(tbl, Filter, "", System.Data.DataViewRowState.CurrentRows);
        }
    }

    // The cell of ZalverioComboColumn. .NET's combo cell turns the text picked in its drop-down
    // back into the value through DisplayMember/ValueMember, and shows a value as its display
    // text; Mono's converts the text itself to the value's type ("COTTON SHIRT is not a valid
    // value for Int32", raising no CellParsing first, so the pick would be refused and the cell
    // could not be left) and shows the value itself (the id). This cell looks both up in the
    // list, as on .NET.
    public class ZalverioComboCell : DataGridViewComboBoxCell
    {
        public override System.Type EditType => typeof(ZalverioComboEditingControl);

        // Read-only while the item picked in it is validated (ZalverioDataGridView.OnCellValidated).
        public override bool ReadOnly
        {
            get => base.ReadOnly || (DataGridView is ZalverioDataGridView grd && grd.oPickedCell == this);
            set => base.ReadOnly = value;
        }

        // The edit begins on the item the cell holds, as on .NET; Mono's list kept the item of the
        // last edit (or the first one), which leaving the cell then wrote into this line.
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (DataGridView?.EditingControl is ComboBox cbo)
            {
                int nIndex = cbo.FindStringExact(Extension.Tostring(initialFormattedValue));
                cbo.SelectedIndex = nIndex;
                if (nIndex == -1 && cbo.SelectedIndex != -1)
                    cbo.SelectedIndex = -1;
            }
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (formattedValue is string && FindInList(formattedValue, true, out object oValue))
                return oValue;
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            if (value != null && FindInList(value, false, out object oText))
                return Extension.Tostring(oText);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        // The list item whose display text (lByDisplay) or value equals oKey (as text, case
        // ignored) gives its value or display text.
        private bool FindInList(object oKey, bool lByDisplay, out object oFound)
        {
            oFound = null;
            var col = OwningColumn as DataGridViewComboBoxColumn;
            string cDisplay = DisplayMember != "" ? DisplayMember : col?.DisplayMember ?? "";
            string cValue = ValueMember != "" ? ValueMember : col?.ValueMember ?? "";
            if (cValue == "")
                cValue = cDisplay;
            object oSource = DataSource ?? col?.DataSource;
            System.Collections.IEnumerable aItems = oSource is System.Data.DataTable tbl ? tbl.DefaultView : oSource as System.Collections.IEnumerable;
            if (aItems == null || cDisplay == "")
                return false;
            foreach (object oItem in aItems)
            {
                if (oItem is System.Data.DataRowView drv && string.Equals(Extension.Tostring(drv[lByDisplay ? cDisplay : cValue]), Extension.Tostring(oKey), System.StringComparison.OrdinalIgnoreCase))
                {
                    oFound = drv[lByDisplay ? cValue : cDisplay];
                    return true;
                }
            }
            return false;
        }
    }

    // The list of a lookup cell being edited takes the letters typed in a row as the start of
    // an item's text, as Windows' list does (DOC picks DOCUMENTATION CHARGES); Mono's picks the
    // next item that starts with the last letter alone (DOC picked CLEARING CHARGES). A pause of
    // a second, or another cell's edit, starts the letters again.
    public class ZalverioComboEditingControl : DataGridViewComboBoxEditingControl
    {
        private string cTyped = "";
        private System.DateTime dLastKey;

        public override void PrepareEditingControlForEdit(bool selectAll)
        {
            cTyped = "";
            base.PrepareEditingControlForEdit(selectAll);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            int nBefore = SelectedIndex;
            base.OnKeyPress(e);
            if (DropDownStyle != ComboBoxStyle.DropDownList || char.IsControl(e.KeyChar))
                return;
            cTyped = (System.DateTime.Now - dLastKey).TotalMilliseconds < 1000 ? cTyped + e.KeyChar : e.KeyChar.ToString();
            dLastKey = System.DateTime.Now;
            if (cTyped.Length < 2)
                return;
            int nFound = -1;
            for (int i = 0; i < Items.Count && nFound < 0; i++)
            {
                if (GetItemText(Items[i]).StartsWith(cTyped, System.StringComparison.OrdinalIgnoreCase))
                    nFound = i;
            }
            SelectedIndex = nFound >= 0 ? nFound : nBefore;
        }
    }

    public class ZalverioMaskTextBoxColumn : DataGridViewTextBoxColumn
    {
        public enumDataType DataType { get; set; }
        public string DisplayFormat { get; set; } = "";
        public bool SumThisColumn { get; set; }
        public bool Mendatory { get; set; }
        public bool TabStop { get; set; } = true;
    }
}
