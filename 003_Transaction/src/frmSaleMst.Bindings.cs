/*
 * The header controls of frmSaleMst bound to the document in bindingSource, as the code reads them
 * back from bindingSource.Current: each txt/cbo control to the SaleMst column of its name (a date
 * box as dd/MM/yyyy, a time box as hh:mm tt, a lookup combo by its value, a list combo by its
 * text). The other pieces hold no bindings; they are added once the screen's OnLoadNav has
 * put its document in bindingSource. After a save the controls show the document again, with what
 * the save handlers wrote into it (its number, totals).
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmSaleMst
    {
        /// <summary>
        /// The two handlers are attached before base.OnLoad runs, so they are already in place for
        /// anything the base load raises, including OnLoadNav.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // BindHeader must run only once per form instance, because a second DataBindings.Add
            // for the same property of the same control throws an ArgumentException.
            OnLoadNav += BindHeader;
            // ResetBindings(false) only refreshes values, with the schema unchanged, so every
            // bound control reads its property again from Current. The lambda parameter is named
            // e2 because it cannot reuse the enclosing parameter name e.
            SaveAfter_Click += (sender, e2) => bindingSource.ResetBindings(false);
            base.OnLoad(e);
        }

        /// <summary>
        /// The EventArgs parameter only matches the OnLoadNav delegate and is not read.
        /// </summary>
        private void BindHeader(EventArgs e)
        {
            // In every binding here, the fourth argument turns on formatting and type conversion.
            // OnPropertyChanged writes to Current on each change of the control property, not only
            // when the control validates.
            cboAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AccId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtRemarks.DataBindings.Add(new Binding("Text", bindingSource, "Remarks", true, DataSourceUpdateMode.OnPropertyChanged));
            cboAgentId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AgentId", true, DataSourceUpdateMode.OnPropertyChanged));
            // The empty string is the null value, so a null date shows as an empty box. The format
            // string shows 5 March 2024 as "05/03/2024".
            txtInvDt.DataBindings.Add(new Binding("Text", bindingSource, "InvDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtInvNo.DataBindings.Add(new Binding("Text", bindingSource, "InvNo", true, DataSourceUpdateMode.OnPropertyChanged));
            // Mode is stored as the displayed text, so the "Cash" and "Credit" strings that
            // cboAccId_Validated writes to both the combo and the entity must match the combo's
            // items.
            cboMode.DataBindings.Add(new Binding("Text", bindingSource, "Mode", true, DataSourceUpdateMode.OnPropertyChanged));
            // cboBookId_Validated reads BookChr and ApplyRcm from the selected book row, so it
            // depends on this combo's list being a table of DataRowViews.
            cboBookId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "BookId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTGAmt.DataBindings.Add(new Binding("Text", bindingSource, "TGAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtNetAmt.DataBindings.Add(new Binding("Text", bindingSource, "NetAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtDueDate.DataBindings.Add(new Binding("Text", bindingSource, "DueDate", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            cboStatus.DataBindings.Add(new Binding("Text", bindingSource, "Status", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTDiscAmt.DataBindings.Add(new Binding("Text", bindingSource, "TDiscAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTVatAmt.DataBindings.Add(new Binding("Text", bindingSource, "TVatAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            // txtDueDays_Validated adds this day count to the invoice date and writes the result
            // both to txtDueDate and to DueDate.
            txtDueDays.DataBindings.Add(new Binding("Text", bindingSource, "DueDays", true, DataSourceUpdateMode.OnPropertyChanged));
            cboAreaId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AreaId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTDisc1Amt.DataBindings.Add(new Binding("Text", bindingSource, "TDisc1Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            // cboFromOrdChl_Leave compares the upper-cased text of this combo, then writes
            // "CHALLAN" or "ESTIMATE" into FromOrdChl itself.
            cboFromOrdChl.DataBindings.Add(new Binding("Text", bindingSource, "FromOrdChl", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCessAmt.DataBindings.Add(new Binding("Text", bindingSource, "TCessAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTAmt.DataBindings.Add(new Binding("Text", bindingSource, "TAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            // txtInvDt_Validated replaces a challan date with a year before 1911 by the invoice
            // date.
            txtChlDt.DataBindings.Add(new Binding("Text", bindingSource, "ChlDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtChlNo.DataBindings.Add(new Binding("Text", bindingSource, "ChlNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtOrdDt.DataBindings.Add(new Binding("Text", bindingSource, "OrdDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtOrdNo.DataBindings.Add(new Binding("Text", bindingSource, "OrdNo", true, DataSourceUpdateMode.OnPropertyChanged));
            // cboBookId_Validated sets this prefix in the textbox and in InvChr, upper-cased and
            // trimmed.
            txtInvChr.DataBindings.Add(new Binding("Text", bindingSource, "InvChr", true, DataSourceUpdateMode.OnPropertyChanged));
            cboRdUrd.DataBindings.Add(new Binding("Text", bindingSource, "RdUrd", true, DataSourceUpdateMode.OnPropertyChanged));
            cboLocalOgs.DataBindings.Add(new Binding("Text", bindingSource, "LocalOgs", true, DataSourceUpdateMode.OnPropertyChanged));
            // cboAccId_Validated replaces this combo's DataSource, reselects the earlier transport
            // id and writes it to TransportId itself.
            cboTransportId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "TransportId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboDAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "DAccId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboCreditAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "CreditAccId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLrDt.DataBindings.Add(new Binding("Text", bindingSource, "LrDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtLrNo.DataBindings.Add(new Binding("Text", bindingSource, "LrNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCurrencyRate.DataBindings.Add(new Binding("Text", bindingSource, "CurrencyRate", true, DataSourceUpdateMode.OnPropertyChanged));
            cboCurrencyId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "CurrencyId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCurrencyAmt.DataBindings.Add(new Binding("Text", bindingSource, "CurrencyAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtSDate.DataBindings.Add(new Binding("Text", bindingSource, "SDate", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtEDate.DataBindings.Add(new Binding("Text", bindingSource, "EDate", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtTDisc2Amt.DataBindings.Add(new Binding("Text", bindingSource, "TDisc2Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            // The vehicle and driver lookup combos are bound by SelectedValue, so the stored id is
            // the combo's ValueMember, not its visible text.
            cboVehicleId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "VehicleId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboDriverId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "DriverId", true, DataSourceUpdateMode.OnPropertyChanged));
            // "hh:mm tt" is a 12-hour clock with an AM/PM marker, so 14:05 shows as "02:05 PM".
            txtInvTime.DataBindings.Add(new Binding("Text", bindingSource, "InvTime", true, DataSourceUpdateMode.OnPropertyChanged, "", "hh:mm tt"));
            txtContainerSealNo.DataBindings.Add(new Binding("Text", bindingSource, "ContainerSealNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtContainerNo.DataBindings.Add(new Binding("Text", bindingSource, "ContainerNo", true, DataSourceUpdateMode.OnPropertyChanged));
            // cboAccId_Validated sets this text from the book or the account and then copies the
            // trimmed text into TaxType.
            cboTaxType.DataBindings.Add(new Binding("Text", bindingSource, "TaxType", true, DataSourceUpdateMode.OnPropertyChanged));
            txteBillDt.DataBindings.Add(new Binding("Text", bindingSource, "eBillDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txteBillNo.DataBindings.Add(new Binding("Text", bindingSource, "eBillNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTIGstAmt.DataBindings.Add(new Binding("Text", bindingSource, "TIGstAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCGstAmt.DataBindings.Add(new Binding("Text", bindingSource, "TCGstAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTSGstAmt.DataBindings.Add(new Binding("Text", bindingSource, "TSGstAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtGrSrNo.DataBindings.Add(new Binding("Text", bindingSource, "GrSrNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtMobNo.DataBindings.Add(new Binding("Text", bindingSource, "MobNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtRefName.DataBindings.Add(new Binding("Text", bindingSource, "RefName", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCSAmt.DataBindings.Add(new Binding("Text", bindingSource, "TCSAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCSPer.DataBindings.Add(new Binding("Text", bindingSource, "TCSPer", true, DataSourceUpdateMode.OnPropertyChanged));
            txtFinalAmt.DataBindings.Add(new Binding("Text", bindingSource, "FinalAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            // cboBookId_Validated fills this box with "N", or with the book's ApplyRcm
            // upper-cased, and sets IsRcm to the same value.
            txtIsRcm.DataBindings.Add(new Binding("Text", bindingSource, "IsRcm", true, DataSourceUpdateMode.OnPropertyChanged));
            cboFAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "FAccId", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
