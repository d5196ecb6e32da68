/*
 * Subclasses each Zalverio control and column so that designer code written against the Utility_M
 * types builds the Liabrary controls unchanged. The constructors only forward to the base. The
 * enum properties hide the base ones and cast between the two enums by numeric value in both
 * directions, so both views read and write one stored value.
 */
using System.ComponentModel;

// The Zalverio controls under their older namespace Utility_M, as frmBankEntry's designer names
// them. Each is the Liabrary control; only the enum-typed properties take the Utility_M enums.
namespace Utility_M
{
    public class ZalverioTextBox : Liabrary.ZalverioTextBox
    {
        public ZalverioTextBox() { }
        public ZalverioTextBox(IContainer container) : base(container) { }
        /// <summary>
        /// Each Utility_M member equals its Liabrary kind, so the casts keep the value: NumericOnly
        /// set here is stored as Liabrary Numeric (2) and read back as NumericOnly.
        /// </summary>
        public new enumDataType DataType { get => (enumDataType)base.DataType; set => base.DataType = (Liabrary.enumDataType)value; }
    }

    public class ZalverioLabel : Liabrary.ZalverioLabel
    {
        public ZalverioLabel() { }
        public ZalverioLabel(IContainer container) : base(container) { }
    }

    public class ZalverioMaskTextBox : Liabrary.ZalverioMaskTextBox
    {
        public ZalverioMaskTextBox() { }
        public ZalverioMaskTextBox(IContainer container) : base(container) { }
        public new enumDataType DataType { get => (enumDataType)base.DataType; set => base.DataType = (Liabrary.enumDataType)value; }
    }

    public class ZalverioMultiCombo : Liabrary.ZalverioMultiCombo
    {
        public ZalverioMultiCombo() { }
        public ZalverioMultiCombo(IContainer container) : base(container) { }
        /// <summary>
        /// Current equals CurrDb (1), the only database named under Utility_M; a Liabrary value
        /// such as Master (2) reads back here as the unnamed value 2.
        /// </summary>
        public new enumDatabase Database { get => (enumDatabase)base.Database; set => base.Database = (Liabrary.enumDatabase)value; }
    }

    public class ZalverioDataGridView : Liabrary.ZalverioDataGridView
    {
        public ZalverioDataGridView() { }
        public ZalverioDataGridView(IContainer container) : base(container) { }
    }

    public class ZalverioTextBoxColumn : Liabrary.ZalverioTextBoxColumn
    {
        public new enumDataType DataType { get => (enumDataType)base.DataType; set => base.DataType = (Liabrary.enumDataType)value; }
    }

    public class ZalverioComboColumn : Liabrary.ZalverioComboColumn
    {
        public new enumDatabase Database { get => (enumDatabase)base.Database; set => base.Database = (Liabrary.enumDatabase)value; }
    }
}
