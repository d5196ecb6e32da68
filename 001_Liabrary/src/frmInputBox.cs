/*
 * Builds a small fixed-size modal dialog entirely in code, holding one text box and OK and Cancel
 * buttons. OK copies the text into Tag before closing, so callers read Tag after ShowDialog
 * returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Liabrary
{
    // Asks for one value (lNumeric: digits only, lPassword: hidden); the value comes back in Tag
    // after OK, Tag stays "" after Cancel.
    public class frmInputBox : Form
    {
        private readonly TextBox txtValue = new TextBox();

        public frmInputBox(bool lNumeric, bool lPassword)
        {
            // Tag starts as "" so a dialog closed by Cancel or the title bar still yields an empty
            // string.
            Tag = "";
            Text = "Enter Value";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 80);
            txtValue.SetBounds(12, 12, 276, 22);
            txtValue.UseSystemPasswordChar = lPassword;
            // Backspace (char 8) is let through so typed digits can be erased; any other key that
            // IsNumeric rejects is swallowed.
            if (lNumeric)
                txtValue.KeyPress += (sender, e) => { if (!e.KeyChar.IsNumeric() && e.KeyChar != (char)8) e.Handled = true; };
            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.SetBounds(132, 44, 75, 26);
            // Tag is set before DialogResult, since setting DialogResult on a modal form closes
            // it.
            btnOk.Click += (sender, e) => { Tag = txtValue.Text; DialogResult = DialogResult.OK; };
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(213, 44, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.Add(txtValue);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
        }
    }
}
