/*
 * Builds a fixed-size, centred dialog with a message label above a right-to-left row of three
 * buttons, and reports the pressed button back through the form's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Liabrary
{
    // A message box with three buttons (empty captions give Yes, No and BackUp). The caption of
    // the button pressed comes back in Tag; closing the box without a button leaves Tag "".
    public class frmBckUpMsgBox : Form
    {
        public frmBckUpMsgBox(string cButton1, string cButton2, string cButton3, string cMessage)
        {
            Tag = "";
            Text = "Alert Message!";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(560, 220);

            Label lblMessage = new Label();
            lblMessage.Text = cMessage;
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Padding = new Padding(12);
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 40;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            string[] aCaptions = { cButton1.Tostring().Trim() == "" ? "Yes" : cButton1, cButton2.Tostring().Trim() == "" ? "No" : cButton2, cButton3.Tostring().Trim() == "" ? "BackUp" : cButton3 };
            // Adding in reverse order into a right-to-left panel lays the buttons out left to
            // right in parameter order: Yes, No, BackUp for empty captions.
            for (int i = aCaptions.Length - 1; i >= 0; i--)
            {
                Button btn = new Button();
                btn.Text = aCaptions[i];
                btn.Name = "btn" + i.ToString();
                btn.AutoSize = true;
                // Tag is set before Close, so a caller of ShowDialog can read the caption once the
                // dialog returns.
                btn.Click += (sender, e) => { Tag = ((Button)sender).Text; Close(); };
                pnlButtons.Controls.Add(btn);
            }
            // The Fill label is added before the bottom-docked panel, so the panel is docked first
            // and the label fills the space above it.
            Controls.Add(lblMessage);
            Controls.Add(pnlButtons);
        }
    }
}
