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
            DataBindings.CollectionChanged += (s, e) => { foreach (Binding b in DataBindings) { b.DataSourceNullValue = null; b.Parse -= KeepUnlisted; b.Parse += KeepUnlisted; } };
        }

        // A document whose value the list does not hold (an item of another group) keeps it when
        // shown, as on .NET; Mono's binding wrote the combo's -1 back into it as null.
        void KeepUnlisted(object sender, ConvertEventArgs e)
        {
            object oCurrent = SelectedIndex == -1 ? ((Binding)sender).BindingManagerBase?.Current : null;
            object oValue = oCurrent == null ? null : TypeDescriptor.GetProperties(oCurrent)[((Binding)sender).BindingMemberInfo.BindingField]?.GetValue(oCurrent);
            if (oValue == null || oValue == System.DBNull.Value)
                return;
            foreach (object oItem in Items)
                if (System.Convert.ToString(FilterItemOnProperty(oItem, ValueMember)) == System.Convert.ToString(oValue))
                    return;
            e.Value = oValue;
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
                try
                {
                    base.SelectedIndex = value;
                    // A cleared choice shows no text, as on .NET; Mono did nothing when there was
                    // no choice already, so a name typed without one stayed on the next document.
                    if (value == -1 && DropDownStyle != ComboBoxStyle.DropDownList && Text != "")
                        Text = "";
                }
                finally { lToNone = false; }
            }
        }

        // A combo's text follows its choice, as on .NET, and TextChanged tells each change of
        // it: Mono raised none for a drop-down list's pick, nor for a choice whose text the combo
        // had shown before it was cleared, so a binding on Text did not write the pick into the
        // document (the LR's Charge On, the purchase challan's tax type on a second Add); and an
        // empty text (a new document's) left a drop-down list's last choice showing.
        public override string Text
        {
            get => base.Text;
            set
            {
                if (DropDownStyle == ComboBoxStyle.DropDownList && string.IsNullOrEmpty(value))
                    SelectedIndex = -1;
                else
                    base.Text = value;
            }
        }

        string cToldText = "";
        protected override void OnTextChanged(System.EventArgs e)
        {
            cToldText = Text;
            base.OnTextChanged(e);
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (Text != cToldText)
                OnTextChanged(System.EventArgs.Empty);
        }

        // An entry that autocomplete completed is chosen before the combo is validated, as .NET
        // does when the focus leaves; Mono chose it only after Validating and Validated had run,
        // so the document and the screens' Validated handlers did not get it.
        protected override void OnValidating(CancelEventArgs e)
        {
            if (AutoCompleteMode != AutoCompleteMode.None && Text != "" && (SelectedIndex < 0 || GetItemText(SelectedItem) != Text))
            {
                int nIndex = FindStringExact(Text);
                if (nIndex >= 0)
                    SelectedIndex = nIndex;
            }
            base.OnValidating(e);
        }

        public bool Mendatory { get; set; }
    }

    public class ZalverioCombo : ZalverioComboBox
    {
        public ZalverioCombo() { }
        public ZalverioCombo(IContainer container) : base(container) { }
    }
}
