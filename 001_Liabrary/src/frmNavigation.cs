using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Liabrary
{
    // The base form of every entry screen: a toolbar (bindingNavigator) with Add, Edit, Delete,
    // Save, Cancel, Print, View and the record buttons, the screen's bindingSource, and the
    // Before/After events that the screens' designers wire.
    //
    // Set before the form is shown, by BaseClass.OpenChildForm:
    //   Param_NewInstance  the menu's parameter ("SALE", "OPEN", "CVP", ...); screens take their
    //                      Code from it
    //   MenuName           the menu item's name ("mnuSaleInvoice", ...), used to find print files
    // and by BaseClass.OpenForm (a screen opened from a lookup):
    //   ParamCombo         the combo it was opened from, or null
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

        // Handed over by BaseClass.OpenChildForm / OpenForm (see above).
        public string Param_NewInstance = "";
        public string MenuName = "";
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
        public bool lPreviewAlert;
        public bool lEMailAlert;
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
        public bool lPackRevCal;
        public bool lBarcodeProdSr;
        public bool lActiveRateListMst;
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

        // Mode of the screen, as ConstantVars.enumAddEditMode (frmNavigation.Modes.cs): AddNew (1)
        // while adding, Modify (2) while changing, 0 while browsing.
        public int nAddEditMode;
        private const int ModeAddNew = (int)ConstantVars.enumAddEditMode.AddNew;
        private const int ModeModify = (int)ConstantVars.enumAddEditMode.Modify;
        // Primary key of the record that View brings back.
        public int nSearchId;
        // The entry controls that follow the mode (FillControlCenterArray).
        private readonly List<Control> aControlCenter = new List<Control>();
        // The grids the designer left editable: a find locks them (the screens' View handlers set
        // ReadOnly), Add and Edit open them again before their After events.
        private readonly List<DataGridView> aEntryGrids = new List<DataGridView>();
        // The document shown when Add began: Cancel brings it back.
        private object oShownBeforeAdd;

        public frmNavigation()
        {
            InitializeComponent();
            bindingSource.CurrentChanged += (s, e) => SetButtons();
            bindingSource.DataSourceChanged += (s, e) => SetButtons();
            // Mono leaves a source that is bound again after its list was emptied (a Delete) at
            // position -1, where .NET moves to the first item; the lines' source, which follows
            // the record, then threw 'list position' at the next Add.
            bindingSource.CurrencyManager.MetaDataChanged += (s, e) =>
            {
                if (bindingSource.Position < 0 && bindingSource.Count > 0)
                    bindingSource.Position = 0;
            };
        }

        // OnLoadNav runs before the screen's own Load handlers.
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                FindEntryGrids(Controls);
                OnLoadNav?.Invoke(e);
                btnDetail.Visible = Detail_Click != null;
                SetMode(0);
            }
            base.OnLoad(e);
            // The screens' Load handlers name their NavigationField: the record buttons follow it.
            if (!DesignMode)
            {
                SetButtons();
                KeepRefusedFocused(Controls);
            }
        }

        // A control whose Validating refuses its value keeps the focus, as on .NET. Mono made it
        // the active control again but gave it the focus only while its form held the focus, which
        // the refusing handler's message box had taken: the box took no keys and every click ran
        // its checks again. It gets the focus once the message is closed; while Cancel drops the
        // document, a refusal holds nothing.
        private void KeepRefusedFocused(Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                ctrl.Validating += (s, e) =>
                {
                    if (e.Cancel && btnCancel.Checked)
                        e.Cancel = false;
                    else if (e.Cancel)
                        BeginInvoke(new Action(() => { if (ctrl.CanFocus && !ctrl.Focused) ctrl.Focus(); }));
                };
                KeepRefusedFocused(ctrl.Controls);
            }
        }

        // Takes the screen's entry controls (all but the toolbar, inside group boxes, panels and
        // tabs too, whatever the designer left them: it saved them disabled, as in browse mode)
        // into the set that is enabled while adding or changing and disabled while browsing; the
        // screens disable their own read-only fields after Add/Edit.
        public void FillControlCenterArray()
        {
            FillControlCenterArray(Controls);
            SetControls();
        }

        private void FillControlCenterArray(Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                if (ctrl == bindingNavigator)
                    continue;
                if (!aControlCenter.Contains(ctrl))
                    aControlCenter.Add(ctrl);
                if (ctrl is GroupBox || ctrl is Panel || ctrl is TabControl)
                    FillControlCenterArray(ctrl.Controls);
            }
        }

        private void FindEntryGrids(Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                if (ctrl is DataGridView grd && !grd.ReadOnly)
                    aEntryGrids.Add(grd);
                FindEntryGrids(ctrl.Controls);
            }
        }

        private void SetMode(int nMode)
        {
            nAddEditMode = nMode;
            SetControls();
            SetButtons();
            if (nMode != 0)
            {
                foreach (DataGridView grd in aEntryGrids)
                    grd.ReadOnly = false;
            }
        }

        private void SetControls()
        {
            foreach (Control ctrl in aControlCenter)
                ctrl.Enabled = nAddEditMode != 0;
        }

        // Add/Edit/Delete/View/Print while browsing, Save/Cancel while adding or changing.
        protected void SetButtons()
        {
            bool lEntry = nAddEditMode != 0;
            bool lRecord = bindingSource.Current != null;
            btnAdd.Enabled = !lEntry;
            btnEdit.Enabled = !lEntry && lRecord;
            btnDelete.Enabled = !lEntry && lRecord;
            btnView.Enabled = !lEntry;
            btnFirst.Enabled = btnPrevious.Enabled = btnNext.Enabled = btnLast.Enabled = !lEntry && NavigationField != "";
            btnPrint.Enabled = !lEntry && lRecord;
            btnDetail.Enabled = !lEntry;
            btnSave.Enabled = lEntry;
            btnCancel.Enabled = lEntry;
        }

        // Raises a Before event; true when no handler cancelled.
        private static bool RaiseBefore(eventDelegate before, object sender)
        {
            var e = new CancelEventArgs();
            before?.Invoke(sender, e);
            return !e.Cancel;
        }

        private static void RaiseAfter(eventDelegate after, object sender)
        {
            after?.Invoke(sender, new CancelEventArgs());
        }

        // Add: InsertBefore, entry mode (controls enabled), InsertAfter (the screen binds its new
        // document there).
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (nAddEditMode != 0 || !RaiseBefore(InsertBefore_Click, sender))
                return;
            oShownBeforeAdd = bindingSource.Current;
            SetMode(ModeAddNew);
            RaiseAfter(InsertAfter_Click, sender);
        }

        // Starts a new document as the Add button does (a screen that starts one from code).
        protected void RaiseInsert_Click()
        {
            btnAdd_Click(btnAdd, EventArgs.Empty);
        }

        // Edit: EditBefore (cancels when the document may not change), change mode, EditAfter.
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (nAddEditMode != 0 || bindingSource.Current == null || !RaiseBefore(EditBefore_Click, sender))
                return;
            SetMode(ModeModify);
            RaiseAfter(EditAfter_Click, sender);
        }

        // Delete: asks, DeleteBefore (may cancel), DeleteAfter (the screen deletes there), then
        // the document leaves the screen.
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (nAddEditMode != 0 || bindingSource.Current == null)
                return;
            if (MessageBox.Show(this, "Delete this record ?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            if (!RaiseBefore(DeleteBefore_Click, sender))
                return;
            RaiseAfter(DeleteAfter_Click, sender);
            if (bindingSource.Current != null && bindingSource.AllowRemove)
                bindingSource.RemoveCurrent();
            // .NET empties the controls bound to a source left without a document; Mono left the
            // deleted one shown.
            if (bindingSource.Count == 0)
            {
                foreach (Binding b in bindingSource.CurrencyManager.Bindings)
                {
                    if (b.Control is ListControl lst)
                        lst.SelectedIndex = -1;
                    else if (b.PropertyName == "Text")
                        b.Control.Text = "";
                }
            }
            SetButtons();
        }

        // Save: btnSave stays Checked throughout. SaveBefore (cancel keeps the entry going),
        // the pending edit is committed, SaveAfter (the screen writes there), browsing again.
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (nAddEditMode == 0)
                return;
            btnSave.Checked = true;
            try
            {
                if (!ValidateActiveControl())
                    return;
                WriteActiveControl();
                if (!RaiseBefore(SaveBefore_Click, sender))
                    return;
                bindingSource.EndEdit();
                RaiseAfter(SaveAfter_Click, sender);
                SetMode(0);
            }
            finally
            {
                btnSave.Checked = false;
            }
        }

        // What Validate() does (Mono's is not implemented): the active control's Validating,
        // which may cancel, then its Validated, as leaving it would.
        private bool ValidateActiveControl()
        {
            Control ctrl = ActiveControl;
            while (ctrl is ContainerControl cc && cc.ActiveControl != null)
                ctrl = cc.ActiveControl;
            if (ctrl == null || !ctrl.CausesValidation)
                return true;
            CancelEventArgs e = new CancelEventArgs();
            typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctrl, new object[] { e });
            if (!e.Cancel)
                typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctrl, new object[] { EventArgs.Empty });
            return !e.Cancel;
        }

        // The toolbar takes no focus, so the control being typed in is still active: its grid
        // edit is ended and its bindings are written, as leaving it would (a ScreenBinding field
        // only when its control's value changed).
        private void WriteActiveControl()
        {
            Control ctrl = ActiveControl;
            while (ctrl is ContainerControl cc && cc.ActiveControl != null)
                ctrl = cc.ActiveControl;
            for (; ctrl != null && ctrl != this; ctrl = ctrl.Parent)
            {
                if (ctrl is DataGridView grd)
                    grd.EndEdit();
                foreach (Binding b in ctrl.DataBindings)
                {
                    if (b is ScreenBinding.Field field)
                        field.WriteChanged();
                    else
                        b.WriteValue();
                }
            }
        }

        // Cancel: btnCancel stays Checked throughout. CancelBefore (may cancel), the pending
        // edit is dropped and the saved document is brought back through View, CancelAfter.
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (nAddEditMode == 0)
                return;
            btnCancel.Checked = true;
            try
            {
                if (!RaiseBefore(CancelBefore_Click, sender))
                    return;
                bindingSource.CancelEdit();
                object oShown = nAddEditMode == ModeAddNew ? oShownBeforeAdd : bindingSource.Current;
                SetMode(0);
                // Windows moves the focus out of the box just disabled, and its leaving checks
                // run now, while Cancel is Checked; Mono left it there, and the next Add, focusing
                // another box, ran them on the new document. (The toolbar causes validation for
                // the move, else Mono puts the checks off to the next move.)
                if (ActiveControl != null && !ActiveControl.Enabled)
                {
                    bindingNavigator.CausesValidation = true;
                    ActiveControl = bindingNavigator;
                    bindingNavigator.CausesValidation = false;
                }
                ReloadCurrent(oShown);
                RaiseAfter(CancelAfter_Click, sender);
            }
            finally
            {
                btnCancel.Checked = false;
            }
        }

        // Brings back the document that was on screen (the one changed, or the one shown when
        // Add began) as saved: View with the View button tagged to its key (its table, named as
        // its class, and <Entity>Id, e.g. BankMst.BankId); a document never saved brings back
        // what View brings without a choice. A screen without View has that document bound again.
        private void ReloadCurrent(object oCurrent)
        {
            if (View_Click == null)
            {
                if (oCurrent != null && oCurrent != bindingSource.Current)
                    bindingSource.DataSource = oCurrent;
                return;
            }
            string cEntity = oCurrent == null ? EntityName : oCurrent.GetType().Name;
            string cIdField = cEntity.EndsWith("Mst") ? cEntity.Substring(0, cEntity.Length - 3) + "Id" : cEntity + "Id";
            object oId = oCurrent?.GetType().GetProperty(cIdField)?.GetValue(oCurrent);
            int nId = oId == null ? 0 : Convert.ToInt32(oId);
            object oTag = btnView.Tag;
            btnView.Tag = nId > 0 ? " And isnull(" + cEntity + "." + cIdField + ",0) = " + nId.ToString() : "";
            try
            {
                View_Click(null, new CancelEventArgs());
            }
            finally
            {
                btnView.Tag = oTag;
            }
        }

        // First, Previous, Next, Last: the document numbered (NavigationField) first, just
        // before, just after or last, brought back through View with the View button tagged to
        // it. The tag ends in the sub-query's ")" so that a screen can put its Code filter inside.
        private void MoveRecord(string cMove)
        {
            if (nAddEditMode != 0 || View_Click == null || EntityName == "" || Extension.Tostring(NavigationField).Trim() == "")
                return;
            string cField = "isnull(" + NavigationField + ",0)";
            object oCurrent = bindingSource.Current;
            double nCurrent = Extension.ToDouble(oCurrent?.GetType().GetProperty(NavigationField)?.GetValue(oCurrent));
            string cTable = GlobalVars.gCurDatabase + ".dbo." + EntityName;
            string cSub;
            switch (cMove)
            {
                case "First":
                    cSub = "Select min(" + cField + ") From " + cTable + " Where 1 = 1";
                    break;
                case "Previous":
                    cSub = "Select max(" + cField + ") From " + cTable + " Where " + cField + " < " + BaseClass.v2c(nCurrent, "N");
                    break;
                case "Next":
                    cSub = "Select min(" + cField + ") From " + cTable + " Where " + cField + " > " + BaseClass.v2c(nCurrent, "N");
                    break;
                default:
                    cSub = "Select max(" + cField + ") From " + cTable + " Where 1 = 1";
                    break;
            }
            object oTag = btnView.Tag;
            btnView.Tag = " And isnull(" + EntityName + "." + NavigationField + ",0) = (" + cSub + ")";
            try
            {
                View_Click(null, new CancelEventArgs());
            }
            finally
            {
                btnView.Tag = oTag;
            }
            SetButtons();
        }

        // The screens hang their keys (F8: the print template generator) on the toolbar's KeyDown,
        // but the toolbar takes no focus: the form sees the key first (KeyPreview) and hands it on.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F8 && !bindingNavigator.Focused)
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bindingNavigator, new object[] { e });
        }

        private void btnFirst_Click(object sender, EventArgs e) => MoveRecord("First");
        private void btnPrevious_Click(object sender, EventArgs e) => MoveRecord("Previous");
        private void btnNext_Click(object sender, EventArgs e) => MoveRecord("Next");
        private void btnLast_Click(object sender, EventArgs e) => MoveRecord("Last");

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (nAddEditMode == 0)
                Print_Click?.Invoke(sender, new CancelEventArgs());
        }

        // View: the screen's handler lists the saved documents and binds the chosen one.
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

        // Windows Forms validates, when a form closes, only the control that has the focus (and
        // the form stays open when that control refuses its value). Mono's Form asks
        // ValidateChildren on WM_CLOSE, which validates every control, disabled ones too, so the
        // screens' Validated handlers would run for fields nobody left, on a document that may be
        // gone (after a delete). While the form closes only the focused control is validated, when
        // it takes entry.
        private bool lClosing;

        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x0010;
            if (m.Msg != WM_CLOSE)
            {
                base.WndProc(ref m);
                return;
            }
            lClosing = true;
            try
            {
                base.WndProc(ref m);
            }
            finally
            {
                lClosing = false;
            }
        }

        public override bool ValidateChildren()
        {
            if (!lClosing)
                return base.ValidateChildren();
            lClosing = false;
            Control ctrl = ActiveControl;
            while (ctrl is ContainerControl cc && cc.ActiveControl != null)
                ctrl = cc.ActiveControl;
            if (ctrl == null || !ctrl.Enabled || !ctrl.CausesValidation)
                return true;
            // Mono raises a control's Validating and Validated through these (as on leaving it).
            var e = new CancelEventArgs();
            typeof(Control).GetMethod("FireValidating", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(ctrl, new object[] { e });
            if (e.Cancel)
                return false;
            typeof(Control).GetMethod("FireValidated", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(ctrl, null);
            return true;
        }
    }
}
