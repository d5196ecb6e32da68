using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Liabrary;

namespace Tests
{
    /// <summary>
    /// What the screen tests share (`using static Tests.ScreenTestHelpers;`): masters put in the
    /// current company database, rows read back, the message loop run, the dialogs answered, a
    /// screen opened from its menu and driven as a user does, and what its print path printed.
    /// </summary>
    static class ScreenTestHelpers
    {
        static string Db => GlobalVars.gCurDatabase;

        public static int Insert(string cTable, string cFields, string cValues)
        {
            BaseClass.ExecuteSQL("Insert into " + Db + ".dbo." + cTable + " (" + cFields + ") Values (" + cValues + ")");
            string cKey = cTable.Substring(0, cTable.Length - 3) + "Id";
            return Extension.ToInt32(BaseClass.ExecScalar("Select max(" + cKey + ") from " + Db + ".dbo." + cTable));
        }

        public static DataTable Rows(string cSql)
        {
            DataTable tbl = new DataTable();
            BaseClass.FillTable(tbl, cSql);
            return tbl;
        }

        // Answers every dialog the code under test shows: a message box by answer (its caption
        // and text kept in messages), a selection or search list by picking its first pickRows()
        // rows (0: closed with none, -1: all), the print options by Print.
        public static Timer StartAnswering(List<string> messages, Func<string, DialogResult> answer, Func<int> pickRows)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if ((f is frmSelectionList || f is frmSearchList) && f.Visible)
                    {
                        int nPickRows = pickRows();
                        DataGridView grd = (DataGridView)f.Controls["grdList"];
                        grd.ClearSelection();
                        foreach (DataGridViewRow row in grd.Rows)
                            row.Selected = nPickRows < 0 || row.Index < nPickRows;
                        if (nPickRows == 0)
                            f.Close();
                        else
                            f.GetType().GetMethod("Pick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                        continue;
                    }
                    if (f is frmPrintOption && f.Visible)
                    {
                        ((Button)f.Controls["btnPrint"]).PerformClick();
                        continue;
                    }
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible)
                        continue;
                    FieldInfo fText = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string text = f.Text + ": " + (fText?.GetValue(f) as string ?? "");
                    messages.Add(text);
                    f.DialogResult = answer(text);
                }
            };
            timer.Start();
            return timer;
        }

        public static void Pump(int ms = 300)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static Form OpenFromMenu(Form mdi, string cForm, string cParam, string cMenu)
        {
            BaseClass.OpenChildForm(mdi, cForm, cParam, null, cMenu);
            Pump();
            return mdi.MdiChildren.Last();
        }

        // Opens a screen as the user does: its item in frmMDI's menu clicked.
        public static Form OpenFromMdiMenu(Form mdi, string cMenu)
        {
            MenuItems(mdi.MainMenuStrip.Items).Single(i => i.Name == cMenu).PerformClick();
            Pump();
            return mdi.MdiChildren.Last();
        }

        public static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem sub in MenuItems(item.DropDownItems))
                    yield return sub;
            }
        }

        public static void Click(Form frm, string cButton)
        {
            ToolStrip nav = (ToolStrip)frm.Controls.Find("bindingNavigator", true)[0];
            nav.Items[cButton].PerformClick();
            Pump();
        }

        public static T Ctl<T>(Form frm, string cName) where T : Control
        {
            return (T)frm.Controls.Find(cName, true)[0];
        }

        // Types into a field as a user does: focus, text, and leaving it (its Validating and
        // Validated handlers run, and its binding writes).
        public static void Type(Form frm, string cName, string cText)
        {
            Control ctl = Ctl<Control>(frm, cName);
            ctl.Focus();
            Pump(50);
            ctl.Text = cText;
            frm.SelectNextControl(ctl, true, true, true, true);
            Pump(100);
        }

        public static void Pick(Form frm, string cName, int nValue)
        {
            ComboBox cbo = Ctl<ComboBox>(frm, cName);
            cbo.Focus();
            Pump(50);
            cbo.SelectedValue = nValue;
            frm.SelectNextControl(cbo, true, true, true, true);
            Pump(100);
        }

        // Leaves the current cell for the next one of its row, as Tab does (the previous one
        // past the last): the grid ends the cell's edit and validates it.
        static void LeaveCell(DataGridView grd)
        {
            DataGridViewCell cell = grd.CurrentCell;
            var cols = grd.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            int i = cols.IndexOf(cell.OwningColumn);
            DataGridViewColumn next = i + 1 < cols.Count ? cols[i + 1] : cols[i - 1];
            grd.CurrentCell = grd[next.Index, cell.RowIndex];
        }

        // Types a value into a grid cell as the user does: the cell becomes current (as Tab or a
        // click makes it), its edit begins, the text goes into its editing box, and the cell is
        // left once (the screen works the line out in CellValidated, from the value typed). The
        // next line is entered in the grid's blank row: the edit begun there adds it.
        public static void GridType(DataGridView grd, int nRow, string cCol, object value)
        {
            grd.Focus();
            grd.CurrentCell = grd[cCol, nRow];
            grd.BeginEdit(true);
            grd.EditingControl.Text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            LeaveCell(grd);
            Pump(50);
        }

        // Picks a value from a lookup cell's list as the user does: the cell becomes current, its
        // edit begins, the value is chosen in its editing list, and the cell is left (the grid
        // validates another item chosen from the list as picked).
        public static void Pick(DataGridView grd, int nRow, string cCol, object value)
        {
            grd.Focus();
            grd.CurrentCell = grd[cCol, nRow];
            grd.BeginEdit(true);
            ((ComboBox)grd.EditingControl).SelectedValue = value;
            LeaveCell(grd);
            Pump(50);
        }

        // Picks the item of line nRow in its item cell (the screen then fills the line from the
        // item master: rate, unit, GST).
        public static void PickItem(DataGridView grd, int nRow, int nItemId)
        {
            Pick(grd, nRow, "ColItemId", nItemId);
        }

        // A print template (the #Column# cells the F8 generator writes) set for the screen and
        // menu in the common database's FormExcel; returns the folder the "printer" writes to.
        public static string SetPrintTemplate(string cForm, string cMenu, string cIdField, params string[] aFields)
        {
            string cFile = Path.Combine(Path.GetTempPath(), cForm + "Test.xlsx");
            using (var pck = new OfficeOpenXml.ExcelPackage())
            {
                var ws = pck.Workbook.Worksheets.Add("Print");
                for (int i = 0; i < aFields.Length; i++)
                    ws.Cells[1, i + 1].Value = "#" + aFields[i] + "#";
                pck.SaveAs(new FileInfo(cFile));
            }
            BaseClass.ExecuteSQL("Delete from " + GlobalVars.gComDatabase + ".dbo.FormExcel where cFormName = '" + cForm + "'");
            BaseClass.ExecuteSQL("Insert into " + GlobalVars.gComDatabase + ".dbo.FormExcel (cFormName,MenuName,cFileName,DefCopy) Values ('" + cForm + "','" + cMenu + "','" + cFile + "',1)");
            string cDir = Path.Combine(PrintExcelFile.PrinterFolder, "Default");
            if (Directory.Exists(cDir))
                foreach (string f in Directory.GetFiles(cDir, cForm + "Test_*"))
                    File.Delete(f);
            return cDir;
        }

        public static string PrintedText(string cDir, string cForm)
        {
            string cOut = Directory.GetFiles(cDir, cForm + "Test_*").Single();
            using (var pck = new OfficeOpenXml.ExcelPackage(new FileInfo(cOut)))
            {
                var ws = pck.Workbook.Worksheets[1];
                return string.Join("|", Enumerable.Range(1, ws.Dimension.End.Column).Select(c => Extension.Tostring(ws.Cells[1, c].Value)));
            }
        }
    }
}
