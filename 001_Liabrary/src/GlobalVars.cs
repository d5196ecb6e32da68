using System;

namespace Liabrary
{
    // The program's globals: the connection, the common and current databases, the logged-in
    // user, the open company (filled from CompMst at the start), its financial year and branch,
    // and the licence (ActiveApp) values.
    public static class GlobalVars
    {
        public enum BillMode { Retail, Tax }
        public enum Paymode { Cash, Credit, Tax }
        public enum CodeType { RCPT, PMNT }
        public enum DetailType { PayRec, VatSummary, GstSummary }

        // Connection string of the current company database (EF contexts take it as it is).
        public static string connectionString = "";
        // The mobile app's MySQL database (frmTransferMobileAppData).
        public static string gMySqlConnString = "";

        // Common database (CompMst, UserMst, InstallMst, masters) and current company database.
        public static string gComDatabase;
        public static string gComDatabaseWithPath = "";
        public static string gCurDatabase;
        public static string gCurDatabaseWithPath = "";

        // User.
        public static int gnUserID;
        public static string gCurrUserName = "";
        public static bool IsAdminUser;

        // Company, from CompMst.
        public static int gnCompId;
        public static string gcCompCode = "";
        public static string gcCompName = "";
        public static string gcCompCaption = "";
        public static string gcCompAdd1 = "";
        public static string gcCompAdd2 = "";
        public static string gcCompAdd3 = "";
        public static string gcCompCity = "";
        public static string gcCompState = "";
        public static string gcCompCountry = "";
        public static string gcCompPinCode = "";
        public static string gcCompPhoneNo = "";
        public static string gcCompMobNo = "";
        public static string gcCompEmail = "";
        public static string gcCompPAN = "";
        public static string gcCompCstNo = "";
        public static string gcCompCstDate = "";
        public static string gcCompGstNo = "";
        public static string gcCompGstDate = "";
        public static string gcCompNewGstNo = "";
        public static string gcCompNewGstDate = "";
        public static string gcCompBankName = "";
        public static string gcCompBankBranch = "";
        public static string gcCompBankAcNo = "";
        public static string gcCompBankIFSC = "";
        public static string gcCompRemarks = "";
        public static string gcCompExFileNo = "";
        public static string gcCompExIECNo = "";
        public static string gcCompExRCMCNo = "";
        public static string gcIsSisterConcern = "";

        // Financial year of the open company: FinYear is the start year (e.g. 2024 for 2024-25).
        public static DateTime FyStartDate;
        public static DateTime FyEndDate;
        public static int FinYear;
        public static int sYear;
        public static int eYear;

        // Branch.
        public static int gnBranchId;
        public static string gcBranchName = "";
        public static string gcBranchGSTIN = "";
        public static string gcBranchStateName = "";

        // Currency of the rate list in force (0 = home currency).
        public static int gCurrRateCurrencyId;

        // Licence (ActiveApp) values; nothing here sets them to paid.
        public static int gActiveApp_EntryID;
        public static string gActiveApp_UniqCode = "";
        public static string gActiveApp_Status = "";
        public static string gActiveApp_StartDate = "";
        public static string gActiveApp_EndDate = "";
        public static string IsWhatsAppLicense = "N";
    }
}
