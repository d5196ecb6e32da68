// PENDING (purchase screens, for the lead to fold into the framework's controls): the Aark names
// and the Zalverio names are one set of controls. frmPurcOrdMst and frmPurcInquiryMst declare
// Aark fields that their designers fill with Zalverio controls, and the screens test
// GetType() == typeof(AarkComboColumn) / typeof(AarkTextBoxColumn) (frmPurcOrdMst.3.cs,
// frmPurcMst.12.cs) on columns created as Zalverio columns; only one class under both names
// makes both compile and both tests true.
global using AarkLabel = Liabrary.ZalverioLabel;
global using AarkTextBox = Liabrary.ZalverioTextBox;
global using AarkMaskTextBox = Liabrary.ZalverioMaskTextBox;
global using AarkMultiCombo = Liabrary.ZalverioMultiCombo;
global using AarkDataGridView = Liabrary.ZalverioDataGridView;
global using AarkTextBoxColumn = Liabrary.ZalverioTextBoxColumn;
global using AarkComboColumn = Liabrary.ZalverioComboColumn;
global using AarkMaskTextBoxColumn = Liabrary.ZalverioMaskTextBoxColumn;

namespace Liabrary
{
    using System.Drawing;
    using System.Windows.Forms;

    // PENDING (purchase screens; the sale screens call it too): the small chooser the screens'
    // Detail buttons open. One button a non-empty option; the chosen option's text goes to Tag
    // and the box closes, so a box closed otherwise leaves Tag empty.
    public class frmMsgBox : Form
    {
        public frmMsgBox(string cOption1, string cOption2, string cOption3, string cOption4 = "")
        {
            Name = "frmMsgBox";
            Text = "Select";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            int nLeft = 10;
            foreach (string cOption in new[] { cOption1, cOption2, cOption3, cOption4 })
            {
                if (string.IsNullOrWhiteSpace(cOption))
                    continue;
                Button btn = new Button { Name = "btn" + cOption, Text = cOption, Location = new Point(nLeft, 12), Size = new Size(110, 30) };
                btn.Click += (sender, e) => { Tag = ((Button)sender).Text; Close(); };
                Controls.Add(btn);
                nLeft += 120;
            }
            ClientSize = new Size(nLeft, 54);
        }
    }

    // PENDING (purchase screens): the document attachment screen is not in this source; the
    // challan opens it after a save and on F10. Until it is, it says so, as BaseClass.OpenChildForm
    // does for the screens it cannot find.
    public class frmAttachDocs : Form
    {
        public frmAttachDocs(string cEntry, string cCode, int nAccId, int nTransId, string cFileName = "", string cRemarks = "")
        {
            Name = "frmAttachDocs";
            Text = "Attach Documents";
            Load += (sender, e) =>
            {
                MessageBox.Show(this, "The screen Liabrary.frmAttachDocs is not in this build.", "Alert Message!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            };
        }
    }
}

namespace Liabrary
{
    // PENDING (purchase screens): the screen modes under the names the purchase screens compare
    // nAddEditMode with; the values are frmNavigation's: 0 browsing, 1 adding, 2 changing.
    public enum enumObjectMode { ViewMode = 0, AddMode = 1, EditMode = 2 }
    public enum EnumMode { ViewMode = 0, AddRecord = 1, EditRecord = 2 }
    public enum EnumAddEditMode { View = 0, Add = 1, Edit = 2 }
    public enum enumObject { ViewMode = 0, AddMode = 1, EditMode = 2 }
    public enum enumObjOperation { objView = 0, objAdd = 1, objEdit = 2 }
    public static class ADDMODE { public const int VIEW = 0, ADD = 1, EDIT = 2; }
    public static class AddEditMode { public const int VIEW = 0, ADD = 1, EDIT = 2; }
}
