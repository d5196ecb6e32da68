/*
 * The header controls of frmPurcChlnMst bound to the document in bindingSource, as the code reads them
 * back from bindingSource.Current: each txt/cbo control to the PurcChlnMst column of its name (a date box
 * as dd/MM/yyyy, a lookup combo by its value, a list combo by its text). The other pieces
 * hold no bindings; they are added once the screen's OnLoadNav has put its document in
 * bindingSource. After a save the controls show the document again, with what the save
 * handlers wrote into it (its number, totals).
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmPurcChlnMst
    {
        protected override void OnLoad(EventArgs e)
        {
            OnLoadNav += BindHeader;
            SaveAfter_Click += (sender, e2) => bindingSource.ResetBindings(false);
            base.OnLoad(e);
        }

        private void BindHeader(EventArgs e)
        {
            cboAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AccId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtRemarks.DataBindings.Add(new Binding("Text", bindingSource, "Remarks", true, DataSourceUpdateMode.OnPropertyChanged));
            cboAgentId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AgentId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtChlDt.DataBindings.Add(new Binding("Text", bindingSource, "ChlDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtChlNo.DataBindings.Add(new Binding("Text", bindingSource, "ChlNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboBookId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "BookId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboFromOrdChl.DataBindings.Add(new Binding("Text", bindingSource, "FromOrdChl", true, DataSourceUpdateMode.OnPropertyChanged));
            txtSerialDt.DataBindings.Add(new Binding("Text", bindingSource, "SerialDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtSerialNo.DataBindings.Add(new Binding("Text", bindingSource, "SerialNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboTaxType.DataBindings.Add(new Binding("Text", bindingSource, "TaxType", true, DataSourceUpdateMode.OnPropertyChanged));
            cboRdUrd.DataBindings.Add(new Binding("Text", bindingSource, "RdUrd", true, DataSourceUpdateMode.OnPropertyChanged));
            cboLocalOgs.DataBindings.Add(new Binding("Text", bindingSource, "LocalOgs", true, DataSourceUpdateMode.OnPropertyChanged));
            cboTransportId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "TransportId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLrNo.DataBindings.Add(new Binding("Text", bindingSource, "LrNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtSerialChr.DataBindings.Add(new Binding("Text", bindingSource, "SerialChr", true, DataSourceUpdateMode.OnPropertyChanged));
            txtChlChr.DataBindings.Add(new Binding("Text", bindingSource, "ChlChr", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCurrencyAmt.DataBindings.Add(new Binding("Text", bindingSource, "CurrencyAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            cboDriverId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "DriverId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboVehicleId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "VehicleId", true, DataSourceUpdateMode.OnPropertyChanged));
            txteBillNo.DataBindings.Add(new Binding("Text", bindingSource, "eBillNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txteBillDt.DataBindings.Add(new Binding("Text", bindingSource, "eBillDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtOrdNo.DataBindings.Add(new Binding("Text", bindingSource, "OrdNo", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
