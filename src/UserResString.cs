using System.Drawing;
using System.Resources;

namespace Absolut
{
    /// <summary>
    /// Strings the painters and dialogs show, in the current UI language (Russian or English).
    /// </summary>
    public static class UserResString
    {
        static ResourceManager rm = new ResourceManager("Absolut.UserResString", typeof(UserResString).Assembly);

        public static string getStr(string key)
        {
            return rm.GetString(key) ?? key;
        }

        /// <summary>
        /// Name of a method by its code, as the method dialogs and the method panel show it.
        /// </summary>
        public static string getMethodName(int code)
        {
            return getStr("Method" + code);
        }

        public static Image getTitleImg
        {
            get { return Properties.Resources.Title; }
        }
    }
}
