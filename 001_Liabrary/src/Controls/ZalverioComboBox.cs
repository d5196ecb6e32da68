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

        // A combo left without a choice (-1: a new document's empty field, a value not listed)
        // stays so, as on .NET; Mono's list manager cannot stand at -1 and put its first entry
        // back, which the binding then wrote into the document (a second Add took the first party).
        bool lToNone;
        public override int SelectedIndex
        {
            get => base.SelectedIndex;
            set
            {
                if (lToNone)
                    return;
                lToNone = value == -1;
                try { base.SelectedIndex = value; } finally { lToNone = false; }
            }
        }

        public bool Mendatory { get; set; }
    }

    public class ZalverioCombo : ZalverioComboBox
    {
        public ZalverioCombo() { }
        public ZalverioCombo(IContainer container) : base(container) { }
    }
}
