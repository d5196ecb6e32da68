// SaleOrder.Pending.cs: what the sale challan (frmSaleChlnMst) calls and no area's file holds yet.
// For the lead to fold in.
using System.Threading.Tasks;

namespace Transaction
{
    public partial class frmSaleChlnMst
    {
        // PENDING (core, OnlineFunc.SendSMS): no SMS gateway can be reached here, so nothing is
        // sent (frmSaleChlnMst.5.cs, after a save). Remove this nested class when
        // Liabrary.OnlineFunc has SendSMS.
        private static class OnlineFunc
        {
            public static Task SendSMS(string cMsg, string cMobNo, string cUnused, int nAccId, string cEntry, string cCode, int nTransId, string cMode, string cTemplate, string cExtra = "")
            {
                return Task.CompletedTask;
            }
        }
    }
}

namespace Liabrary
{
    // PENDING (framework, ZalverioComboColumn's cell): .NET's combo cell turns the text picked in
    // its drop-down back into the value through DisplayMember/ValueMember; Mono's converts the
    // text itself to the value's type ("COTTON SHIRT is not a valid value for Int32") and raises
    // no CellParsing first, so the pick is refused and the cell cannot be left. This cell does the
    // lookup as on .NET; Hook gives it to the grid's lookup columns (keeping a list already read,
    // which the column hands on to its new template when set again).
    public class LookupComboCell : System.Windows.Forms.DataGridViewComboBoxCell
    {
        public override object ParseFormattedValue(object formattedValue, System.Windows.Forms.DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            var col = OwningColumn as System.Windows.Forms.DataGridViewComboBoxColumn;
            string cDisplay = DisplayMember != "" ? DisplayMember : col?.DisplayMember ?? "";
            string cValue = ValueMember != "" ? ValueMember : col?.ValueMember ?? "";
            object oSource = DataSource ?? col?.DataSource;
            System.Collections.IEnumerable aItems = oSource is System.Data.DataTable tbl ? tbl.DefaultView : oSource as System.Collections.IEnumerable;
            if (formattedValue is string cText && aItems != null && cDisplay != "")
            {
                foreach (object oItem in aItems)
                {
                    if (oItem is System.Data.DataRowView drv && string.Equals(Extension.Tostring(drv[cDisplay]), cText, System.StringComparison.OrdinalIgnoreCase))
                        return cValue != "" ? drv[cValue] : drv[cDisplay];
                }
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        public static void Hook(System.Windows.Forms.DataGridView grd)
        {
            foreach (System.Windows.Forms.DataGridViewColumn col in grd.Columns)
            {
                if (!(col is System.Windows.Forms.DataGridViewComboBoxColumn cbo) || cbo.CellTemplate is LookupComboCell)
                    continue;
                object oSource = cbo.DataSource;
                cbo.CellTemplate = new LookupComboCell();
                if (oSource != null)
                {
                    cbo.DataSource = null;
                    cbo.DataSource = oSource;
                }
            }
        }
    }
}
