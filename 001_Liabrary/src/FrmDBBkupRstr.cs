/*
 * Builds a fixed-size dialog in code with a folder box and two buttons. Both buttons go through
 * Run, which sends one T-SQL statement per database over a single connection. Success shows a
 * message and closes the dialog, while a SqlException is shown and leaves it open.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Liabrary
{
    // Backs up the common and the current company database to .bak files in a folder of the
    // server (T-SQL BACKUP DATABASE), or restores them from there. Opened with lBackup true (when
    // the program closes) it offers the backup only.
    public class FrmDBBkupRstr : Form
    {
        private readonly TextBox txtFolder = new TextBox();

        /// <summary>
        /// With no argument the dialog offers both backup and restore.
        /// </summary>
        public FrmDBBkupRstr() : this(false)
        {
        }

        public FrmDBBkupRstr(bool lBackup)
        {
            Text = lBackup ? "Backup" : "Backup / Restore";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(420, 80);
            Label lblFolder = new Label();
            lblFolder.Text = "Folder";
            lblFolder.SetBounds(12, 15, 60, 18);
            txtFolder.SetBounds(80, 12, 328, 22);
            // Separators are swapped so GetDirectoryName splits a backslash path on any platform,
            // then swapped back; a common path D:\Data\Common.mdf gives D:\Data.
            txtFolder.Text = Path.GetDirectoryName(GlobalVars.gComDatabaseWithPath.Replace('\\', Path.DirectorySeparatorChar)).Replace(Path.DirectorySeparatorChar, '\\');
            Button btnBackup = new Button();
            btnBackup.Text = "Backup";
            btnBackup.SetBounds(252, 44, 75, 26);
            btnBackup.Click += (sender, e) => Run("Backup Database [{0}] To Disk = @File With Init", "Backup done.");
            Button btnRestore = new Button();
            btnRestore.Text = "Restore";
            btnRestore.SetBounds(333, 44, 75, 26);
            btnRestore.Visible = !lBackup;
            btnRestore.Click += (sender, e) =>
            {
                if (MessageBox.Show(this, "Restore the databases from " + txtFolder.Text + " ?", "Alert Message!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    Run("Restore Database [{0}] From Disk = @File With Replace", "Restore done.");
            };
            Controls.AddRange(new Control[] { lblFolder, txtFolder, btnBackup, btnRestore });
        }

        private void Run(string cSqlFormat, string cDoneMsg)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(GlobalVars.connectionString))
                {
                    cn.Open();
                    // The common database goes first; if the current one then fails, the first
                    // statement's work stays done.
                    foreach (string cDatabase in new[] { GlobalVars.gComDatabase, GlobalVars.gCurDatabase })
                    {
                        // The database name is put into the statement text inside brackets, while
                        // the file path travels as the @File parameter.
                        using (SqlCommand cmd = new SqlCommand(string.Format(cSqlFormat, cDatabase), cn))
                        {
                            // 0 means no time limit, since a backup or restore of a large database
                            // can run long.
                            cmd.CommandTimeout = 0;
                            // A trailing backslash is trimmed first, so "D:\Data\" and "D:\Data"
                            // both give D:\Data\ followed by the database name and ".bak".
                            cmd.Parameters.AddWithValue("@File", txtFolder.Text.TrimEnd('\\') + "\\" + cDatabase + ".bak");
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                MessageBox.Show(this, cDoneMsg, "Alert Message!");
                Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, "Alert Message!");
            }
        }
    }
}
