// Data.Pending.cs: the few core members the models and services use, until core's GlobalVars,
// Extension and BaseClass are merged (then this file leaves the build). Marked for the lead.
namespace Liabrary
{
    public static class GlobalVars
    {
        public static string connectionString = "";
        public static string gComDatabase = "";
        public static string gCurDatabase = "";
    }

    public static class Extension
    {
        public static int ToInt32(this object value)
        {
            int.TryParse(System.Convert.ToString(value), out int result);
            return result;
        }
    }

    public static partial class BaseClass
    {
        public static string ReplaceString(string text, string oldValue, string newValue)
        {
            return text.Replace(oldValue, newValue);
        }
    }
}
