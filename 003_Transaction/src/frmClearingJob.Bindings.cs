/*
 * The header controls of frmClearingJob bound to the document in bindingSource, as the code reads them back
 * from bindingSource.Current: each txt/cbo control to the SaleChlnMst column of its name (a date box as
 * dd/MM/yyyy, a lookup combo by its value, a list combo by its text). The other pieces hold
 * no bindings; they are added once the screen's OnLoadNav has run.
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmClearingJob
    {
        /// <summary>
        /// Subscribing BindHeader before calling base.OnLoad means it is already attached if the
        /// base load raises OnLoadNav.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            OnLoadNav += BindHeader;
            base.OnLoad(e);
        }

        /// <summary>
        /// BindHeader adds a new binding to each control on every call, and a control can hold only
        /// one binding per property. A second run would throw ArgumentException, so it must run
        /// once per form.
        /// </summary>
        private void BindHeader(EventArgs e)
        {
            // Combos bound through SelectedValue store the combo's value for the selected item,
            // not its text. OnPropertyChanged writes to the record as soon as the selection
            // changes, rather than when the control loses focus.
            cboAccId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "AccId", true, DataSourceUpdateMode.OnPropertyChanged));
            // The empty nullValue makes a null date show as a blank box. "dd/MM/yyyy" controls how
            // the date is displayed; for example, 5 March 2024 shows as 05/03/2024.
            txtChlDt.DataBindings.Add(new Binding("Text", bindingSource, "ChlDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtInvNo.DataBindings.Add(new Binding("Text", bindingSource, "InvNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboTransportId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "TransportId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLrDt.DataBindings.Add(new Binding("Text", bindingSource, "LrDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtLrNo.DataBindings.Add(new Binding("Text", bindingSource, "LrNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboPrefixId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "PrefixId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboHasteId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "HasteId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtContainerNo.DataBindings.Add(new Binding("Text", bindingSource, "ContainerNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtContainerSealNo.DataBindings.Add(new Binding("Text", bindingSource, "ContainerSealNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txteBillNo.DataBindings.Add(new Binding("Text", bindingSource, "eBillNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txteBillDt.DataBindings.Add(new Binding("Text", bindingSource, "eBillDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtDoorDelivery.DataBindings.Add(new Binding("Text", bindingSource, "DoorDelivery", true, DataSourceUpdateMode.OnPropertyChanged));
            txtDContactNo.DataBindings.Add(new Binding("Text", bindingSource, "DContactNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtRemarks.DataBindings.Add(new Binding("Text", bindingSource, "Remarks", true, DataSourceUpdateMode.OnPropertyChanged));
            // With formatting enabled, the typed text is converted to the property's type when it
            // is written back to the record.
            txtQty.DataBindings.Add(new Binding("Text", bindingSource, "Qty", true, DataSourceUpdateMode.OnPropertyChanged));
            cboUnitId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "UnitId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtNetAmt.DataBindings.Add(new Binding("Text", bindingSource, "NetAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            cboCurrencyId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "CurrencyId", true, DataSourceUpdateMode.OnPropertyChanged));
            // cboMode is bound through Text, unlike the lookup combos, so the record holds the
            // item text exactly as it is shown.
            cboMode.DataBindings.Add(new Binding("Text", bindingSource, "Mode", true, DataSourceUpdateMode.OnPropertyChanged));
            txtCurrencyAmt.DataBindings.Add(new Binding("Text", bindingSource, "CurrencyAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtOrderNo.DataBindings.Add(new Binding("Text", bindingSource, "OrderNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtERIRNo.DataBindings.Add(new Binding("Text", bindingSource, "ERIRNo", true, DataSourceUpdateMode.OnPropertyChanged));
            // OwnerRisk is the last binding added. Controls not listed here, such as the grids,
            // get no header binding.
            txtOwnerRisk.DataBindings.Add(new Binding("Text", bindingSource, "OwnerRisk", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
