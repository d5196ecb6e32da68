/*
 * The header controls of frmSaleRtnMst bound to the document in bindingSource, as the code reads
 * them back from bindingSource.Current: each txt/cbo control to the SaleRtnMst column of its name
 * (a date box as dd/MM/yyyy, a time box as hh:mm tt, a lookup combo by its value, a list combo by
 * its text). The other pieces hold no bindings; they are added once the screen's OnLoadNav
 * has put its document in bindingSource.
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmSaleRtnMst
    {
        /// <summary>
        /// The handlers are attached before base.OnLoad runs, so an OnLoadNav or SaveAfter_Click
        /// raised during the base load already reaches them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // BindHeader runs on every OnLoadNav raise. DataBindings.Add throws when a control
            // already has a binding for the same property, so that event must reach it only once
            // per form.
            OnLoadNav += BindHeader;
            // After a save, ResetBindings(false) makes every bound control read its value again
            // from the current document. Any field the save changed in the model then shows on
            // screen. The false keeps the column layout as it is.
            SaveAfter_Click += (sender, e2) => bindingSource.ResetBindings(false);
            base.OnLoad(e);
        }

        /// <summary>
        /// The EventArgs matches the OnLoadNav handler signature and is not read.
        /// </summary>
        private void BindHeader(EventArgs e)
        {
            // Every binding has formatting enabled and uses OnPropertyChanged, so each change is
            // written to the model as soon as the control property changes, not when the control
            // is validated. A lookup combo writes its SelectedValue, not its shown text.
            cboAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AccId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtSerialNo.DataBindings.Add(new Binding("Text", bindingSource, "SerialNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtRemarks.DataBindings.Add(new Binding("Text", bindingSource, "Remarks", true, DataSourceUpdateMode.OnPropertyChanged));
            cboAgentId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AgentId", true, DataSourceUpdateMode.OnPropertyChanged));
            // The empty string is the null value. A null SerialDt shows as an empty box, and the
            // box's display follows dd/MM/yyyy.
            txtSerialDt.DataBindings.Add(new Binding("Text", bindingSource, "SerialDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            // Mode is bound by text, and cboMode_Validated reads that text in add mode to set
            // Status, which goes to cboStatus below.
            cboMode.DataBindings.Add(new Binding("Text", bindingSource, "Mode", true, DataSourceUpdateMode.OnPropertyChanged));
            cboBookId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "BookId", true, DataSourceUpdateMode.OnPropertyChanged));
            // The totals are bound two-way like the other fields, so a value typed into any of
            // these boxes goes straight into the model column.
            txtTAmt.DataBindings.Add(new Binding("Text", bindingSource, "TAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtNetAmt.DataBindings.Add(new Binding("Text", bindingSource, "NetAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            cboTaxType.DataBindings.Add(new Binding("Text", bindingSource, "TaxType", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTDiscAmt.DataBindings.Add(new Binding("Text", bindingSource, "TDiscAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTVatAmt.DataBindings.Add(new Binding("Text", bindingSource, "TVatAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCessAmt.DataBindings.Add(new Binding("Text", bindingSource, "TCessAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTDisc1Amt.DataBindings.Add(new Binding("Text", bindingSource, "TDisc1Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            // cboFromOrdChl_Enter fills an empty combo with "Direct". Through this binding, that
            // text reaches FromOrdChl at once.
            cboFromOrdChl.DataBindings.Add(new Binding("Text", bindingSource, "FromOrdChl", true, DataSourceUpdateMode.OnPropertyChanged));
            // cboMode_Validated writes Status both to this combo's text and to the model, so the
            // two agree even before the binding pushes anything.
            cboStatus.DataBindings.Add(new Binding("Text", bindingSource, "Status", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTGAmt.DataBindings.Add(new Binding("Text", bindingSource, "TGAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCess12Amt.DataBindings.Add(new Binding("Text", bindingSource, "Cess12Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCess4Amt.DataBindings.Add(new Binding("Text", bindingSource, "Cess4Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCess0Amt.DataBindings.Add(new Binding("Text", bindingSource, "Cess0Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtVat12Amt.DataBindings.Add(new Binding("Text", bindingSource, "Vat12Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtVat4Amt.DataBindings.Add(new Binding("Text", bindingSource, "Vat4Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtVat0Amt.DataBindings.Add(new Binding("Text", bindingSource, "Vat0Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtgAmt12.DataBindings.Add(new Binding("Text", bindingSource, "gAmt12", true, DataSourceUpdateMode.OnPropertyChanged));
            txtgAmt4.DataBindings.Add(new Binding("Text", bindingSource, "gAmt4", true, DataSourceUpdateMode.OnPropertyChanged));
            txtgAmt0.DataBindings.Add(new Binding("Text", bindingSource, "gAmt0", true, DataSourceUpdateMode.OnPropertyChanged));
            cboTransportId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "TransportId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboLocalOgs.DataBindings.Add(new Binding("Text", bindingSource, "LocalOgs", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLrDt.DataBindings.Add(new Binding("Text", bindingSource, "LrDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtLrNo.DataBindings.Add(new Binding("Text", bindingSource, "LrNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboCurrencyId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "CurrencyId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCurrencyRate.DataBindings.Add(new Binding("Text", bindingSource, "CurrencyRate", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCurrencyAmt.DataBindings.Add(new Binding("Text", bindingSource, "CurrencyAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTDisc2Amt.DataBindings.Add(new Binding("Text", bindingSource, "TDisc2Amt", true, DataSourceUpdateMode.OnPropertyChanged));
            // ListFromChallan sets DocNo on the model and also writes txtDocNo.Text, so the box
            // and the model agree right away.
            txtDocNo.DataBindings.Add(new Binding("Text", bindingSource, "DocNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txteBillNo.DataBindings.Add(new Binding("Text", bindingSource, "eBillNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txteBillDt.DataBindings.Add(new Binding("Text", bindingSource, "eBillDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            cboEntryFor.DataBindings.Add(new Binding("Text", bindingSource, "EntryFor", true, DataSourceUpdateMode.OnPropertyChanged));
            // ListFromChallan sets DocDt on the model and then writes this box's text. Through
            // this binding, that text is pushed back into DocDt.
            txtDocDt.DataBindings.Add(new Binding("Text", bindingSource, "DocDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtTdsOnNetAmt.DataBindings.Add(new Binding("Text", bindingSource, "TdsOnNetAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTDSAmt.DataBindings.Add(new Binding("Text", bindingSource, "TDSAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPaybleAmt.DataBindings.Add(new Binding("Text", bindingSource, "PaybleAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtFinalAmt.DataBindings.Add(new Binding("Text", bindingSource, "FinalAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCSAmt.DataBindings.Add(new Binding("Text", bindingSource, "TCSAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTCSPer.DataBindings.Add(new Binding("Text", bindingSource, "TCSPer", true, DataSourceUpdateMode.OnPropertyChanged));
            // IsRcm is bound through a text box like the amounts. It is shown and written back as
            // text converted to and from the column's type.
            txtIsRcm.DataBindings.Add(new Binding("Text", bindingSource, "IsRcm", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
