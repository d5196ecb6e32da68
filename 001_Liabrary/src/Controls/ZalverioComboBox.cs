using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    // The plain combo of the Zalverio set; ZalverioCombo is the same control under its other
    // name, and ZalverioMultiCombo builds on it.
    public class ZalverioComboBox : ComboBox
    {
        public ZalverioComboBox() { }
        public ZalverioComboBox(IContainer container) : this() { container?.Add(this); }

        public bool Mendatory { get; set; }
    }

    public class ZalverioCombo : ZalverioComboBox
    {
        public ZalverioCombo() { }
        public ZalverioCombo(IContainer container) : base(container) { }
    }
}
