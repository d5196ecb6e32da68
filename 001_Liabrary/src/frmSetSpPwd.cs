/*
 * Lets the user type a new password twice and, when both entries match, writes it to the UserMst
 * row of StrongAdmin in the common database named by GlobalVars.gComDatabase; Save closes the
 * dialog with OK, and Cancel or Escape closes it with Cancel.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Liabrary
{
    // Sets the password of the special user StrongAdmin (common UserMst, created with a random
    // password when the first company is made).
    public class frmSetSpPwd : Form
    {
        private readonly TextBox txtPwd = new TextBox();
        private readonly TextBox txtConfirm = new TextBox();

        public frmSetSpPwd()
        {
            Text = "Special Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 110);
            Label lblPwd = new Label();
            lblPwd.Text = "New Password";
            lblPwd.SetBounds(12, 15, 100, 18);
            txtPwd.SetBounds(120, 12, 188, 22);
            txtPwd.UseSystemPasswordChar = true;
            Label lblConfirm = new Label();
            lblConfirm.Text = "Confirm";
            lblConfirm.SetBounds(12, 45, 100, 18);
            txtConfirm.SetBounds(120, 42, 188, 22);
            txtConfirm.UseSystemPasswordChar = true;
            Button btnSave = new Button();
            btnSave.Text = "Save";
            btnSave.SetBounds(152, 74, 75, 26);
            btnSave.Click += btnSave_Click;
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(233, 74, 75, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblPwd, txtPwd, lblConfirm, txtConfirm, btnSave, btnCancel });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The entries are compared exactly, case included; on a mismatch the dialog stays open
            // so both can be typed again. Two empty boxes also match, so an empty password is
            // written as it stands.
            if (txtPwd.Text != txtConfirm.Text)
            {
                MessageBox.Show(this, "The two passwords differ.", "Alert Message!");
                return;
            }
            // The database name is joined into the statement text, while the password goes in as a
            // parameter; if no StrongAdmin row exists, the update changes nothing and raises no
            // error.
            using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
            using (SqlCommand cmd = new SqlCommand("Update " + GlobalVars.gComDatabase + ".dbo.UserMst set UserPwd = @UserPwd Where UserName = 'StrongAdmin'", cn))
            {
                cmd.Parameters.AddWithValue("@UserPwd", txtPwd.Text);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
            // Setting DialogResult on a modal form closes it; this line is reached only when
            // ExecuteNonQuery has not thrown.
            DialogResult = DialogResult.OK;
        }
    }
}
