/*
 * The header controls of frmInsuranceEntry bound to the document in bindingSource, as the code reads them back
 * from bindingSource.Current: each txt/cbo control to the LRLoadMst column of its name (a date box as
 * dd/MM/yyyy, a lookup combo by its value, a list combo by its text). The other pieces hold
 * no bindings; they are added once the screen's OnLoadNav has run.
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmInsuranceEntry
    {
        protected override void OnLoad(EventArgs e)
        {
            OnLoadNav += BindHeader;
            base.OnLoad(e);
        }

        private void BindHeader(EventArgs e)
        {
            txtRemarks.DataBindings.Add(new Binding("Text", bindingSource, "Remarks", true, DataSourceUpdateMode.OnPropertyChanged));
            txtChlDt.DataBindings.Add(new Binding("Text", bindingSource, "ChlDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtChlNo.DataBindings.Add(new Binding("Text", bindingSource, "ChlNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboInsCompId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "InsCompId", true, DataSourceUpdateMode.OnPropertyChanged));
            cboFromChl.DataBindings.Add(new Binding("Text", bindingSource, "FromChl", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPolicyNo.DataBindings.Add(new Binding("Text", bindingSource, "PolicyNo", true, DataSourceUpdateMode.OnPropertyChanged));
            txtEndDate.DataBindings.Add(new Binding("Text", bindingSource, "EndDate", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtStartDate.DataBindings.Add(new Binding("Text", bindingSource, "StartDate", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtAmount.DataBindings.Add(new Binding("Text", bindingSource, "Amount", true, DataSourceUpdateMode.OnPropertyChanged));
            txtBalAmt.DataBindings.Add(new Binding("Text", bindingSource, "BalAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLessAmt.DataBindings.Add(new Binding("Text", bindingSource, "LessAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLessPer.DataBindings.Add(new Binding("Text", bindingSource, "LessPer", true, DataSourceUpdateMode.OnPropertyChanged));
            txtPolicyName.DataBindings.Add(new Binding("Text", bindingSource, "PolicyName", true, DataSourceUpdateMode.OnPropertyChanged));
            txtGrossAmt.DataBindings.Add(new Binding("Text", bindingSource, "GrossAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtInsBalAmt.DataBindings.Add(new Binding("Text", bindingSource, "InsBalAmt", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
