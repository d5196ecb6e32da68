using System;
using System.Drawing;
using System.Windows.Forms;

namespace Liabrary
{
    // A small window with a message and a running progress bar, shown while a long job works.
    public class frmProgBar : Form
    {
        public frmProgBar(string cMessage)
        {
            Text = cMessage;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ClientSize = new Size(360, 60);
            Label lblMessage = new Label();
            lblMessage.Text = cMessage;
            lblMessage.SetBounds(12, 8, 336, 18);
            ProgressBar progressBar = new ProgressBar();
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.SetBounds(12, 30, 336, 20);
            Controls.Add(lblMessage);
            Controls.Add(progressBar);
        }
    }
}
