// SaleInv.Pending.cs: pieces the sale screens need and no area's file holds yet. For the lead to
// fold in (they belong with frmNavigation, framework).
//
// The sale screens compare frmNavigation.nAddEditMode (0 browse, 1 add, 2 edit) with constants
// under several names; one set of values serves them all:
//   EnumData.enumAddEditMode.AddMode/EditMode (frmSaleMst.4.cs), EnumNavigation.EnumButtonMode
//   (frmSaleMst.14.cs, cast to int), eFormStatus.View (frmSaleMst.16.cs), EnumModes.AddNewModeFlags
//   (frmSaleRtnMst.3.cs), EditMode.Off/kNoEdit (frmSaleBrcdMst.11.cs, frmSaleRtnMst.6.cs),
//   EnumPubItemType (frmSaleRtnMst.7.cs, cast to int).
namespace Liabrary
{
    public static class EnumData
    {
        public static class enumAddEditMode
        {
            public const int View = 0, AddMode = 1, EditMode = 2;
        }
    }

    public static class EnumNavigation
    {
        public enum EnumButtonMode { None = 0, Add = 1, Modify = 2, Save = 3 }
    }

    public static class eFormStatus
    {
        public const int View = 0, Add = 1, Edit = 2;
    }

    public static class EnumModes
    {
        public static class AddNewModeFlags
        {
            public const int None = 0, Add = 1, Edit = 2;
        }
    }

    public static class EditMode
    {
        public const int Off = 0, kNoEdit = 0, Add = 1, Edit = 2;
    }

    public enum EnumPubItemType { None = 0, AddMode = 1, EditMode = 2 }
}
