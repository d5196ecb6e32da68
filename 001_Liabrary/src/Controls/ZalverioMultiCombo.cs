using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Liabrary
{
    // The lookup combo of the entry screens. Its list comes from SQLQuery (the designer's lines
    // joined), run against Database ("CurrDb." in the SQL names the company database, or the
    // common one for Master) when the combo is first shown; ValueMember/DisplayMember pick the
    // key and the text. The drop-down shows the first ColsToDisp columns side by side. Insert
    // opens FormName_WithDll (the master screen) to add an entry, and the list is read again.
    public class ZalverioMultiCombo : ZalverioComboBox
    {
        public ZalverioMultiCombo() { }
        public ZalverioMultiCombo(IContainer container) : base(container) { }

        public List<string> SQLQuery { get; set; } = new List<string>();
        public int ColsToDisp { get; set; }
        public enumDatabase Database { get; set; }
        public string EntityName { get; set; } = "";
        public string FormName_WithDll { get; set; } = "";

        // The SQL the list is read with.
        public static string BuildQuery(List<string> aLines, enumDatabase database)
        {
            string cDb = database == enumDatabase.Master ? GlobalVars.gComDatabase : GlobalVars.gCurDatabase;
            return Regex.Replace(string.Join(" ", aLines), @"\bCurrDb\.", cDb + ".dbo.", RegexOptions.IgnoreCase);
        }

        // Reads the list again, keeping the chosen value.
        public void FillList()
        {
            if (SQLQuery == null || SQLQuery.Count == 0)
                return;
            object oValue = SelectedValue;
            var tbl = new DataTable();
            BaseClass.FillTable(tbl, BuildQuery(SQLQuery, Database));
            DataSource = tbl;
            if (oValue != null && oValue != DBNull.Value)
                SelectedValue = oValue;
            else
                SelectedIndex = -1;
            // A bound combo shows its document's value again.
            foreach (Binding b in DataBindings)
            {
                if (b.PropertyName == "SelectedValue")
                    b.ReadValue();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode && DataSource == null)
                FillList();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert && FormName_WithDll != "")
            {
                BaseClass.OpenForm(FormName_WithDll, this, null);
                FillList();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = Font.Height + 2;
            base.OnMeasureItem(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            DropDownWidth = Math.Max(Width, 180 * Math.Max(ColsToDisp, 1));
            base.OnDropDown(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object oItem = Items[e.Index];
                int nCols = Math.Max(ColsToDisp, 1);
                var aText = new List<string>();
                if (oItem is DataRowView drv)
                {
                    aText.Add(GetItemText(oItem));
                    foreach (DataColumn col in drv.Row.Table.Columns)
                    {
                        if (aText.Count >= nCols)
                            break;
                        if (col.ColumnName != DisplayMember)
                            aText.Add(Convert.ToString(drv[col.ColumnName]));
                    }
                }
                else
                    aText.Add(GetItemText(oItem));
                int nWidth = e.Bounds.Width / aText.Count;
                using (var brush = new SolidBrush(e.ForeColor))
                {
                    for (int i = 0; i < aText.Count; i++)
                        e.Graphics.DrawString(aText[i], e.Font, brush, new RectangleF(e.Bounds.X + i * nWidth, e.Bounds.Y + 1, nWidth - 4, e.Bounds.Height));
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
