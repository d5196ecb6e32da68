using System.Drawing;
using System.Windows.Forms;

namespace Liabrary
{
    // The small chooser the screens' Detail buttons open. One button a non-empty option; the
    // chosen option's text goes to Tag and the box closes, so a box closed otherwise leaves Tag
    // empty.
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
}
