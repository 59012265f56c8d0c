// Stand-in for Suprema.Util of the Suprema terminal SDK sample code (outside code, not had here):
// only the separator sets the access-control dialogs split their lists with.
namespace Suprema
{
    public static class Util
    {
        /// <summary>Splits the stored id lists ("1|2|3") that GlobalCls.listDataTostr writes.</summary>
        public static char[] delimiterChars2 = { '|' };
        /// <summary>Splits the picked "key:text" items Prompt.GeneralSerachDialog joins with ';'.</summary>
        public static char[] delimiterCharsNoTimeNoDotNoSpace = { ';' };
        /// <summary>Splits "key:text" (and times) at ':'.</summary>
        public static char[] delimiterCharsTime = { ':' };
    }
}
