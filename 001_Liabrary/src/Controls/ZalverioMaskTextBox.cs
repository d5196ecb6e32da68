using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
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
    }

    public class AarkMaskTextBox : ZalverioMaskTextBox
    {
        public AarkMaskTextBox() { }
        public AarkMaskTextBox(IContainer container) : base(container) { }
    }
}
