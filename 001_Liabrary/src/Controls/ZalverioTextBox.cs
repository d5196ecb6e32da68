using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Liabrary
{
    // Text box of the entry screens. DataType limits the keys (numbers take digits, one point
    // and, with AllowNegative, a leading minus); DisplayFormat formats a number when the box is
    // left ("N2" shows 1234.5 as 1234.50; no group separators, so the text reads back).
    public class ZalverioTextBox : TextBox
    {
        // The screens bind with formatting on, so that text its field cannot take (letters in a
        // number) is not written into the document, as on .NET; Mono's Binding constructor drops
        // that setting and throws at each key (the challan's number box asked to close the program).
        public ZalverioTextBox()
        {
            DataBindings.CollectionChanged += (s, e) => { foreach (Binding b in DataBindings) b.FormattingEnabled = true; };
        }
        public ZalverioTextBox(IContainer container) : this() { container?.Add(this); }

        public enumDataType DataType { get; set; }
        public bool AllowNegative { get; set; }
        public string DisplayFormat { get; set; } = "";
        public bool Mendatory { get; set; }
        public string ToolTip { get; set; } = "";
        public CharacterCasing Charactercasing { get => CharacterCasing; set => CharacterCasing = value; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!e.Handled && !char.IsControl(e.KeyChar) && !ZalverioFormat.KeyAllowed(DataType, AllowNegative, Text, SelectionStart, SelectionLength, e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        // Windows raises Enter once the box has the focus, Mono before it gives it: the box takes
        // it first, so that the screens' Enter handlers that ask Focused (the sale order's number)
        // run.
        protected override void OnEnter(EventArgs e)
        {
            if (!Focused && CanFocus)
                Focus();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            string cText = ZalverioFormat.FormatNumber(DataType, DisplayFormat, Text);
            if (cText != Text)
                Text = cText;
        }
    }

    // The rules the Zalverio text boxes and grid columns share.
    public static class ZalverioFormat
    {
        public static bool IsNumber(enumDataType type)
        {
            return type == enumDataType.Numeric || type == enumDataType.Amount || type == enumDataType.Integer;
        }

        // Whether typing ch into text (at pos, replacing len chars) keeps a valid value.
        public static bool KeyAllowed(enumDataType type, bool lNegative, string text, int pos, int len, char ch)
        {
            if (!IsNumber(type))
                return true;
            if (char.IsDigit(ch))
                return true;
            string rest = (text ?? "").Remove(pos, Math.Min(len, (text ?? "").Length - pos));
            if (ch == '.' && type != enumDataType.Integer)
                return !rest.Contains(".");
            if (ch == '-' && lNegative)
                return pos == 0 && !rest.Contains("-");
            return false;
        }

        // "N2"/"0.00"-style formats give the number with that many decimals, without group
        // separators; other types and an empty text are left as they are.
        public static string FormatNumber(enumDataType type, string format, string text)
        {
            if (!IsNumber(type) || string.IsNullOrEmpty(format) || string.IsNullOrWhiteSpace(text))
                return text;
            if (!double.TryParse(text.Replace(",", ""), NumberStyles.Any, CultureInfo.InvariantCulture, out double n))
                return text;
            return n.ToString(PlainFormat(format), CultureInfo.InvariantCulture);
        }

        public static string PlainFormat(string format)
        {
            string f = format.Trim().ToUpperInvariant();
            if ((f.StartsWith("N") || f.StartsWith("F")) && int.TryParse(f.Substring(1), out int nDec))
                return nDec == 0 ? "0" : "0." + new string('0', nDec);
            return format.Replace(",", "");
        }
    }
}
