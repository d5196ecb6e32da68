using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

namespace Liabrary
{
    // E-mails the documents of a print table: each document (one value of the id field) is
    // filled into the print template (PrintExcelFile) and sent, as an attachment, to the
    // document's eMail column (where the print table has none, to its party's AccMst.eMail found by
    // the AccName every party's print table carries), from its CompeMail column (else the company's e-mail, else SmtpFrom). The SMTP server is the one the
    // settings name (appSettings SmtpHost, SmtpPort, SmtpFrom; stubs/smtp stands in for it here).
    // The list shows each document's address and how its sending went.
    public class frmeMailStatus : Form
    {
        private readonly DataTable dtPrint;
        private readonly string cFileName;
        private readonly string cIdField;
        private readonly DataGridView grdStatus = new DataGridView();

        public frmeMailStatus(DataTable dt, string FileName, string IdField)
        {
            dtPrint = dt;
            cFileName = FileName;
            cIdField = IdField;
            Text = "e-Mail Status";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(620, 300);
            grdStatus.Name = "grdStatus";
            grdStatus.Dock = DockStyle.Fill;
            grdStatus.ReadOnly = true;
            grdStatus.AllowUserToAddRows = false;
            grdStatus.RowHeadersVisible = false;
            grdStatus.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdStatus.Columns.Add("ColId", IdField);
            grdStatus.Columns.Add("ColeMail", "e-Mail");
            grdStatus.Columns.Add("ColStatus", "Status");
            Controls.Add(grdStatus);
            var btnClose = new Button { Name = "btnClose", Text = "&Close", Dock = DockStyle.Bottom };
            btnClose.Click += (s, e) => Close();
            Controls.Add(btnClose);
            CancelButton = btnClose;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Cursor = Cursors.WaitCursor;
            SendAll();
            Cursor = Cursors.Default;
        }

        // Sends one mail a document; returns how many went.
        public int SendAll()
        {
            int nSent = 0;
            string cTemplate = PrintExcelFile.TemplatePath(cFileName);
            var aKeys = dtPrint.Rows.Cast<DataRow>().Select(r => dtPrint.Columns.Contains(cIdField) ? Convert.ToString(r[cIdField]) : "").Distinct().ToList();
            foreach (string cKey in aKeys)
            {
                DataRow[] aRows = dtPrint.Rows.Cast<DataRow>().Where(r => (dtPrint.Columns.Contains(cIdField) ? Convert.ToString(r[cIdField]) : "") == cKey).ToArray();
                string cTo = dtPrint.Columns.Contains("eMail") ? Column(aRows[0], "eMail") : PartyeMail(Column(aRows[0], "AccName"));
                int nRow = grdStatus.Rows.Add(cKey, cTo, "");
                if (cTo == "")
                {
                    grdStatus.Rows[nRow].Cells["ColStatus"].Value = "No e-Mail address";
                    continue;
                }
                try
                {
                    DataTable dtDoc = dtPrint.Clone();
                    foreach (DataRow dr in aRows)
                        dtDoc.ImportRow(dr);
                    byte[] aBook = PrintExcelFile.FillTemplate(dtDoc, cTemplate, cIdField);
                    string cFrom = Column(aRows[0], "CompeMail");
                    if (cFrom == "")
                        cFrom = GlobalVars.gcCompEmail.Trim();
                    if (cFrom == "")
                        cFrom = ConfigurationManager.AppSettings["SmtpFrom"] ?? "";
                    using (var msg = new MailMessage(cFrom, cTo))
                    using (var client = new SmtpClient(ConfigurationManager.AppSettings["SmtpHost"], int.TryParse(ConfigurationManager.AppSettings["SmtpPort"], out int nPort) ? nPort : 25))
                    {
                        msg.Subject = Path.GetFileNameWithoutExtension(cTemplate) + " " + cKey;
                        msg.Body = "Please find attached " + Path.GetFileNameWithoutExtension(cTemplate) + ".";
                        msg.Attachments.Add(new Attachment(new MemoryStream(aBook), Path.GetFileNameWithoutExtension(cTemplate) + "_" + cKey + ".xlsx"));
                        client.Send(msg);
                    }
                    grdStatus.Rows[nRow].Cells["ColStatus"].Value = "Sent";
                    nSent++;
                }
                catch (Exception ex)
                {
                    grdStatus.Rows[nRow].Cells["ColStatus"].Value = ex.Message;
                }
            }
            return nSent;
        }

        private static string PartyeMail(string cAccName)
        {
            DataTable tbl = BaseClass.FillTable("Select isnull(eMail,'') eMail from " + GlobalVars.gCurDatabase + ".dbo.AccMst where AccName = @AccName", new System.Data.SqlClient.SqlParameter("@AccName", cAccName));
            return tbl.Rows.Count > 0 ? Column(tbl.Rows[0], "eMail") : "";
        }

        private static string Column(DataRow dr, string cColumn)
        {
            return dr.Table.Columns.Contains(cColumn) ? Convert.ToString(dr[cColumn]).Trim() : "";
        }
    }
}
