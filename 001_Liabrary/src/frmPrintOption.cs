/*
 * Shows a modal dialog in which the user adjusts a document number range, series and copy count,
 * then picks an output action. The constructor copies the caller's arguments into the public
 * fields, turning null strings into "" and copies below 1 into 1. It then builds the labelled
 * boxes and one button per option. Clicking a button reads the boxes back into those fields
 * (except for Cancel), stores the option and closes, so the caller reads Tag and the fields after
 * the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Liabrary
{
    // The print dialog of the entry screens: the document range (from/to number, series),
    // the number of copies, and how to print. Tag tells the caller the choice: "Print",
    // "Preview", "PDF", "Mail", "eInvoice", "eWayBill" or "Cancel"; the fields hold the range
    // as chosen.
    public class frmPrintOption : Form
    {
        public int nFInvNo;
        public int nTInvNo;
        public string cInvChr = "";
        public string cTaxType = "";
        public int nCopy = 1;
        public int nBookId;
        public string cCondition = "";
        public int nAccId;
        public int nAgentId;
        public int nAcGrpId;
        public string BillNoStr = "";
        public string DelvLoadNo = "";
        public DateTime? FDate;
        public DateTime? TDate;

        private readonly object oSender;
        private readonly ZalverioTextBox txtFInvNo = new ZalverioTextBox { Name = "txtFInvNo", DataType = enumDataType.Integer };
        private readonly ZalverioTextBox txtTInvNo = new ZalverioTextBox { Name = "txtTInvNo", DataType = enumDataType.Integer };
        private readonly ZalverioTextBox txtInvChr = new ZalverioTextBox { Name = "txtInvChr", CharacterCasing = CharacterCasing.Upper };
        private readonly ZalverioTextBox txtCopy = new ZalverioTextBox { Name = "txtCopy", DataType = enumDataType.Integer };

        public frmPrintOption(object sender, int FInvNo, int TInvNo, string InvChr, string TaxType, int Copy, int BookId = 0, string Condition = "", int AccId = 0, int AgentId = 0, string cBillNoStr = "", string cDelvLoadNo = "", long nFromId = 0, long nToId = 0, int AcGrpId = 0, int nOption = 0, DateTime? FromDate = null, DateTime? ToDate = null)
        {
            oSender = sender;
            nFInvNo = FInvNo;
            nTInvNo = TInvNo;
            cInvChr = InvChr ?? "";
            cTaxType = TaxType ?? "";
            // A copy count of zero or less becomes 1, so the Copies box never opens below one.
            nCopy = Copy > 0 ? Copy : 1;
            nBookId = BookId;
            cCondition = Condition ?? "";
            nAccId = AccId;
            nAgentId = AgentId;
            BillNoStr = cBillNoStr ?? "";
            DelvLoadNo = cDelvLoadNo ?? "";
            nAcGrpId = AcGrpId;
            FDate = FromDate;
            TDate = ToDate;
            // Tag stays "" until a button is clicked, so closing the dialog by its title-bar box
            // leaves "" rather than "Cancel".
            Tag = "";

            Text = "Print Option";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(430, 130);
            KeyPreview = true;
            AddField("From No. :", txtFInvNo, 10, 10, nFInvNo.ToString());
            AddField("To No. :", txtTInvNo, 210, 10, nTInvNo.ToString());
            AddField("Series :", txtInvChr, 10, 45, cInvChr);
            AddField("Copies :", txtCopy, 210, 45, nCopy.ToString());
            int x = 10;
            var aOptions = new System.Collections.Generic.List<string> { "Print", "Preview", "PDF", "Mail" };
            // The GST e-invoice and e-way bill choices, where the e-invoice service is set up.
            if ((System.Configuration.ConfigurationManager.AppSettings["eInvoiceUrl"] ?? "") != "")
                aOptions.AddRange(new[] { "eInvoice", "eWayBill" });
            aOptions.Add("Cancel");
            // Each button takes 83 px (78 wide plus a 5 px gap) after a 10 px margin. Seven
            // options give 10 + 581 = 591 px, while five give 425 and keep the 430 minimum.
            ClientSize = new Size(Math.Max(430, 10 + 83 * aOptions.Count), 130);
            foreach (string cOption in aOptions)
            {
                // The "&" makes the option's first letter its Alt access key; Tag keeps the bare
                // name that Option_Click copies to the form.
                var btn = new Button { Name = "btn" + cOption, Text = "&" + cOption, Tag = cOption, Location = new Point(x, 90), Size = new Size(78, 28) };
                btn.Click += Option_Click;
                Controls.Add(btn);
                x += 83;
            }
            // The buttons are found by the names given above, so Enter acts as Print and Esc as
            // Cancel.
            AcceptButton = (Button)Controls["btnPrint"];
            CancelButton = (Button)Controls["btnCancel"];
        }

        private void AddField(string cCaption, Control ctrl, int x, int y, string cValue)
        {
            Controls.Add(new Label { Text = cCaption, Location = new Point(x, y + 3), AutoSize = true });
            // The caption sits 3 px lower than its box so the texts line up; the box starts 80 px
            // to the caption's right.
            ctrl.Location = new Point(x + 80, y);
            ctrl.Width = 100;
            ctrl.Text = cValue;
            Controls.Add(ctrl);
        }

        private void Option_Click(object sender, EventArgs e)
        {
            string cOption = (string)((Button)sender).Tag;
            if (cOption != "Cancel")
            {
                // When the text is not a number, TryParse writes 0 into the field, so a blank From
                // box gives 0.
                int.TryParse(txtFInvNo.Text, out nFInvNo);
                int.TryParse(txtTInvNo.Text, out nTInvNo);
                // A reversed range collapses to a single document: From 120, To 100 becomes 120 to
                // 120.
                if (nTInvNo < nFInvNo)
                    nTInvNo = nFInvNo;
                cInvChr = txtInvChr.Text.Trim();
                // A blank or non-numeric Copies box parses as 0 and is raised to 1 below.
                int.TryParse(txtCopy.Text, out nCopy);
                if (nCopy < 1)
                    nCopy = 1;
            }
            Tag = cOption;
            // Every option except Cancel returns OK, so the caller must read Tag to tell Print
            // from Preview and the others.
            DialogResult = cOption == "Cancel" ? DialogResult.Cancel : DialogResult.OK;
            Close();
        }
    }
}
