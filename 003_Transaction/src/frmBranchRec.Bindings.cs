/*
 * The header controls of frmBranchRec bound to the document in bindingSource, as the code reads them back
 * from bindingSource.Current: each txt/cbo control to the RcvdMst column of its name (a date box as
 * dd/MM/yyyy, a lookup combo by its value, a list combo by its text). The other pieces hold
 * no bindings; they are added once the screen's OnLoadNav has run. After a save the controls show
 * the document again, with what the save handlers wrote into it (its serial number).
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmBranchRec
    {
        protected override void OnLoad(EventArgs e)
        {
            OnLoadNav += BindHeader;
            SaveAfter_Click += (sender, e2) => bindingSource.ResetBindings(false);
            base.OnLoad(e);
        }

        private void BindHeader(EventArgs e)
        {
            // The item columns' lists: OnLoadNav gives them their query after the grid was made
            // (when the columns read the query their designer gave, here none), so they are read now.
            ColItemId.FillList();
            ColItemCode.FillList();
            cboAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AccId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtRemarks.DataBindings.Add(new Binding("Text", bindingSource, "Remarks", true, DataSourceUpdateMode.OnPropertyChanged));
            txtChlDt.DataBindings.Add(new Binding("Text", bindingSource, "ChlDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtChlNo.DataBindings.Add(new Binding("Text", bindingSource, "ChlNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboBookId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "BookId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboTransportId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "TransportId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLrDt.DataBindings.Add(new Binding("Text", bindingSource, "LrDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtLrNo.DataBindings.Add(new Binding("Text", bindingSource, "LrNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboVehicleId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "VehicleId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboDriverId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "DriverId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtSerialChr.DataBindings.Add(new Binding("Text", bindingSource, "SerialChr", true, DataSourceUpdateMode.OnPropertyChanged));
            txtSerialDt.DataBindings.Add(new Binding("Text", bindingSource, "SerialDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtSerialNo.DataBindings.Add(new Binding("Text", bindingSource, "SerialNo", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
