/*
 * The constructor only normalises the type. Work starts when the form is first shown: the handler
 * runs UpdateTables with a wait cursor, reports up to five refused batches and closes the form.
 * UpdateTables reads the embedded script through ReadScript and cuts it with SplitBatches. It runs
 * every batch on one open connection, updating the label and progress bar as it goes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Liabrary
{
    // Updates the database structure: "A" runs the common database's DDL (resource
    // Liabrary.Sql.Common.sql) against GlobalVars.gComDatabase, "C" a company database's DDL
    // (Liabrary.Sql.Company.sql) against GlobalVars.gCurDatabase. The scripts are T-SQL batches
    // separated by lines holding only GO. The form shows its progress and closes when done.
    public partial class frmUpdateTables : Form
    {
        private readonly string cType;
        private Label lblStatus;
        private ProgressBar progressBar;

        // Batches the server refused, with its message.
        public List<string> Errors = new List<string>();

        public frmUpdateTables(string cType)
        {
            // "a" or " A " both select the common script; any other value, empty included, selects
            // the company script and database.
            this.cType = Extension.Tostring(cType).Trim().ToUpper();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Size = new Size(460, 20);
            this.lblStatus.Text = "Updating database structure...";
            this.progressBar.Location = new Point(12, 40);
            this.progressBar.Size = new Size(460, 23);
            this.ClientSize = new Size(484, 78);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateTables";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Update Tables";
            this.Shown += new EventHandler(this.frmUpdateTables_Shown);
            this.ResumeLayout(false);
        }

        private void frmUpdateTables_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                UpdateTables();
            }
            finally
            {
                // The finally restores the cursor even when UpdateTables throws, for example on a
                // missing resource or a failed Open. That exception then leaves the handler before
                // the message and Close.
                Cursor = Cursors.Default;
            }
            if (Errors.Count > 0)
            {
                // Only the first five failures are listed; with 8 failures the text starts "8
                // statement(s) failed:" and shows five of them.
                MessageBox.Show(this, Errors.Count.ToString() + " statement(s) failed:\n\n" + string.Join("\n\n", Errors.GetRange(0, Math.Min(5, Errors.Count))),
                    "Update Tables", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Close();
        }

        // The script's batches: the text between lines that hold only GO.
        public static List<string> SplitBatches(string cScript)
        {
            List<string> aBatches = new List<string>();
            // Multiline makes ^ and $ match at each line, and \r? takes the carriage return that $
            // leaves on CRLF lines. A line such as "GO 5" does not match and stays inside its
            // batch.
            foreach (string cBatch in Regex.Split(cScript, @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                // Pieces that are only whitespace are dropped, such as the one after a final GO.
                if (cBatch.Trim() != "")
                    aBatches.Add(cBatch.Trim());
            }
            return aBatches;
        }

        private static string ReadScript(string cResource)
        {
            using (Stream stream = typeof(frmUpdateTables).Assembly.GetManifestResourceStream(cResource))
            {
                if (stream == null)
                    throw new FileNotFoundException("The resource " + cResource + " is not in Liabrary.dll.");
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    return reader.ReadToEnd();
            }
        }

        // Runs every batch of the script against its database; a refused batch is kept in Errors
        // and the rest still run.
        public void UpdateTables()
        {
            string cDatabase = cType == "A" ? GlobalVars.gComDatabase : GlobalVars.gCurDatabase;
            List<string> aBatches = SplitBatches(ReadScript(cType == "A" ? "Liabrary.Sql.Common.sql" : "Liabrary.Sql.Company.sql"));
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(GlobalVars.connectionString);
            csb.InitialCatalog = cDatabase;
            // At least 1, so an empty script still sets a valid range.
            progressBar.Maximum = Math.Max(aBatches.Count, 1);
            progressBar.Value = 0;
            using (SqlConnection cn = new SqlConnection(csb.ConnectionString))
            {
                cn.Open();
                foreach (string cBatch in aBatches)
                {
                    lblStatus.Text = "Updating " + cDatabase + " : " + (progressBar.Value + 1).ToString() + " / " + aBatches.Count.ToString();
                    // Lets the label and bar repaint, since the batches run on the UI thread.
                    Application.DoEvents();
                    try
                    {
                        using (SqlCommand cmd = new SqlCommand(cBatch, cn))
                        {
                            // 0 lets a long batch run without a time limit.
                            cmd.CommandTimeout = 0;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (SqlException ex)
                    {
                        Errors.Add(ex.Message + "\n" + (cBatch.Length > 200 ? cBatch.Substring(0, 200) + "..." : cBatch));
                    }
                    // The bar advances whether the batch ran or failed, so Value + 1 in the label
                    // is the current batch's number.
                    progressBar.Value += 1;
                }
            }
        }
    }
}
