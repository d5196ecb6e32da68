// The Aark names and the Zalverio names are one set of controls (Liabrary's Zalverio* classes).
// Some screens declare Aark fields that their designers fill with Zalverio controls
// (frmPurcOrdMst, frmPurcInquiryMst), and screens compare a column's GetType() with
// typeof(AarkComboColumn) / typeof(AarkTextBoxColumn) (frmPurcOrdMst.GridLine.cs, frmPurcMst.ItemsAndSupplier.cs) on
// columns created as Zalverio columns: only one class under both names makes both compile and
// both comparisons true, so the Aark names are aliases, not classes of their own.
global using AarkLabel = Liabrary.ZalverioLabel;
global using AarkTextBox = Liabrary.ZalverioTextBox;
global using AarkMaskTextBox = Liabrary.ZalverioMaskTextBox;
global using AarkMultiCombo = Liabrary.ZalverioMultiCombo;
global using AarkDataGridView = Liabrary.ZalverioDataGridView;
global using AarkTextBoxColumn = Liabrary.ZalverioTextBoxColumn;
global using AarkComboColumn = Liabrary.ZalverioComboColumn;
global using AarkMaskTextBoxColumn = Liabrary.ZalverioMaskTextBoxColumn;
