using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Liabrary
{
    // The base form of every entry screen: a toolbar (bindingNavigator) with Add, Edit, Delete,
    // Save, Cancel, Print, View and the record buttons, the screen's bindingSource, and the
    // Before/After events that the screens' designers wire.
    //
    // BaseClass.OpenChildForm sets, before the form is shown:
    //   Param_NewInstance  the menu's parameter ("SALE", "OPEN", "CVP", ...); screens take their
    //                      Code from it
    //   ParamCombo         the combo handed by the caller (a record to open), or null
    //   MenuName           the menu item's name ("mnuSaleInvoice", ...), used to find print files
    //
    // Order of one action:  <Action>Before_Click (a handler sets e.Cancel = true to stop it),
    // the action itself, <Action>After_Click. Save and Cancel keep their button Checked while
    // their events run, so that handlers (e.g. CellValidated) can tell.
    public partial class frmNavigation : Form
    {
        public delegate void eventDelegate(object sender, CancelEventArgs e);
        public delegate void LoadDelegate(EventArgs e);

        public event eventDelegate InsertBefore_Click;
        public event eventDelegate InsertAfter_Click;
        public event eventDelegate EditBefore_Click;
        public event eventDelegate EditAfter_Click;
        public event eventDelegate DeleteBefore_Click;
        public event eventDelegate DeleteAfter_Click;
        public event eventDelegate SaveBefore_Click;
        public event eventDelegate SaveAfter_Click;
        public event eventDelegate CancelBefore_Click;
        public event eventDelegate CancelAfter_Click;
        public event eventDelegate Print_Click;
        public event eventDelegate View_Click;
        public event eventDelegate Detail_Click;
        public event LoadDelegate OnLoadNav;

        // Handed over by BaseClass.OpenChildForm (see above).
        public string Param_NewInstance = "";
        public string MenuName = "";
        // A combo handed over by the caller (OpenChildForm's parameter) to open one record.
        public ComboBox ParamCombo;
        // The screen's entry code, taken by the screen from Param_NewInstance.
        public string Code = "";
        // Field the record buttons number the documents by ("OrdNo", "ChlNo", ...).
        public string NavigationField = "";
        // Set by a screen (before InitializeComponent) whose data comes through EF Core.
        public bool lEntityCore;

        // Screen settings, filled per user by BaseClass.SetFormFromXML(Name, this).
        public string BookWise_InvNo = "N";
        public string TaxWise_InvNo = "N";
        public string PartyTaxType = "N";
        public string DiscountFromSchemeOnly = "N";
        public string SmsMsgAddNew = "";
        public string SmsMsgModify = "";
        public string SmsTemplateAdd = "";
        public string SmsTemplateModify = "";
        public bool lPrintAlert;
        public bool lSMSAlert;
        public bool lSMSAlertAgent;
        public bool lWhatsAppAlert;
        public bool lRefreshAllList;
        public bool lLastRate;
        public bool lVisibleSubGridFields;
        public bool lNetAmtRndOff;
        public bool lFreePcsGst;
        public bool lPetrolCess;
        public bool lSameItemAlert;
        public bool lPcsSrNoSum;
        public bool lVatAcEffect;
        public bool lInclusiveVat;
        public bool lMstRate;
        public bool lRepeatGridRowValue;
        public bool lSummarised;
        public bool lPcsDefault1;
        public bool lLumSum;
        public bool msgInsertNotify = true;
        public bool msgUpdateAlert = true;
        public bool msgUpdateNotify = true;

        // Header bands painted above a grid: row, start column, end column, text, font style,
        // font size, font name, (alignment, back colour, fore colour).
        public List<Tuple<int, int, int, string, enumFontStyle, int, string, Tuple<enumAlign, Color, Color>>> RepHeaders = new List<Tuple<int, int, int, string, enumFontStyle, int, string, Tuple<enumAlign, Color, Color>>>();

        // Table the screen edits; designers set it.
        public string EntityName { get; set; } = "";
        // Width of the selection list that View shows.
        public int ViewBoxWidth { get; set; }

        // Mode of the screen, as ConstantVars.enumAddEditMode: AddNew (1) while adding, Modify (2)
        // while changing, 0 while browsing.
        public int nAddEditMode;
        private const int ModeAddNew = 1;
        private const int ModeModify = 2;
        // Primary key of the record that View brought back.
        public int nSearchId;
        public frmNavigation()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode)
                return;
            OnLoadNav?.Invoke(e);
            SetButtons();
        }

        // Runs one action: Before (may cancel), the action, After. Returns false when cancelled.
        private bool RunAction(eventDelegate before, Action action, eventDelegate after, object sender)
        {
            var e = new CancelEventArgs();
            before?.Invoke(sender, e);
            if (e.Cancel)
                return false;
            action?.Invoke();
            var a = new CancelEventArgs();
            after?.Invoke(sender, a);
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (nAddEditMode != 0)
                return;
            RunAction(InsertBefore_Click, () =>
            {
                if (bindingSource.DataSource != null)
                    bindingSource.AddNew();
                nAddEditMode = ModeAddNew;
                SetButtons();
            }, InsertAfter_Click, sender);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (nAddEditMode != 0 || bindingSource.Current == null)
                return;
            RunAction(EditBefore_Click, () =>
            {
                nAddEditMode = ModeModify;
                SetButtons();
            }, EditAfter_Click, sender);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (nAddEditMode != 0 || bindingSource.Current == null)
                return;
            if (MessageBox.Show(this, "Delete this record ?", "Confirm", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            RunAction(DeleteBefore_Click, () =>
            {
                if (bindingSource.Current != null)
                    bindingSource.RemoveCurrent();
                SetButtons();
            }, DeleteAfter_Click, sender);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (nAddEditMode == 0)
                return;
            this.Validate();
            btnSave.Checked = true;
            try
            {
                RunAction(SaveBefore_Click, () =>
                {
                    bindingSource.EndEdit();
                    nAddEditMode = 0;
                    SetButtons();
                }, SaveAfter_Click, sender);
            }
            finally
            {
                btnSave.Checked = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (nAddEditMode == 0)
                return;
            btnCancel.Checked = true;
            try
            {
                RunAction(CancelBefore_Click, () =>
                {
                    bindingSource.CancelEdit();
                    nAddEditMode = 0;
                    SetButtons();
                }, CancelAfter_Click, sender);
            }
            finally
            {
                btnCancel.Checked = false;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Print_Click?.Invoke(sender, new CancelEventArgs());
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            if (nAddEditMode != 0)
                return;
            View_Click?.Invoke(sender, new CancelEventArgs());
            SetButtons();
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            Detail_Click?.Invoke(sender, new CancelEventArgs());
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Toolbar and entry controls follow the mode: Add/Edit/Delete/View/Print while browsing,
        // Save/Cancel while adding or changing.
        protected void SetButtons()
        {
            bool lEntry = nAddEditMode != 0;
            btnAdd.Enabled = !lEntry;
            btnEdit.Enabled = !lEntry && bindingSource.Current != null;
            btnDelete.Enabled = !lEntry && bindingSource.Current != null;
            btnView.Enabled = !lEntry;
            btnPrint.Enabled = !lEntry;
            btnSave.Enabled = lEntry;
            btnCancel.Enabled = lEntry;
        }
    }
}
