/*
 * Declares the controls of a Windows Forms window and the few values it keeps. It has one
 * MenuStrip, three ToolStrip bars, one Label, one Timer, and a long run of ToolStripMenuItem and
 * ToolStripSeparator fields. It also holds connString, lIncrement and ipAddress. The constructor
 * does one thing: it calls InitializeComponent. The declarations create no controls, so every
 * control field is null until something assigns it; only the three plain fields start with values.
 * All members are private, so other classes can reach these controls only through members that
 * frmMDI exposes.
 */
using System.Windows.Forms;

namespace GENERAL
{
	public partial class frmMDI : Form
	{
		/// <summary>
		/// An IContainer groups components so they can be disposed together when the form is
		/// disposed. It is declared here without an instance, so any code that uses it must first
		/// check for null or create it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The MenuStrip is the bar that hosts the top-level ToolStripMenuItem fields below. A
		/// ToolStripMenuItem shows nothing until it is added to a strip's Items collection or to
		/// another item's DropDownItems, and declaring it does not do that.
		/// </summary>
		private MenuStrip menuStrip;
		/// <summary>
		/// The Mnu, Mst, Tls and Rep fields, and the mnu fields, are only typed references; the
		/// names do not decide nesting. Where an item appears in the menu depends on which
		/// collection it is added to, not on its prefix, so moving a field in this list does not
		/// move the item on screen.
		/// </summary>
		private ToolStripMenuItem MnuMaster;
		private ToolStripMenuItem MstAccounts;
		private ToolStripMenuItem MnuTransaction;
		private ToolStripMenuItem MnuReports;
		private ToolStripMenuItem MnuTools;
		private ToolStripMenuItem TlsUpdate;
		private ToolStripMenuItem MstItems;
		private ToolStripMenuItem TlsUserRight;
		/// <summary>
		/// accountToolStripMenuItem and accountToolStripMenuItem1 are two separate objects. A Click
		/// handler or an Enabled change applied to one has no effect on the other, so changes meant
		/// for both must be made to both fields.
		/// </summary>
		private ToolStripMenuItem accountToolStripMenuItem;
		private ToolStripMenuItem accountGroupToolStripMenuItem;
		private ToolStripMenuItem scheduleToolStripMenuItem;
		private ToolStripMenuItem itemToolStripMenuItem;
		private ToolStripMenuItem itemGroupToolStripMenuItem;
		private ToolStripMenuItem itemSubGroupToolStripMenuItem;
		private ToolStripMenuItem unitToolStripMenuItem;
		/// <summary>
		/// The Rep fields are ToolStripMenuItem objects like every other item. A Click handler can
		/// be attached to any of them, and an item that also has DropDownItems still raises Click
		/// when chosen.
		/// </summary>
		private ToolStripMenuItem RepFinalAccounts;
		private ToolStripMenuItem RepTrialBalMenu;
		private ToolStripMenuItem RepProfitloss;
		private ToolStripMenuItem RepBalSheet;
		private ToolStripMenuItem mnuAnnexure;
		/// <summary>
		/// A ToolStripSeparator only draws a dividing line between neighbouring items. Each
		/// separator object can belong to one item collection at a time, so every divider in the
		/// menus needs its own field, which is why so many separators are declared.
		/// </summary>
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem TlsMaster;
		private ToolStripMenuItem tlsRights;
		/// <summary>
		/// ToolStripShortCut is a ToolStrip of its own, separate from menuStrip. Items placed on it
		/// are different objects from the menu items, even when they lead to the same screen, so
		/// each needs its own handler and its own enable or disable logic.
		/// </summary>
		private ToolStrip ToolStripShortCut;
		private ToolStripMenuItem mnuClose;
		private ToolStripMenuItem mnuGrade;
		private ToolStripMenuItem mnuLot;
		private ToolStripMenuItem mnuDelParty;
		private ToolStripMenuItem RepGridLedger;
		private ToolStripMenuItem RepTradingAc;
		private ToolStripMenuItem RepAlphaBalSheet;
		private ToolStripMenuItem RepSchBalSheet;
		private ToolStripMenuItem RepStdBalSheet;
		private ToolStripMenuItem TlsUserGrp;
		private ToolStripMenuItem mnuPurchase;
		private ToolStripMenuItem mnuPurcOpening;
		private ToolStripMenuItem mnuPurchaseInvoice;
		private ToolStripMenuItem mnuPurcReturnOp;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem mnuGenPurchase;
		private ToolStripMenuItem mnuGenPurcRtn;
		private ToolStripMenuItem mnuSales;
		private ToolStripMenuItem mnuSaleOpening;
		private ToolStripMenuItem mnuSaleInvoice;
		private ToolStripMenuItem mnuSaleReturn;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem mnuGenSaleMst;
		private ToolStripMenuItem mnuGenSaleReturn;
		/// <summary>
		/// Renaming any of these fields means updating every place that refers to it, including
		/// event handler wiring, because the field name is the only link from code to the control.
		/// </summary>
		private ToolStripMenuItem accountToolStripMenuItem1;
		private ToolStripMenuItem mnuCashPayment;
		private ToolStripMenuItem mnuCashReceive;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem mnuBankPayment;
		private ToolStripMenuItem mnuBankReceive;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem mnuJournalEntry;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem mnuAccOpening;
		private ToolStripMenuItem mnuProfit;
		private ToolStripMenuItem mnuBackupRestore;
		private ToolStripMenuItem mnuDebitNote;
		private ToolStripMenuItem mnuCreditNote;
		private ToolStripMenuItem othersToolStripMenuItem;
		private ToolStripMenuItem mnuAgent;
		private ToolStripMenuItem mstTransport;
		private ToolStripMenuItem mnuArea;
		private ToolStripMenuItem mnuCity;
		private ToolStripMenuItem mnuState;
		private ToolStripMenuItem mnuCountry;
		private ToolStripMenuItem mnuCompanym;
		private ToolStripMenuItem mnuCompany;
		private ToolStripMenuItem mnuChangeYear;
		private ToolStripMenuItem RepPurchase;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem RepPurcInvReg;
		private ToolStripMenuItem RepPurcInvDet;
		private ToolStripMenuItem saleToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem RepSaleInvReg;
		private ToolStripMenuItem RepSaleInvDet;
		private ToolStripMenuItem mnuAddLessSetup;
		private ToolStripMenuItem mnuTdsType;
		private ToolStripMenuItem mnuOther;
		private ToolStripMenuItem mnuReconcile;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem mnuFastCash;
		private ToolStripMenuItem mnuSquareOff;
		private ToolStripMenuItem mnuSalesMan;
		private ToolStripMenuItem mnuVehicle;
		/// <summary>
		/// With only System.Windows.Forms imported, this Timer is the Windows Forms timer. Its Tick
		/// event runs on the UI thread, so a handler can update controls such as lblBottomStip
		/// directly without Invoke. The declaration sets no Interval and does not start it, so it
		/// raises no ticks until both are arranged.
		/// </summary>
		private Timer timer1;
		/// <summary>
		/// toolStripBottom is a third ToolStrip, declared apart from ToolStripShortCut and
		/// toolStrip1.
		/// </summary>
		private ToolStrip toolStripBottom;
		/// <summary>
		/// lblBottomStip is a Label, which is a Control and not a ToolStripItem. For that reason it
		/// cannot go straight into toolStripBottom.Items; it needs to sit in a Controls collection
		/// or be wrapped in a ToolStripControlHost.
		/// </summary>
		private Label lblBottomStip;
		private ToolStripMenuItem mnuCategory;
		private ToolStripMenuItem mnuSchemeApply;
		private ToolStripMenuItem mnuSaleChln;
		private ToolStripMenuItem mnuStock;
		private ToolStripMenuItem mnuItemStock;
		private ToolStripMenuItem mnuProductOpening;
		private ToolStripMenuItem mnuCreateNextYr;
		private ToolStripMenuItem RepSaleChlnDet;
		private ToolStripMenuItem RepMaster;
		private ToolStripMenuItem RepAccountList;
		private ToolStripMenuItem RepItemList;
		private ToolStripMenuItem mnuSaleRtnReg;
		private ToolStripMenuItem mnuSaleRtnDet;
		private ToolStripMenuItem mnuPurcRtnReg;
		private ToolStripMenuItem mnuPurcRtnDet;
		private ToolStripMenuItem RepPurcItemSummary;
		private ToolStripMenuItem RepSaleItemSummary;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem RepOgsPurchase;
		private ToolStripMenuItem RepExcelTaxPurc;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem RepTaxInovoice;
		private ToolStripMenuItem mnuSaleChlnOpen;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripMenuItem mnuReceipt;
		private ToolStripMenuItem mnudataTransferToNextYear;
		private ToolStripMenuItem mnuWindows;
		private ToolStripMenuItem mnuExportRepSetting;
		private ToolStripMenuItem mnuImpRepSetting;
		private ToolStripMenuItem mnuVatSummary;
		private ToolStripMenuItem mnuTithi;
		private ToolStripMenuItem mnuSamvat;
		private ToolStripMenuItem mnuRojmel;
		private ToolStripMenuItem RepDblSideLedger;
		private ToolStripMenuItem mnuBillModule;
		private ToolStripMenuItem mnuRecType;
		private ToolStripMenuItem mnuPurcOrd;
		private ToolStripMenuItem mnuPurcChln;
		private ToolStripMenuItem mnuSaleOrder;
		private ToolStripMenuItem RepPurcOrdReg;
		private ToolStripMenuItem RepPurcOrdDet;
		private ToolStripMenuItem RepSaleOrdReg;
		private ToolStripMenuItem RepSaleOrdDet;
		private ToolStripMenuItem RepPurcChlnDet;
		private ToolStripMenuItem mnuMergeMaster;
		private ToolStripMenuItem mnuImportMasters;
		private ToolStripMenuItem mnuEMailSetup;
		private ToolStripMenuItem RepStdLedger;
		private ToolStripMenuItem RepReceipt;
		private ToolStripMenuItem RepRcptReg;
		private ToolStripMenuItem RepRcptDet;
		private ToolStripMenuItem evlemexPassToolStripMenuItem;
		private ToolStripMenuItem RepPassReg;
		private ToolStripMenuItem mnuCurrencyMst;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem RepPurcOutstanding;
		private ToolStripMenuItem RepPurcOutSumm;
		private ToolStripMenuItem mnuAgentCommMst;
		private ToolStripMenuItem mnuPurcOrdOpn;
		private ToolStripMenuItem mnuPurcChlnOpn;
		private ToolStripMenuItem mnuHansteMst;
		private ToolStripMenuItem RepPurcChlnReg;
		private ToolStripMenuItem RepSaleChlnReg;
		private ToolStripMenuItem mnuSaleOrdOpen;
		private ToolStripMenuItem RepTrading;
		private ToolStripMenuItem journalToolStripMenuItem;
		private ToolStripMenuItem RepClosingJrnal;
		private ToolStripMenuItem RepOverAllJrnl;
		private ToolStripMenuItem mnuImport;
		private ToolStripMenuItem mnuChangeCompany;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripMenuItem transportToolStripMenuItem;
		private ToolStripMenuItem mnuLrEntry;
		private ToolStripMenuItem mnuSchPrnOrd;
		private ToolStripMenuItem RepRecPayReg;
		private ToolStripMenuItem RepRecPayDet;
		/// <summary>
		/// toolStripMenuItem1 and toolStripMenuItem2 are distinct items with no shared state. Their
		/// text and handlers are set wherever they are configured, not by their field names.
		/// </summary>
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem mnuDriverMst;
		private ToolStripMenuItem mnuSMSLog;
		private ToolStripMenuItem mnuPartyItemMst;
		private ToolStripMenuItem mnuPartyItemAgntComm;
		private ToolStripMenuItem mnuPartyItemAgntSummary;
		private ToolStripMenuItem RepItemStockDt;
		private ToolStripMenuItem RepPartyAgentCommChart;
		/// <summary>
		/// toolStrip1 is a further ToolStrip, distinct from ToolStripShortCut and toolStripBottom,
		/// so the form declares three tool bars in total.
		/// </summary>
		private ToolStrip toolStrip1;
		private ToolStripMenuItem RepCashBalance;
		private ToolStripMenuItem mnuMasterEdit;
		private ToolStripMenuItem mnuChqBank;
		private ToolStripMenuItem RepLrRegister;
		private ToolStripMenuItem RepPurcOutCon;
		private ToolStripMenuItem mnuLRLoad;
		private ToolStripMenuItem mnuLRUnLoad;
		private ToolStripMenuItem mnuLRInvoice;
		private ToolStripMenuItem RepLRLoadDet;
		private ToolStripMenuItem RepLRUnLoadDet;
		private ToolStripSeparator toolStripSeparator16;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripSeparator toolStripSeparator17;
		private ToolStripMenuItem mnuInsCompany;
		private ToolStripMenuItem RepVatSumDet;
		private ToolStripMenuItem RepProdSrStatus;
		private ToolStripMenuItem RepLedgerSummary;
		private ToolStripMenuItem otherToolStripMenuItem;
		private ToolStripMenuItem RepSarafiInterest;
		private ToolStripMenuItem RepCashBankDet;
		private ToolStripMenuItem mnuCollectionMan;
		private ToolStripMenuItem mnuImportSettings;
		private ToolStripMenuItem RepDelLoadDet;
		private ToolStripMenuItem mnuEstSaleMst;
		private ToolStripMenuItem mnuDeliveryLoad;
		private ToolStripMenuItem mnuComplainBox;
		private ToolStripMenuItem mnuSolutionBox;
		private ToolStripMenuItem mnuRateMst;
		private ToolStripMenuItem mnuPaymentVoucher;
		private ToolStripMenuItem RepPayVouReg;
		private ToolStripMenuItem RepPayVouDet;
		private ToolStripMenuItem mnuRateListMst;
		private ToolStripMenuItem mnuSalePurcMthSumm;
		private ToolStripSeparator toolStripSeparator18;
		private ToolStripMenuItem RepSaleOutstanding;
		private ToolStripMenuItem RepSaleOutCon;
		private ToolStripMenuItem RepSaleOutSumm;
		private ToolStripSeparator toolStripSeparator19;
		private ToolStripSeparator toolStripSeparator20;
		private ToolStripMenuItem chequeReturnToolStripMenuItem;
		private ToolStripMenuItem mnuChqRtnPay;
		private ToolStripMenuItem mnuChqRtnRec;
		private ToolStripMenuItem RepSchSummBalSheet;
		private ToolStripMenuItem mnuSalePurcBillAdj;
		private ToolStripMenuItem mnuVatMaster;
		private ToolStripMenuItem mnuGSTMaster;
		private ToolStripMenuItem RepGstReport;
		private ToolStripMenuItem RepItemStockBatch;
		private ToolStripMenuItem RepStockMth;
		private ToolStripMenuItem mnuImportTransaction;
		private ToolStripMenuItem RepGstInExcel;
		private ToolStripMenuItem mnuCommodity;
		private ToolStripMenuItem mnuGSTR2Excel;
		private ToolStripMenuItem RepSalePtyAgSumm;
		private ToolStripMenuItem RepItemStockDayFifo;
		private ToolStripMenuItem mnuJvEntryDet;
		private ToolStripMenuItem mnuImportUniCom;
		private ToolStripMenuItem mnuRenumbering;
		private ToolStripMenuItem RepTdsReport;
		private ToolStripMenuItem mnuMobAppUser;
		private ToolStripMenuItem RepGSTR4;
		private ToolStripMenuItem mnuAgentPartyItemRate;
		private ToolStripMenuItem mnuSaleInvBarcode;
		private ToolStripMenuItem serviceToolStripMenuItem;
		private ToolStripMenuItem mnuServiceMst;
		private ToolStripMenuItem RepServiceEntry;
		private ToolStripMenuItem productionToolStripMenuItem;
		private ToolStripMenuItem mnuProdMst;
		private ToolStripMenuItem RepProdReg;
		private ToolStripMenuItem RepProdDet;
		private ToolStripMenuItem mnuSaleRcptMst;
		private ToolStripMenuItem mnuPurcProdSrOp;
		private ToolStripMenuItem mnuSrtnBillOp;
		private ToolStripMenuItem clearingHouseToolStripMenuItem;
		private ToolStripMenuItem mnuImportData;
		private ToolStripMenuItem mnuJobDetail;
		private ToolStripMenuItem mnuJobInvoice;
		private ToolStripMenuItem mnuAgencyCharges;
		private ToolStripMenuItem mnuPurcDebitNote;
		private ToolStripMenuItem mnuSaleCreditNote;
		private ToolStripMenuItem mnuClearingChargeMst;
		private ToolStripMenuItem RepClearing;
		private ToolStripMenuItem RepClearingJobReg;
		private ToolStripMenuItem mnuCashBankRcvAdj;
		private ToolStripMenuItem RepClearingInvReg;
		private ToolStripMenuItem RepShipmentCleared;
		private ToolStripMenuItem RepClearingBillExp;
		private ToolStripMenuItem mnuToolSendSmsAcc;
		private ToolStripMenuItem mnuCashBankRcv;
		private ToolStripMenuItem ToolMnuInsertFromBackup;
		private ToolStripMenuItem RepCheckGstR2;
		private ToolStripMenuItem RepItemStockValue;
		private ToolStripMenuItem RepClearingBillGrpSum;
		private ToolStripMenuItem RepClearingSaleBillDet;
		private ToolStripMenuItem RepClearingAnnexure;
		private ToolStripMenuItem mnuBranchTransfer;
		private ToolStripMenuItem mnuBranchIssue;
		private ToolStripMenuItem mnuBranchRec;
		private ToolStripMenuItem mnuClearingImportExcel;
		private ToolStripMenuItem mnuJobInvoiceOld;
		private ToolStripMenuItem mnuChangeBranch;
		private ToolStripMenuItem mnuCurrRateMst;
		private ToolStripMenuItem mnuBranchMaster;
		private ToolStripMenuItem RepGstR9;
		private ToolStripMenuItem mnuRecNotInLdgr;
		private ToolStripMenuItem branchTransferReportToolStripMenuItem;
		private ToolStripMenuItem mnuBranchIssReg;
		private ToolStripMenuItem branchIssueDetailRegisterToolStripMenuItem;
		private ToolStripMenuItem schooToolStripMenuItem;
		private ToolStripMenuItem mnuFeesDetail;
		private ToolStripMenuItem RepSarafiInterestSumm;
		private ToolStripMenuItem mnuBankMulti;
		private ToolStripMenuItem RepGstR_Refund_S01;
		private ToolStripMenuItem mnuVisitorMst;
		private ToolStripMenuItem RepLedgerMonthAllSummary;
		private ToolStripMenuItem mnuWhatsAppSetup;
		private ToolStripMenuItem mnuUserComplainBox;
		/// <summary>
		/// mnuSWUpdate and mnuSoftwareUpdate are separate items. Work attached to one is not
		/// triggered by the other.
		/// </summary>
		private ToolStripMenuItem mnuSWUpdate;
		private ToolStripMenuItem mnuSoftwareUpdate;
		private ToolStripMenuItem mnuSerachDistance;
		private ToolStripMenuItem mnuEwayBillErrorList;
		private ToolStripMenuItem mnuEInvoiceErrorList;
		private ToolStripMenuItem mnuwebsitelink;
		private ToolStripMenuItem RepSaleItemDelete;
		private ToolStripMenuItem mnuInsuranceEntry;
		private ToolStripMenuItem mnuWhatsappPromotion;
		private ToolStripMenuItem mnuhelpvideo;
		private ToolStripMenuItem RepAuditTrail;
		private ToolStripMenuItem mnuDataTransferOnMobile;
		private ToolStripMenuItem RepItemDateWiseEntryStk;
		private ToolStripMenuItem mnuPurcInquiry;
		private ToolStripMenuItem mnuSaleInquiry;
		private ToolStripMenuItem RepSaleInqReg;
		private ToolStripMenuItem RepSaleInqDet;
		private ToolStripMenuItem RepPurcInqReg;
		private ToolStripMenuItem RepPurcInqDet;
		private ToolStripMenuItem mnuTravelsDutyImport;
		private ToolStripMenuItem mnuAMCRenewalBox;
		/// <summary>
		/// connString starts as an empty string rather than null, so calls such as Length or Trim
		/// on it do not throw before a value is stored.
		/// </summary>
		private string connString = "";
		/// <summary>
		/// lIncrement starts as true for every new frmMDI; each instance has its own copy, and a
		/// new window does not keep a value set in an earlier one.
		/// </summary>
		private bool lIncrement = true;
		/// <summary>
		/// ipAddress, like connString, starts empty rather than null and belongs to this instance
		/// only.
		/// </summary>
		private string ipAddress = "";

		/// <summary>
		/// Builds the window; it takes no arguments, so nothing outside the class is passed in
		/// through construction.
		/// </summary>
		public frmMDI()
		{
			// InitializeComponent has to run before any code reads the control fields. Any use of
			// a control before this call would hit a null reference and throw
			// NullReferenceException.
			InitializeComponent();
		}
	}
}
