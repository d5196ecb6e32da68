/*
 * The header controls of frmProdMst bound to the document in bindingSource, as the code reads them back
 * from bindingSource.Current: each txt/cbo control to the ProdMst column of its name (a date box as
 * dd/MM/yyyy, a lookup combo by its value, a list combo by its text). The other pieces hold
 * no bindings; they are added once the screen's OnLoadNav has run.
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmProdMst
    {
        protected override void OnLoad(EventArgs e)
        {
            OnLoadNav += BindHeader;
            base.OnLoad(e);
        }

        private void BindHeader(EventArgs e)
        {
            cboItemId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "ItemId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtSerialNo.DataBindings.Add(new Binding("Text", bindingSource, "SerialNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtSerialDt.DataBindings.Add(new Binding("Text", bindingSource, "SerialDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtRemarks.DataBindings.Add(new Binding("Text", bindingSource, "Remarks", true, DataSourceUpdateMode.OnPropertyChanged));
            cboItemGrpId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "ItemGrpId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtNetQty.DataBindings.Add(new Binding("Text", bindingSource, "NetQty", true, DataSourceUpdateMode.OnPropertyChanged));
            txtBatchNo.DataBindings.Add(new Binding("Text", bindingSource, "BatchNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLotNo.DataBindings.Add(new Binding("Text", bindingSource, "LotNo", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
