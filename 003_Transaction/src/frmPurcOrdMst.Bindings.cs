/*
 * The header controls of frmPurcOrdMst bound to the document in bindingSource, as the code reads them
 * back from bindingSource.Current: each txt/cbo control to the PurcOrdMst column of its name (a date box
 * as dd/MM/yyyy, a lookup combo by its value, a list combo by its text). The other pieces
 * hold no bindings; they are added once the screen's OnLoadNav has put its document in
 * bindingSource. After a save the controls show the document again, with what the save
 * handlers wrote into it (its number, totals).
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmPurcOrdMst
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
            txtOrdDt.DataBindings.Add(new Binding("Text", bindingSource, "OrdDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtOrdNo.DataBindings.Add(new Binding("Text", bindingSource, "OrdNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboBookId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "BookId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboLocalOgs.DataBindings.Add(new Binding("Text", bindingSource, "LocalOgs", true, DataSourceUpdateMode.OnPropertyChanged));
            cboTransportId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "TransportId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLrNo.DataBindings.Add(new Binding("Text", bindingSource, "LrNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtOrdChr.DataBindings.Add(new Binding("Text", bindingSource, "OrdChr", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPtyRefNo.DataBindings.Add(new Binding("Text", bindingSource, "PtyRefNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboStationId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "StationId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboHasteId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "HasteId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboCurrencyId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "CurrencyId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCurrencyAmt.DataBindings.Add(new Binding("Text", bindingSource, "CurrencyAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtNetAmt.DataBindings.Add(new Binding("Text", bindingSource, "NetAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTGAmt.DataBindings.Add(new Binding("Text", bindingSource, "TGAmt", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
