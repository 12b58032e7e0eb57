/*
 * Models the editor's map cells. Location carries integer grid coordinates and a default way of
 * drawing itself. CommonLocation adds text fields, six direction links, a visibility list and
 * handler text; it paints itself and its links, and writes itself as one INI section plus an
 * optional handler section. IDs of the form "%n%" come from a static counter that all
 * CommonLocation instances share. EditLocation holds the static map browser and the currently
 * selected location, which drawing reads to pick colors and to turn a linked cell's grid position
 * into form pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Editor
{
    /// <summary>
    /// Base cell with a grid position: X and Y are turned into form pixels by the map browser, and
    /// links are drawn only between cells with equal Z.
    /// </summary>
    public class Location
    {
        private int m_x = 0;
        private int m_y = 0;
        private int m_z = 0;

        public int X
        {
            get { return m_x; }
            set { m_x = value; }
        }

        public int Y
        {
            get { return m_y; }
            set { m_y = value; }
        }

        public int Z
        {
            get { return m_z; }
            set { m_z = value; }
        }

        public virtual void Draw(Graphics gr, float x, float y, float w, float h)
        {
            Brush br = Brushes.CornflowerBlue;
            gr.FillRectangle(br, x, y, w, h);
        }

        public virtual void DrawLinks(Graphics gr, float x, float y, float w, float h)
        {
        }
    }

    public class CommonLocation : Location
    {
        private string m_name = string.Empty;
        private string m_descr = string.Empty;
        private string m_fulldescr = string.Empty;
        private string m_id = string.Empty;

        /// <summary>
        /// Keyed by the six direction letters that the constructor adds; a null value means no link
        /// in that direction.
        /// </summary>
        private Dictionary<string, Location> m_dirLoc =
            null;

        private string m_picture = string.Empty;
        private string m_aspect = string.Empty;

        /// <summary>
        /// Comma-separated IDs of locations visible from this one; empty entries are skipped
        /// wherever the list is split.
        /// </summary>
        private string m_visloc = string.Empty;
        private string m_handlers = string.Empty;


        /// <summary>
        /// Cell size from the latest DrawLinks call; DrawDirection uses it to aim a link line at
        /// the centre of the target cell, taking the target to be drawn at the same size.
        /// </summary>
        private float m_locw = 1;
        private float m_loch = 1;

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string Description
        {
            get { return m_descr; }
            set { m_descr = value; }
        }

        public string FullDescription
        {
            get { return m_fulldescr; }
            set { m_fulldescr = value; }
        }

        public static int IDCounter
        {
            get { return s_idcounter; }
            set { s_idcounter = value; }
        }

        /// <summary>
        /// Moves the shared counter past a parsed "%n%" ID so that new IDs don't repeat it; for
        /// example "%7%" with the counter at 3 sets it to 8. Text not wrapped in percent signs, or
        /// as short as "%%", is ignored, and non-numeric content parses to 0, which leaves the
        /// counter unchanged while it is at least 1.
        /// </summary>
        public static void UpdateIDCounter(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            if (!id.StartsWith("%") || !id.EndsWith("%") || id.Length <= 2)
            {
                return;
            }
            id = id.Substring(1, id.Length - 2);
            int num = 0;
            int.TryParse(id, out num);
            if (s_idcounter <= num)
            {
                s_idcounter = num + 1;
            }
        }

        /// <summary>
        /// An ID is assigned lazily on first read, so drawing or saving a location without an ID
        /// uses up a counter value; setting ID directly, as Map.Parse does, does not touch the
        /// counter.
        /// </summary>
        public string ID
        {
            get
            {
                if (string.IsNullOrEmpty(m_id))
                {
                    m_id = string.Format("%{0}%", s_idcounter++.ToString());
                }
                return m_id;
            }
            set { m_id = value; }
        }

        public string Picture
        {
            get { return m_picture; }
            set { m_picture = value; }
        }

        public string Aspect
        {
            get { return m_aspect; }
            set { m_aspect = value; }
        }

        public string VisLocations
        {
            get { return m_visloc; }
            set { m_visloc = value; }
        }

        public string Handlers
        {
            get { return m_handlers; }
            set { m_handlers = value; }
        }

        public Dictionary<string, Location> Directions
        {
            get { return m_dirLoc; }
        }

        public CommonLocation()
        {
            m_dirLoc = new Dictionary<string, Location>();
            m_dirLoc.Add("N", null);
            m_dirLoc.Add("S", null);
            m_dirLoc.Add("E", null);
            m_dirLoc.Add("W", null);
            m_dirLoc.Add("U", null);
            m_dirLoc.Add("D", null);
        }

        /// <summary>
        /// The active location gets a blue frame and the others get cornflower blue; an inner
        /// rectangle inset by 10% on each side (x+10 and width 80 for w=100) carries the name, the
        /// ID and the short description.
        /// </summary>
        public override void Draw(Graphics gr, float x, float y, float w, float h)
        {
            if (EditLocation.ActiveLocation == this)
            {
                Brush br1 = Brushes.Blue;
                gr.FillRectangle(br1, x, y, w, h);
            }
            else
            {
                base.Draw(gr, x, y, w, h);
            }

            float xoff = x + 0.1f * w;
            float yoff = y + 0.1f * h;
            float woff = w * 0.8f;
            float hoff = h * 0.8f;

            Brush br = Brushes.LightGreen;
            gr.FillRectangle(br, xoff, yoff, woff, hoff);

            string msg = string.Format("{0} ({1})\r\n\r\n{2}", m_name, ID, m_descr);

            Font fnt = SystemFonts.DefaultFont;
            Brush brush = Brushes.Black;
            gr.DrawString(msg, fnt, brush, new RectangleF(xoff, yoff, woff, hoff));
           
            // In visibility mode a translucent overlay is drawn: yellow over the active location
            // and over every location in its VisLocations, light gray for the listed ones when the
            // active location's Aspect contains "BlindLoc:1", and gray for everything else or when
            // nothing is active.
            if (MapEditor.Mode == EditMode.Visible)
            {
                bool b = false;
                Color col = Color.Gray;
                if (EditLocation.ActiveLocation != null)
                {
                    CommonLocation cl = EditLocation.ActiveLocation as CommonLocation;
                    string[] vis = cl.VisLocations.Split(new char[] { ',' });
                    foreach (string mid in vis)
                    {
                        if (!string.IsNullOrEmpty(mid))
                        {
                            if (this.ID == mid)
                            {
                                b = true;
                                break;
                            }
                        }
                    }
                    if (cl == this)
                    {
                        b = true;
                    }
                }
                
                if (b)
                {
                    CommonLocation active = EditLocation.ActiveLocation as CommonLocation;
                    if (active.Aspect.Contains("BlindLoc:1") && active != this)
                    {
                        col = Color.LightGray;
                    }
                    else
                    {
                        col = Color.Yellow;
                    }
                }

                // Alpha 150 out of 255 makes the tint partly transparent, so the cell drawn below
                // shows through.
                col = Color.FromArgb(150, col.R, col.G, col.B);

                Brush br2 = new SolidBrush(col);
                gr.FillRectangle(br2, x, y, w, h);
                br2.Dispose();
            }
        }


        /// <summary>
        /// Places six boxes, each 10% of the cell's width and height: N and S centred on the top
        /// and bottom edges, W and E centred on the left and right edges, and U and D in the
        /// top-right and bottom-right corners; with w=200, N starts at x+90 and is 20 wide.
        /// </summary>
        public override void DrawLinks(Graphics gr, float x, float y, float w, float h)
        {
            base.DrawLinks(gr, x, y, w, h);
            m_locw = w;
            m_loch = h;


            DrawDirection("U", gr, x + 90 * w / 100, y, 10 * w / 100, 10 * h / 100);
            DrawDirection("D", gr, x + 90 * w / 100, y + 90 * h / 100, 10 * w / 100, 10 * h / 100);

            DrawDirection("W", gr, x, y + 45 * h / 100, 10 * w / 100, 10 * h / 100);
            DrawDirection("E", gr, x + 90 * w / 100, y + 45 * h / 100, 10 * w / 100, 10 * h / 100);

            DrawDirection("N", gr, x + 45 * w / 100, y, 10 * w / 100, 10 * h / 100);
            DrawDirection("S", gr, x + 45 * w / 100, y + 90 * h / 100, 10 * w / 100, 10 * h / 100);
        }

        /// <summary>
        /// Fills the box light gray when the direction is linked and slate gray when it isn't. It
        /// then draws a line from the box centre to the linked cell's centre, but only when this
        /// cell is active or MapEditor.ShowLinks is on, and only when both cells have the same Z.
        /// </summary>
        public void DrawDirection(string dir, Graphics gr, float x, float y, float w, float h)
        {
            Location ml = null;
            if (m_dirLoc.ContainsKey(dir))
            {
                ml = m_dirLoc[dir];
            }
            Brush br = null;
            if (ml != null)
            {
                br = Brushes.LightGray;
            }
            else
            {
                br = Brushes.LightSlateGray;
            }
            gr.FillRectangle(br, x, y, w, h);

            Font fnt = SystemFonts.DefaultFont;
            Brush brush = Brushes.Black;
            gr.DrawString(dir, fnt, brush, new RectangleF(x, y, w, h));

            if (EditLocation.ActiveLocation != this && !MapEditor.ShowLinks)
            {
                return;
            }

            if (ml == null)
            {
                return; // if no locations at direction then return
            }

            if (ml.Z != this.Z)
            {
                return;
            }

            // Converts the linked cell's grid position into form pixels through the shared
            // browser; adding half of the stored cell size then reaches the centre of that cell.
            float mx = EditLocation.MapBrowser.LocationXToFormX(ml.X);
            float my = EditLocation.MapBrowser.LocationYToFormY(ml.Y);

            // The active cell's links are drawn wider (5 instead of 2) and in a different color.
            Pen pen = null;
            if (EditLocation.ActiveLocation != this)
            {
                pen = new Pen(Color.BurlyWood);
                pen.Width = 2;
            }
            else
            {
                pen = new Pen(Color.BlueViolet);
                pen.Width = 5;
            }
            gr.DrawLine(pen, x + 0.5f * w, y + 0.5f * h, mx + 0.5f * m_locw, my + 0.5f * m_loch);
            pen.Dispose();
        }

        /// <summary>
        /// Writes one INI section headed by the ID. Text values are quoted and passed through
        /// INIProtecter. Name is always written and the other texts only when they are non-empty;
        /// coordinates are always written as {X:..;Y:..;Z:..}.
        /// </summary>
        public override string ToString()
        {
            string res = string.Empty;

            res += string.Format("[{0}]", ID);
            res += string.Format("\r\n  Name = \"{0}\"",
                                 INIProtecter.Protect(m_name));
            if (!string.IsNullOrEmpty(m_descr))
            {
                res += string.Format(
                    "\r\n  Descr = \"{0}\"",
                    INIProtecter.Protect(m_descr));
            }
            if (!string.IsNullOrEmpty(m_fulldescr))
            {
                res += string.Format(
                    "\r\n  FullDescr = \"{0}\"",
                    INIProtecter.Protect(m_fulldescr));
            }
            if (!string.IsNullOrEmpty(m_aspect))
            {
                res += string.Format(
                    "\r\n  Aspect = \"{0}\"",
                    INIProtecter.Protect(m_aspect));
            }
            if (!string.IsNullOrEmpty(m_picture))
            {
                res += string.Format(
                    "\r\n  Picture = \"{0}\"",
                    INIProtecter.Protect(m_picture));
            }
            // The handler text itself goes into its own section through HandlersSection; this line
            // only writes a reference, named from the ID, which Map.Parse looks up.
            if (!string.IsNullOrEmpty(m_handlers))
            {
                res += string.Format(
                    "\r\n  Handler = \"Handler_{0}\"",                    
                    ID);
            }

            res += string.Format("\r\n  Coords = \"{{X:{0};Y:{1};Z:{2}}}\"", X.ToString(), Y.ToString(), Z.ToString());
            string dirs = string.Empty;
            // Links are listed in the fixed order W, S, E, N, U, D as direction:ID pairs joined by
            // semicolons, for example {W:%2%;N:%5%}, and the key is left out when there are no
            // links.
            foreach (string str in new string[] { "W", "S", "E", "N", "U", "D" })
            {
                if (m_dirLoc[str] != null)
                {
                    if (!string.IsNullOrEmpty(dirs))
                    {
                        dirs += ";";
                    }
                    dirs += string.Format(
                        "{0}:{1}", str, (m_dirLoc[str] as CommonLocation).ID);
                }
            }
            if (!string.IsNullOrEmpty(dirs))
            {
                res += string.Format(
                    "\r\n  Links = \"{{{0}}}\"",
                    INIProtecter.Protect(dirs));
            }
            {
                {
                    // The visibility list is rewritten without empty entries and with this
                    // location's own ID added if it is missing, so the key is always written; for
                    // ID %1% and VisLocations ",%2%," the result is "%2%,%1%".
                    string[] ids = m_visloc.Split(new char[] { ',' });
                    List<string> list = new List<string>();
                    bool b = false;
                    foreach (string mid in ids)
                    {
                        if (!string.IsNullOrEmpty(mid))
                        {
                            list.Add(mid);
                            if (this.ID == mid)
                            {
                                b = true;
                            }
                        }
                    }
                    if (!b)
                    {
                        list.Add(this.ID);
                    }


                    string str = string.Empty;
                    foreach (string mid in list)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            str += ",";
                        }
                        str += mid;
                    }
                    if (!string.IsNullOrEmpty(str))
                    {
                        res += string.Format(
                            "\r\n  Visibility = \"{0}\"",
                            INIProtecter.Protect(str));
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the raw-text section that the Handler key in ToString refers to, or an empty
        /// string when there are no handlers; the text is protected, so its line breaks are stored
        /// as &lt;BR&gt; on a single line.
        /// </summary>
        public string HandlersSection
        {
            get
            {
                if (string.IsNullOrEmpty(m_handlers))
                {
                    return string.Empty;
                }
                return string.Format("\r\n[:Handler_{0}:]\r\n{1}", ID,
                                     INIProtecter.Protect(m_handlers));
            }
        }

        /// <summary>
        /// Shared by every CommonLocation; generated IDs start at "%1%".
        /// </summary>
        private static int s_idcounter = 1;
    }

    /// <summary>
    /// Static state read during drawing: the browser converts grid coordinates into form pixels,
    /// and ActiveLocation decides highlight colors, visibility tints and which links are drawn.
    /// </summary>
    public class EditLocation
    {
        private static MapBrowser s_browser = null;
        private static Location s_activeloc = null;

        public static MapBrowser MapBrowser
        {
            get { return s_browser; }
            set { s_browser = value; }
        }

        public static Location ActiveLocation
        {
            get { return s_activeloc; }
            set { s_activeloc = value; }
        }
    } 
}
