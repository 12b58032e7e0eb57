/*
 * Saves a map as INI-like text and loads it back. ToString joins the global info header, one
 * section per location and then all handler sections. Parse reads windows-1251 text in two passes.
 * The first pass collects sections into a dictionary: key/value sections become nested
 * dictionaries, raw "[:name:]" sections become plain text, and semicolon lines are gathered
 * separately. The second pass builds CommonLocation objects, resolves links by ID once all of them
 * exist, and finally refills GlobalInfo from the gathered comment lines.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace Editor
{
    public class Map
    {
        private List<Location> m_locs = new List<Location>();

        public List<Location> Locations
        {
            get { return m_locs; }
        }

        /// <summary>
        /// Handler sections come after all location sections, and each one brings its own leading
        /// line break.
        /// </summary>
        public override string ToString()
        {
            string res = string.Empty;

            res += GlobalInfo.GetInfo();

            res += "\r\n\r\n";

            foreach (Location mloc in m_locs)
            {
                res += mloc.ToString() + "\r\n\r\n";
            }

            foreach (Location mloc in m_locs)
            {
                // Every entry is cast to CommonLocation, because the base Location has no
                // HandlersSection.
                res += (mloc as CommonLocation).HandlersSection;
            }

            return res;
        }

        public static Map Parse(string file)
        {
            List<string> commentstrs = new List<string>();
            FileInfo inf = new FileInfo(file);
            // A missing file yields an empty map and leaves GlobalInfo as it was, while a
            // successful parse resets it.
            if (!inf.Exists)
            {
                return new Map();
            }
            FileStream fs = inf.Open(FileMode.Open, FileAccess.Read);
            StreamReader r = new StreamReader(fs, Encoding.GetEncoding("windows-1251"));

            // Maps a section name to its content: a Dictionary<string, object> of keys for an
            // ordinary section, or a string for a raw section. curkey names the section that the
            // following lines belong to, and markertype tells which kind it is.
            Dictionary<string, object> keys = new Dictionary<string, object>();
            string curkey = "?";
            int markertype = 0;
            // The reader, and with it the file, is closed even when a line fails to parse.
            using (r)
            while (!r.EndOfStream)
            {
                string ln = r.ReadLine();
                if (ln.Length < 1)
                {
                    continue;
                }
                // "[%1%]" becomes section "%1%" with markertype 0, while "[:Handler_%1%:]" is
                // stripped twice to "Handler_%1%" with markertype 1.
                if (ln[0] == '[')
                {
                    ln = ln.Substring(1, ln.Length - 2);
                    markertype = 0;
                    if (ln[0] == ':')
                    {
                        ln = ln.Substring(1, ln.Length - 2);
                        markertype = 1;
                        keys.Add(ln, "");
                    }
                    else
                    {
                        keys.Add(ln, new Dictionary<string, object>());
                    }
                    curkey = ln;
                }
                else
                {
                    // Inside a raw section every line is handler text, including lines that start
                    // with ';', so comments are only collected in key/value sections.
                    if (markertype == 1)
                    {
                        // Raw lines are joined as-is with CRLF, so handler text keeps its own
                        // line breaks and indentation.
                        keys[curkey] += (keys[curkey].ToString().Length > 0 ? "\r\n" : "") + ln;
                    }                    
                    else
                    {
                        // Comment lines from any key/value section, not only the header, are
                        // gathered for the GlobalInfo pass at the end.
                        ln = ln.Trim();
                        if (ln.StartsWith(";"))
                        {
                            commentstrs.Add(ln.Substring(1));
                            continue;
                        }
                        // Splitting on every '=' and joining the pieces again keeps '=' inside
                        // values, but each piece is trimmed, so 'A = "x = y"' gives the value x=y,
                        // without the spaces around the inner '='.
                        string[] vals = ln.Split(new char[] { '=' });
                        string key = vals[0].Trim();
                        if (string.IsNullOrEmpty(key))
                        {
                            continue;
                        }
                        string val = "";
                        for (int i = 1; i < vals.Length; ++i)
                        {
                            if (!string.IsNullOrEmpty(val))
                            {
                                val += "=";
                            }
                            val += vals[i].Trim();
                        }
                        // Quoted values lose their first and last characters; an empty value is kept
                        // as it is.
                        if (val.StartsWith("\""))
                        {
                            val = val.Substring(1, val.Length - 2);
                        }
                        // A plain key must be new in its section, since Dictionary.Add throws on a
                        // repeat; a key written as ":name:" goes through AddOrSet instead, which
                        // gathers repeats into a list.
                        if (key[0] != ':')
                        {
                            (keys[curkey] as Dictionary<string, object>).Add(key, val);
                        }
                        else
                        {
                            AddOrSet(keys[curkey] as Dictionary<string, object>, key.Substring(1, key.Length - 2), val);
                        }
                    }
                }
            }

            Map res = new Map();

            Dictionary<string, string> handlers = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> mval in keys)
            {
                // Raw sections are found by name prefix, so any section whose name starts with
                // "Handler" never becomes a location.
                if (mval.Key.StartsWith("Handler"))
                {
                    handlers.Add(mval.Key, mval.Value.ToString());
                }
            }

            {
                Dictionary<Location, Dictionary<string, string>> links = new Dictionary<Location, Dictionary<string, string>>();

                foreach (KeyValuePair<string, object> mval in keys)
                {
                    if (mval.Key.StartsWith("Handler"))
                    {
                        continue;
                    }
                    // Every other section becomes a location whose ID is the section name exactly
                    // as written.
                    CommonLocation loc = new CommonLocation();

                    loc.ID = mval.Key;
                    
                    Dictionary<string, object> md = mval.Value as Dictionary<string, object>;
                    // md is null for a raw section whose name lacks the Handler prefix, and such a
                    // section yields a location that holds only its ID.
                    if (md != null)
                    {
                        if (md.ContainsKey("Name"))
                        {
                            loc.Name = INIProtecter.UnProtect(md["Name"].ToString());
                        }
                        if (md.ContainsKey("Descr"))
                        {
                            loc.Description = INIProtecter.UnProtect(md["Descr"].ToString());
                        }
                        if (md.ContainsKey("FullDescr"))
                        {
                            loc.FullDescription = INIProtecter.UnProtect(md["FullDescr"].ToString());
                        }
                        if (md.ContainsKey("Aspect"))
                        {
                            loc.Aspect = INIProtecter.UnProtect(md["Aspect"].ToString());
                        }
                        if (md.ContainsKey("Picture"))
                        {
                            loc.Picture = INIProtecter.UnProtect(md["Picture"].ToString());
                        }
                        if (md.ContainsKey("Visibility"))
                        {
                            loc.VisLocations = INIProtecter.UnProtect(md["Visibility"].ToString());
                        }
                        if (md.ContainsKey("Handler"))
                        {
                            // The Handler value names a raw section, such as "Handler_%1%"; a name
                            // with no matching section leaves Handlers empty.
                            string str = md["Handler"].ToString();
                            if (handlers.ContainsKey(str))
                            {
                                loc.Handlers = INIProtecter.UnProtect(handlers[str]);
                            }
                        }
                        if (md.ContainsKey("Coords"))
                        {
                            // Coords are read without UnProtect, to match how ToString writes
                            // them; "{X:3;Y:-1;Z:0}" loses its braces, is split on ';' and ':',
                            // and sets X=3, Y=-1 and Z=0, with the keys matched
                            // case-insensitively.
                            string coords = md["Coords"].ToString();
                            coords = coords.Substring(1, coords.Length - 2);
                            string[] pars = coords.Split(new char[] { ';' });
                            foreach (string mpar in pars)
                            {
                                string[] vals = mpar.Split(new char[] { ':' });
                                string key = vals[0];
                                string val = vals[1];
                                if (key.ToUpper() == "X")
                                {
                                    loc.X = int.Parse(val);
                                }
                                if (key.ToUpper() == "Y")
                                {
                                    loc.Y = int.Parse(val);
                                }
                                if (key.ToUpper() == "Z")
                                {
                                    loc.Z = int.Parse(val);
                                }
                            }
                        }
                        // Links are only recorded at this point because their targets may appear
                        // later in the file; they are resolved once all locations exist.
                        if (md.ContainsKey("Links"))
                        {
                            links.Add(loc, new Dictionary<string, string>());

                            string links_str = INIProtecter.UnProtect(md["Links"].ToString());
                            links_str = links_str.Substring(1, links_str.Length - 2);
                            string[] links_info = links_str.Split(new char[] { ';' });
                            foreach (string mlink in links_info)
                            {
                                if (string.IsNullOrEmpty(mlink))
                                {
                                    continue;
                                }
                                string[] vals = mlink.Split(new char[] { ':' });
                                string key = vals[0];
                                string val = vals[1];

                                links[loc].Add(key, val);
                            }
                        }
                    }

                    res.Locations.Add(loc);
                }

                // Each link ID is matched against the loaded locations. An ID with no match gets a
                // new CommonLocation carrying only that ID; it is not added to the map, but it
                // keeps the link and is written back by ToString.
                foreach (CommonLocation mloc in res.Locations)
                {
                    if (links.ContainsKey(mloc))
                    {
                        Dictionary<string, string> dirs = links[mloc];
                        foreach (KeyValuePair<string, string> mval in dirs)
                        {
                            string dir = mval.Key;
                            string id = mval.Value;
                            CommonLocation link_loc = new CommonLocation();
                            link_loc.ID = id;
                            foreach (CommonLocation mloc2 in res.Locations)
                            {
                                if (mloc2.ID == id)
                                {
                                    link_loc = mloc2;
                                    break;
                                }
                            }
                            // The indexer adds a direction letter outside the six defaults instead
                            // of failing, but such entries are never written back.
                            mloc.Directions[dir] = link_loc;
                        }
                    }
                }

                {
                    // Each flag lets a label be used up once, at its first occurrence; a later
                    // line with the same label falls through into the comment text.
                    bool info_state = false;
                    bool name_state = false;
                    bool date_state = false;
                    bool comment_state = false;

                    GlobalInfo.Name = string.Empty;
                    GlobalInfo.Comment = string.Empty;
                    foreach (string mstr in commentstrs)
                    {
                        if (mstr == "Дополнительная информация:" && !info_state)
                        {
                            info_state = true;
                            continue;
                        }

                        string name_ex = "Автор: ";
                        if (mstr.StartsWith(name_ex) && !name_state)
                        {
                            name_state = true;
                            GlobalInfo.Name = INIProtecter.UnProtect(mstr.Substring(name_ex.Length));
                            continue;
                        }

                        // The date line is recognized only so that it can be skipped, since
                        // GlobalInfo.GetInfo writes a new date on every save.
                        string date_ex = "Дата: ";
                        if (mstr.StartsWith(date_ex) && !date_state)
                        {
                            date_state = true;
                            continue;
                        }

                        string comment_ex = "Комментарии:";
                        if (mstr.StartsWith(comment_ex) && !comment_state)
                        {
                            comment_state = true;
                            continue;
                        }

                        // Every remaining comment line, from any part of the file, is unprotected
                        // and added to Comment, one per line and joined by CRLF.
                        if (!string.IsNullOrEmpty(GlobalInfo.Comment))
                        {
                            GlobalInfo.Comment += "\r\n";
                        }
                        GlobalInfo.Comment += INIProtecter.UnProtect(mstr);
                    }

                    return res;
                }
            }
        }

        /// <summary>
        /// Stores a value under a key. On a repeat, the existing string moves into an ArrayList
        /// together with the new value, and later repeats are added to that list, so "a", then "b",
        /// then "c" gives [a, b, c].
        /// </summary>
        static void AddOrSet(Dictionary<string, object> dict, string key, string val)
        {
            if (!dict.ContainsKey(key))
            {
                dict.Add(key, val);
                return;
            }
            object obj = dict[key];
            if (obj is System.Collections.ArrayList)
            {
                (dict[key] as System.Collections.ArrayList).Add(val);
                return;
            }
            string oldstr = obj.ToString();
            dict[key] = new System.Collections.ArrayList();
            (dict[key] as System.Collections.ArrayList).Add(oldstr);
            (dict[key] as System.Collections.ArrayList).Add(val);
            return;
        }
    }
}
