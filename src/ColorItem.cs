/*
 * Pairs Russian and English captions with an ISetColor value, and shows the caption that matches
 * the current language setting.
 */
using System;
using Absolut.Properties;

namespace Absolut
{
    public class ColorItem
    {
        public string ruText
        {
            set;
            get;
        }
        public string enText
        {
            set;
            get;
        }
        public ISetColor Value
        {
            set;
            get;
        }
        public override string ToString()
        {
            // Any lang_label value other than "en" falls back to the Russian text.
            string ss = UserResString.getStr("lang_label");
            if (ss.Equals("en"))
                return enText;
            else
                return ruText;
        }
    }
}
