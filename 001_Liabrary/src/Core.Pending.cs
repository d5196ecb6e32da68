namespace Liabrary
{
    // PENDING (core -> framework): BaseClass.CloseExcel belongs to BaseClass.Screen.cs; this
    // minimal version lets frmMDI_FormClosing compile until the framework's lands. Remove then.
    public static partial class BaseClass
    {
        public static void CloseExcel()
        {
        }
    }
}
