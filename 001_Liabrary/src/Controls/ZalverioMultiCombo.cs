using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    public class ZalverioMultiCombo : ZalverioComboBox
    {
        public ZalverioMultiCombo() { }
        public ZalverioMultiCombo(IContainer container) : base(container) { }

        public List<string> SQLQuery { get; set; } = new List<string>();
        public int ColsToDisp { get; set; }
        public enumDatabase Database { get; set; }
        public string EntityName { get; set; } = "";
        public string FormName_WithDll { get; set; } = "";
    }

    public class AarkMultiCombo : ZalverioMultiCombo
    {
        public AarkMultiCombo() { }
        public AarkMultiCombo(IContainer container) : base(container) { }
    }
}
