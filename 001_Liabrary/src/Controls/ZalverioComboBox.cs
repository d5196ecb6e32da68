using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    // The plain combo of the Zalverio set; ZalverioCombo is the same control under its other
    // name, and ZalverioMultiCombo builds on it.
    public class ZalverioComboBox : ComboBox
    {
        // A combo left without a choice gives its bound field null, as .NET's binding does for a
        // nullable field; Mono's gives DBNull, which no int? field takes, and throws.
        public ZalverioComboBox()
        {
            DataBindings.CollectionChanged += (s, e) => { foreach (Binding b in DataBindings) b.DataSourceNullValue = null; };
        }
        public ZalverioComboBox(IContainer container) : this() { container?.Add(this); }

        public bool Mendatory { get; set; }
    }

    public class ZalverioCombo : ZalverioComboBox
    {
        public ZalverioCombo() { }
        public ZalverioCombo(IContainer container) : base(container) { }
    }
}
