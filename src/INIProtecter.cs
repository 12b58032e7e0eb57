/*
 * Escapes text so it fits in one quoted INI value, and reverses the escaping; UnProtect has to
 * decode HTML before it restores line breaks.
 */
using System;
using System.Web;

namespace Editor
{
    public class INIProtecter
    {
        public static string Protect(string str)
        {
            str = str.Replace("\r\n", "<BR>");
            return HttpUtility.HtmlEncode(str);
        }

        /// <summary>
        /// A literal "&lt;BR&gt;" typed by the user is encoded just like a real line break, so it
        /// also comes back as CRLF.
        /// </summary>
        public static string UnProtect(string str)
        {
            str = HttpUtility.HtmlDecode(str);
            return str.Replace("<BR>", "\r\n");        
        }
    }
}
