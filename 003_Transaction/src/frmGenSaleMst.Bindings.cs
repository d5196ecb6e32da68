/*
 * The header controls of frmGenSaleMst bound to the document in bindingSource, as the code reads
 * them back from bindingSource.Current: each txt/cbo control to the SaleMst column of its name (a
 * date box as dd/MM/yyyy, a time box as hh:mm tt, a lookup combo by its value, a list combo by its
 * text). The other pieces hold no bindings; they are added once the screen's OnLoadNav has
 * put its document in bindingSource. After a save the controls show the document again, with what
 * the save handlers wrote into it (its number, totals).
 */
using System;
using System.Windows.Forms;

namespace Transaction
{
    public partial class frmGenSaleMst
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
            txtInvDt.DataBindings.Add(new Binding("Text", bindingSource, "InvDt", true, DataSourceUpdateMode.OnPropertyChanged, "", "dd/MM/yyyy"));
            txtInvNo.DataBindings.Add(new Binding("Text", bindingSource, "InvNo", true, DataSourceUpdateMode.OnPropertyChanged));
            cboBookId.DataBindings.Add(new Binding("SelectedValue", bindingSource, "BookId", true, DataSourceUpdateMode.OnPropertyChanged));
            txtTGAmt.DataBindings.Add(new Binding("Text", bindingSource, "TGAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLessPer.DataBindings.Add(new Binding("Text", bindingSource, "LessPer", true, DataSourceUpdateMode.OnPropertyChanged));
            txtLessAmt.DataBindings.Add(new Binding("Text", bindingSource, "LessAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtAddAmt.DataBindings.Add(new Binding("Text", bindingSource, "AddAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtAddPer.DataBindings.Add(new Binding("Text", bindingSource, "AddPer", true, DataSourceUpdateMode.OnPropertyChanged));
            txtNetAmt.DataBindings.Add(new Binding("Text", bindingSource, "NetAmt", true, DataSourceUpdateMode.OnPropertyChanged));
            txtInvChr.DataBindings.Add(new Binding("Text", bindingSource, "InvChr", true, DataSourceUpdateMode.OnPropertyChanged));
            cboStatus.DataBindings.Add(new Binding("Text", bindingSource, "Status", true, DataSourceUpdateMode.OnPropertyChanged));
            cboRdUrd.DataBindings.Add(new Binding("Text", bindingSource, "RdUrd", true, DataSourceUpdateMode.OnPropertyChanged));
            cboLocalOgs.DataBindings.Add(new Binding("Text", bindingSource, "LocalOgs", true, DataSourceUpdateMode.OnPropertyChanged));
            cboMode.DataBindings.Add(new Binding("Text", bindingSource, "Mode", true, DataSourceUpdateMode.OnPropertyChanged));
        }
    }
}
