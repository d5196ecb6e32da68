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
