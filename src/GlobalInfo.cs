/*
 * Holds process-wide author and comment text and builds the semicolon-commented header block that
 * Map.ToString puts at the top of a saved map; Map.Parse clears and refills the same static fields
 * when it reads a map back.
 */
using System;

namespace Editor
{
    public class GlobalInfo
    {
        private static string m_name = string.Empty;
        private static string m_comment = string.Empty;

        public static string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        public static string Comment
        {
            get { return m_comment; }
            set { m_comment = value; }
        }
       
        /// <summary>
        /// The author and comment lines are added only when set, but the date line is always taken
        /// from the current clock, and Map.Parse skips that line when reading.
        /// </summary>
        public static string GetInfo()
        {
            string res = string.Empty;

            res += ";Дополнительная информация:";


            if (!string.IsNullOrEmpty(m_name))
            {
                res += string.Format("\r\n;Автор: {0}", INIProtecter.Protect(m_name));
            }
            
            res += string.Format("\r\n;Дата: {0}", INIProtecter.Protect(DateTime.Now.ToString()));

            // Protect turns the line breaks into <BR>, so a multi-line comment stays on one
            // commented line.
            if (!string.IsNullOrEmpty(m_comment))
            {
                res += string.Format("\r\n;Комментарии:\r\n;{0}", INIProtecter.Protect(m_comment));
            }

            return res;
        }
    }
}
