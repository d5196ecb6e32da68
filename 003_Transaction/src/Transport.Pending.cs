// Transport.Pending.cs: pieces the transport screens (frmLrMst, frmLRLoadMst) call and that no
// area's file holds yet. For the lead to fold in; each says where it belongs.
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
