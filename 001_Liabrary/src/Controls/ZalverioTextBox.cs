using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    public class ZalverioTextBox : TextBox
    {
        public ZalverioTextBox() { }
        public ZalverioTextBox(IContainer container) : this() { container?.Add(this); }

        public enumDataType DataType { get; set; }
        public bool AllowNegative { get; set; }
        public string DisplayFormat { get; set; } = "";
        public bool Mendatory { get; set; }
        public string ToolTip { get; set; } = "";
        public CharacterCasing Charactercasing { get => CharacterCasing; set => CharacterCasing = value; }
    }

    public class AarkTextBox : ZalverioTextBox
    {
        public AarkTextBox() { }
        public AarkTextBox(IContainer container) : base(container) { }
    }
}
