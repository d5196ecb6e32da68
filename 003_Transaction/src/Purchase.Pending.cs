// PENDING (purchase screens, for the lead to fold into the framework's controls): the Aark names
// and the Zalverio names are one set of controls. frmPurcOrdMst and frmPurcInquiryMst declare
// Aark fields that their designers fill with Zalverio controls, and the screens test
// GetType() == typeof(AarkComboColumn) / typeof(AarkTextBoxColumn) (frmPurcOrdMst.3.cs,
// frmPurcMst.12.cs) on columns created as Zalverio columns; only one class under both names
// makes both compile and both tests true.
global using AarkLabel = Liabrary.ZalverioLabel;
global using AarkTextBox = Liabrary.ZalverioTextBox;
global using AarkMaskTextBox = Liabrary.ZalverioMaskTextBox;
global using AarkMultiCombo = Liabrary.ZalverioMultiCombo;
global using AarkDataGridView = Liabrary.ZalverioDataGridView;
global using AarkTextBoxColumn = Liabrary.ZalverioTextBoxColumn;
global using AarkComboColumn = Liabrary.ZalverioComboColumn;
global using AarkMaskTextBoxColumn = Liabrary.ZalverioMaskTextBoxColumn;
