namespace Liabrary
{
    // The values of frmNavigation.nAddEditMode under the names the screens compare it with:
    // 0 browsing (a saved document or none on screen), 1 adding, 2 changing.
    public static class ConstantVars
    {
        public enum enumAddEditMode { None = 0, AddNew = 1, Modify = 2 }
    }

    public static class EnumClass
    {
        public enum enmAddMode { View = 0, Add = 1, Edit = 2 }
    }

    // Compared with nAddEditMode without a cast: int constants.
    public static class EnumData
    {
        public static class enumAddEditMode
        {
            public const int ViewMode = 0;
            public const int AddMode = 1;
            public const int EditMode = 2;
        }
    }

    public enum enumObjectMode { ViewMode = 0, AddMode = 1, EditMode = 2 }

    public enum enumObject { ViewMode = 0, AddMode = 1, EditMode = 2 }

    public enum enumObjectSelected { None = 0, AddNewAtForm = 1, Edit = 2 }

    public enum enumFormMode { Disable = 0, Add = 1, Edit = 2 }

    public enum enumObjOperation { objView = 0, objAdd = 1, objEdit = 2 }
}

namespace Liabrary
{
    // More names of the same values, compared with a cast (enums) or without one (int constants).
    public enum EnumMode { ViewMode = 0, AddRecord = 1, EditRecord = 2 }

    public enum EnumAddEditMode { View = 0, Add = 1, Edit = 2 }

    public enum EnumPubItemType { None = 0, AddMode = 1, EditMode = 2 }

    public static class ADDMODE
    {
        public const int VIEW = 0, ADD = 1, EDIT = 2;
    }

    public static class AddEditMode
    {
        public const int VIEW = 0, ADD = 1, EDIT = 2;
    }

    public static class eAddEditMode
    {
        public const int ADD_MODE = 1;
    }

    public static class eFormStatus
    {
        public const int View = 0, Add = 1, Edit = 2;
    }

    public static class EditMode
    {
        public const int Off = 0, kNoEdit = 0, Add = 1, Edit = 2;
    }

    public static class EnumModes
    {
        public static class AddNewModeFlags
        {
            public const int None = 0, Add = 1, Edit = 2;
        }
    }

    // Fill: the browse value, while a screen fills its rows rather than editing them.
    public enum EnumTransMode { Fill = 0 }

    // No state comes before Add other than browsing: BeforeAdd_mode is the browse value.
    public static class enmFormMode
    {
        public const int Browse_mode = 0, BeforeAdd_mode = 0, Add_mode = 1, Edit_mode = 2;
    }

    // Save is no mode of the screen: nAddEditMode never equals it.
    public static class EnumNavigation
    {
        public enum EnumButtonMode { None = 0, Add = 1, Modify = 2, Save = 3 }
    }
}
