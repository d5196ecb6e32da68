using System.Windows.Forms;

namespace Liabrary
{
    // The plain base form of the screens that have no record toolbar
    // (frmTransferMobileAppData).
    public class BaseForm : Form
    {
    }
}
