/*
 * The header controls of frmPurcMst bound to the document in bindingSource, as the code reads them
 * back from bindingSource.Current: each txt/cbo control to the PurcMst column of its name (a date box
 * as dd/MM/yyyy, a lookup combo by its value, a list combo by its text). The other pieces
 * hold no bindings; they are added once the screen's OnLoadNav has put its document in
 * bindingSource. After a save the controls show the document again, with what the save
 * handlers wrote into it (its number, totals).
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmPurcMst
    {
        /// <summary>
        /// The two handlers are attached before base.OnLoad runs, so they are already in place for
        /// anything the base load raises.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // BindHeader adds bindings without clearing old ones, and WinForms refuses a second
            // binding to the same control property, so OnLoadNav must raise it only once per form.
            OnLoadNav += BindHeader;
            // ResetBindings(false) makes every bound control re-read the current record without
            // rebuilding the property list. Values the save step wrote into the record, such as
            // its number and totals, then appear on screen. The parameter is named e2 because e is
            // already taken by OnLoad.
            SaveAfter_Click += (sender, e2) => bindingSource.ResetBindings(false);
            base.OnLoad(e);
        }

        /// <summary>
        /// The EventArgs argument is not used. Every binding enables formatting and uses
        /// OnPropertyChanged, so each keystroke or selection is parsed and written into the
        /// bindingSource.Current record at once, not when the control is left. A data member that
        /// names no property of the record makes its Add call throw.
        /// </summary>
        private void BindHeader(EventArgs e)
        {
            // The duplicate checks and tax summaries read this box's text directly, not the
            // record, to find the bill.
            txtSerialNo.DataBindings.Add(new Binding("Text", bindingSource, "SerialNo", true, DataSourceUpdateMode.OnPropertyChanged));
            // The empty string is the null value, so a null date shows as an empty box. Other
            // dates show as two-digit day, two-digit month and four-digit year, separated by
            // slashes, and every date box below uses the same format.
            txtInvDt.DataBindings.Add(new Binding("Text", bindingSource, "InvDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtRemarks.DataBindings.Add(new Binding("Text", bindingSource, "Remarks", true, DataSourceUpdateMode.OnPropertyChanged));
            // SelectedValue bindings store the selected item's value, an id, rather than its text.
            // The combo needs its list and ValueMember set before a stored id can select its
            // entry.
            cboAgentId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AgentId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtSerialDt.DataBindings.Add(new Binding("Text", bindingSource, "SerialDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtInvNo.DataBindings.Add(new Binding("Text", bindingSource, "InvNo", true, DataSourceUpdateMode.OnPropertyChanged));
            // A Text binding on a combo stores whatever text the combo shows, so a typed value
            // that is not in the list is still written to Mode.
            cboMode.DataBindings.Add(new Binding("Text", bindingSource, "Mode", true, DataSourceUpdateMode.OnPropertyChanged));
            // When invoice numbering runs per book, the book chosen here limits the serial
            // duplicate check.
            cboBookId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "BookId", true, DataSourceUpdateMode.OnPropertyChanged));
            // Amounts have no format string, so they show the value's plain ToString, for example
            // 930 rather than 930.00.
            txtNetAmt.DataBindings.Add(new Binding("Text", bindingSource, "NetAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            cboTaxType.DataBindings.Add(new Binding("Text", bindingSource, "TaxType", true, DataSourceUpdateMode.OnPropertyChanged));
            txtDueDate.DataBindings.Add(new Binding("Text", bindingSource, "DueDate", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            cboStatus.DataBindings.Add(new Binding("Text", bindingSource, "Status", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTVatAmt.DataBindings.Add(new Binding("Text", bindingSource, "TVatAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCessAmt.DataBindings.Add(new Binding("Text", bindingSource, "TCessAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtDueDays.DataBindings.Add(new Binding("Text", bindingSource, "DueDays", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTGAmt.DataBindings.Add(new Binding("Text", bindingSource, "TGAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            cboFromOrdChl.DataBindings.Add(new Binding("Text", bindingSource, "FromOrdChl", true, DataSourceUpdateMode.OnPropertyChanged));
            cboRdUrd.DataBindings.Add(new Binding("Text", bindingSource, "RdUrd", true, DataSourceUpdateMode.OnPropertyChanged));
            cboLocalOgs.DataBindings.Add(new Binding("Text", bindingSource, "LocalOgs", true, DataSourceUpdateMode.OnPropertyChanged));
            cboTransportId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "TransportId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboCreditAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "CreditAccId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLrNo.DataBindings.Add(new Binding("Text", bindingSource, "LrNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboCurrencyId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "CurrencyId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboAreaId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AreaId", true, DataSourceUpdateMode.OnPropertyChanged));
            // The account chosen here scopes the invoice-number duplicate check, so the same
            // invoice number may exist under another account.
            cboAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AccId", true, DataSourceUpdateMode.OnPropertyChanged));
            // The suffix is stored as typed, and only the duplicate check trims it.
            txtSerialChr.DataBindings.Add(new Binding("Text", bindingSource, "SerialChr", true, DataSourceUpdateMode.OnPropertyChanged));
            txtOrdDt.DataBindings.Add(new Binding("Text", bindingSource, "OrdDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtOrdNo.DataBindings.Add(new Binding("Text", bindingSource, "OrdNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtChlDt.DataBindings.Add(new Binding("Text", bindingSource, "ChlDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtChlNo.DataBindings.Add(new Binding("Text", bindingSource, "ChlNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboDriverId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "DriverId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboVehicleId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "VehicleId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTDisc2Amt.DataBindings.Add(new Binding("Text", bindingSource, "TDisc2Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCurrencyAmt.DataBindings.Add(new Binding("Text", bindingSource, "CurrencyAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTAmt.DataBindings.Add(new Binding("Text", bindingSource, "TAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTDisc1Amt.DataBindings.Add(new Binding("Text", bindingSource, "TDisc1Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTDiscAmt.DataBindings.Add(new Binding("Text", bindingSource, "TDiscAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTSGstAmt.DataBindings.Add(new Binding("Text", bindingSource, "TSGstAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCGstAmt.DataBindings.Add(new Binding("Text", bindingSource, "TCGstAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTIGstAmt.DataBindings.Add(new Binding("Text", bindingSource, "TIGstAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txteBillDt.DataBindings.Add(new Binding("Text", bindingSource, "eBillDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtIsRcm.DataBindings.Add(new Binding("Text", bindingSource, "IsRcm", true, DataSourceUpdateMode.OnPropertyChanged));
            txtRndOff.DataBindings.Add(new Binding("Text", bindingSource, "RndOff", true, DataSourceUpdateMode.OnPropertyChanged));
            txtFinalAmt.DataBindings.Add(new Binding("Text", bindingSource, "FinalAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            // Pressing Enter or Escape in this box also copies its text into TCSAmt by hand before
            // the totals are recalculated.
            txtTCSAmt.DataBindings.Add(new Binding("Text", bindingSource, "TCSAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCSPer.DataBindings.Add(new Binding("Text", bindingSource, "TCSPer", true, DataSourceUpdateMode.OnPropertyChanged));
            // The TDS handlers set this box's text to a figure such as "247.00". The
            // OnPropertyChanged binding parses that into TDSAmt as soon as the text changes.
            txtTDSAmt.DataBindings.Add(new Binding("Text", bindingSource, "TDSAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            // In the same way, a percentage worked back from the amount, such as "2.00", flows
            // into TDSPer through this binding.
            txtTDSPer.DataBindings.Add(new Binding("Text", bindingSource, "TDSPer", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPaybleAmt.DataBindings.Add(new Binding("Text", bindingSource, "PaybleAmt", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
