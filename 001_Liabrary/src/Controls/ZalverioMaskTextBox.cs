using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    // Masked box of the entry screens, mostly dates ("00/00/0000", dd/MM/yyyy).
    public class ZalverioMaskTextBox : MaskedTextBox
    {
        // The screens bind a date box with formatting on, so that a date typed only in part is
        // not written into the document (.NET reports it through BindingComplete); Mono's
        // Binding constructor drops that setting and throws on the part typed at each key.
        public ZalverioMaskTextBox()
        {
            DataBindings.CollectionChanged += (s, e) => { foreach (Binding b in DataBindings) b.FormattingEnabled = true; };
        }
        public ZalverioMaskTextBox(IContainer container) : this() { container?.Add(this); }

        public enumDataType DataType { get; set; }
        // Puts today's date in an empty box on entry.
        public bool CurrentDateTime { get; set; }
        // Rejects a date outside the financial year.
        public bool FYValidating { get; set; }
        public string DisplayFormat { get; set; } = "";
        public bool Mendatory { get; set; }
        public string ToolTip { get; set; } = "";

        protected override void OnEnter(EventArgs e)
        {
            if (CurrentDateTime && (DataType == enumDataType.Date || DataType == enumDataType.DateTime) && !MaskCompleted && Text.Replace("/", "").Trim() == "")
                Text = DateTime.Today.ToString(DisplayFormat == "" ? "dd/MM/yyyy" : DisplayFormat);
            base.OnEnter(e);
        }

        // With FYValidating, a complete date outside the financial year is refused.
        protected override void OnValidating(CancelEventArgs e)
        {
            if (FYValidating && MaskCompleted && DateTime.TryParseExact(Text, DisplayFormat == "" ? "dd/MM/yyyy" : DisplayFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime dDate)
                && (dDate < GlobalVars.FyStartDate || dDate > GlobalVars.FyEndDate))
            {
                MessageBox.Show("Date Must be With in Financial Year Date Range" + "\n" + " Between " + GlobalVars.FyStartDate.ToShortDateString() + " and " + GlobalVars.FyEndDate.ToShortDateString(), "Alert Message!");
                e.Cancel = true;
            }
            base.OnValidating(e);
        }
    }
}
