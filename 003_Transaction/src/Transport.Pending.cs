// Transport.Pending.cs: pieces the transport screens (frmLrMst, frmLRLoadMst) call and that no
// area's file holds yet. For the lead to fold in; each says where it belongs.
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmLrMst
    {
        // PENDING (framework, frmNavigation): starts a new document as the Add button does
        // (frmLrMst.cs, load from a grid column).
        private void RaiseInsert_Click()
        {
            ((ToolStripButton)bindingNavigator.Items["btnAdd"]).PerformClick();
        }

        // PENDING (framework, frmNavigation): screen setting like lPrintAlert, set from the
        // user's form settings (SetFormFromXML): rates from AgentCommMst instead of RateMst
        // (frmLrMst.2.cs, UpdateRate).
        public bool lActiveRateListMst;

        // PENDING (core, OnlineFunc.SendSMS): no SMS gateway can be reached here, so nothing is
        // sent. Remove this nested class when Liabrary.OnlineFunc has SendSMS.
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
    // PENDING (framework, beside the other mode constants): the add mode under the name
    // frmLRLoadMst.4.cs compares nAddEditMode with.
    public static class eAddEditMode
    {
        public const int ADD_MODE = 1;
    }
}

namespace Liabrary
{
    // PENDING (framework, for every screen whose detail source adds rows with AddNew): .NET's
    // BindingSource.AddNew makes the new item current, and the bound grid's current row follows;
    // Mono's leaves Position where it was once the list has an item, and its grid's current row
    // stays, so code that fills bindingSourceDet.Current or grdPurc.CurrentRow after AddNew
    // (frmLRLoadMst and frmDeliveryLoadMst ListFromChallan) writes into the first line, or finds
    // no row. The source and the grid follow the item added, as on .NET; the handler is hooked
    // after the grid's own (when the grid is bound), so the grid has the new row by then.
    public static class AddNewFollowsItem
    {
        public static void Follow(System.Windows.Forms.BindingSource bindingSource, System.Windows.Forms.DataGridView grd)
        {
            System.ComponentModel.ListChangedEventHandler follow = (sender, e) =>
            {
                if (e.ListChangedType != System.ComponentModel.ListChangedType.ItemAdded)
                    return;
                if (bindingSource.Position != e.NewIndex)
                    bindingSource.Position = e.NewIndex;
                if (e.NewIndex < grd.Rows.Count && (grd.CurrentCell == null || grd.CurrentCell.RowIndex != e.NewIndex))
                {
                    foreach (System.Windows.Forms.DataGridViewCell cell in grd.Rows[e.NewIndex].Cells)
                    {
                        if (cell.Visible)
                        {
                            grd.CurrentCell = cell;
                            break;
                        }
                    }
                }
            };
            grd.DataSourceChanged += (sender, e) =>
            {
                bindingSource.ListChanged -= follow;
                bindingSource.ListChanged += follow;
            };
        }
    }
}
