using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    // Masked box of the entry screens, mostly dates ("00/00/0000", dd/MM/yyyy).
    public class ZalverioMaskTextBox : MaskedTextBox
    {
        public ZalverioMaskTextBox() { }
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
    }

    public class AarkMaskTextBox : ZalverioMaskTextBox
    {
        public AarkMaskTextBox() { }
        public AarkMaskTextBox(IContainer container) : base(container) { }
    }
}
