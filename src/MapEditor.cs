/*
 * Hosts the map view and a side edit panel, turning map clicks into edits of a Map's locations.
 * Mouse handlers record the clicked cell and location in m_curx/m_cury/m_curz/m_curloc, and the
 * context-menu item handlers later act on those fields, so the click that opened a menu always
 * decides its target. The selected location lives in the static EditLocation.ActiveLocation, and
 * the edit mode and link display in statics shared by every instance. ShowPanel moves between
 * named panels, saving the panel being hidden to m_prevObj before starting the new one on the
 * active location.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Editor {

    public partial class MapEditor: UserControl {

        /// <summary>
        /// Cell and location under the last left click or context-menu click. The menu item
        /// handlers read these, so they must stay unchanged until the chosen item runs.
        /// </summary>
        int m_curx;
        int m_cury;
        int m_curz;
        Location m_curloc;
        Map m_map;

        public MapEditor() {
            InitializeComponent();
            // Wired here rather than in the designer code; EditLocation is also pointed at this
            // browser so other code can reach the same view.
            mapBrowser1.MapContextMenuOpening += mapBrowser1_MapContextMenuOpening;
            mapBrowser1.MouseLeftButtonDown += mapBrowser1_MouseLeftButtonDown;
            EditLocation.MapBrowser = mapBrowser1;
            mapBrowser1.MouseMove += mapBrowser1_MouseMove;
            //радиокнопки залипли
            radioButtonEdit.Checked = false;
            // The designer already checks radioButtonEdit, so setting true alone raises no
            // CheckedChanged. Clearing it first makes the second assignment fire the handler,
            // which resets the static mode to Edit.
            radioButtonEdit.Checked = true;
        }
        void mapBrowser1_MouseMove(object sender, MouseEventArgs e) {
            // Subtracting half a cell before rounding lands on the cell the pointer is inside,
            // e.g. 3.7 becomes 3.2 and rounds to 3. At an exact boundary Math.Round goes to the
            // even number, so 3.0 gives 2 and 4.0 gives 4.
            float locx = mapBrowser1.FormXToLocationX(e.X) - 0.5f;
            float locy = mapBrowser1.FormYToLocationY(e.Y) - 0.5f;
            int x = (int)Math.Round(locx);
            int y = (int)Math.Round(locy);
            // Uses the level shown on the toolbar, not a Z from the mouse, so only locations on
            // the visible level get a tooltip.
            int z = m_z;
            Location loc = null;
            if (m_map != null && m_map.Locations != null) {
                // Linear scan of every location on each mouse move; the first match wins if two
                // share a cell.
                foreach (Location l in m_map.Locations) {
                    if (l.Z == z && l.X == x && l.Y == y) {
                        loc = l;
                        break;
                    }
                }
            }
            // Stays empty, clearing the tooltip, when the cell is empty or holds a location that
            // is not a CommonLocation.
            string tooltip = string.Empty;
            if (loc is CommonLocation) {
                tooltip = string.Format("{0} ({1})",
                    (loc as CommonLocation).Name,
                    (loc as CommonLocation).ID
                    );
            }
            mapBrowser1.SetTooltip(tooltip);
        }

        void mapBrowser1_MouseLeftButtonDown(int locx, int locy, int locz, float percx, float percy, Location loc) {
            m_curx = locx;
            m_cury = locy;
            m_curz = locz;
            m_curloc = loc;
            // The selection is set before ShowPanel, but ShowPanel saves the old panel into
            // m_prevObj, so the previous location's edits still reach the previous object.
            EditLocation.ActiveLocation = loc;
            if (s_mode == EditMode.Edit) {
                // True only for a non-null location, so clicking an empty cell hides every panel.
                if (loc is Location) {
                    ShowPanel("Location");
                } else {
                    ShowPanel("none");
                }
            }
            mapBrowser1.Refresh();
        }

        void mapBrowser1_MapContextMenuOpening(int locx, int locy, int locz, float percx, float percy, Location loc, ContextMenuStrip menu, ref bool cancel) {
            m_curx = locx;
            m_cury = locy;
            m_curz = locz;
            m_curloc = loc;
            CommonLocation src=EditLocation.ActiveLocation as CommonLocation;
            // In visibility mode a right click toggles the clicked location's ID in the active
            // location's comma-separated VisLocations instead of opening a menu. Example: "L1,L3"
            // and a click on L3 gives "L1"; a click on L2 gives "L1,L3,L2". Empty entries are
            // dropped, so ",L1,," becomes "L1".
            if (s_mode == EditMode.Visible) {
                //изменение видимости
                if (src == null || loc == null ) { cancel = true; return; }
                //разбираем строку видимости
                string[] ss = src.VisLocations.Split(',');
                bool listed = false;
                List<string> names=new List<string>();
                foreach (string s in ss) {
                    if (!string.IsNullOrEmpty(s)) {
                        names.Add(s);
                        if ((loc as CommonLocation).ID == s) {listed = true; }
                    }
                }
                if (listed) {
                    // List.Remove drops only the first matching entry, so an ID listed twice stays
                    // once.
                    names.Remove((loc as CommonLocation).ID);
                } else {
                    names.Add((loc as CommonLocation).ID);
                }
                //обратно в строку
                string visibility = string.Empty;
                foreach (string s in names) {
                    if (!string.IsNullOrEmpty(visibility)) { visibility += ","; }
                    visibility += s;
                }
                src.VisLocations = visibility;
                // Suppresses the menu; the toggle itself is the whole action.
                cancel = true;
                mapBrowser1.Refresh();
                return;
            }
            //контекстное меню со всеми возможностями
            menu.Items.Clear();
            // The menu is rebuilt on every opening: an empty cell offers only creation, an
            // occupied one offers deletion plus exit commands.
            if (loc == null) {
                ToolStripItem item = new ToolStripMenuItem();
                item.Text = "Создать локацию";
                item.Click += new EventHandler(item_NewLocationClick);
                menu.Items.Add(item);
            } else {
                ToolStripItem item = new ToolStripMenuItem();
                item.Text = "Удалить локацию";
                item.Click += new EventHandler(item_DeleteLocationClick);
                menu.Items.Add(item);

                // Right-clicking a different location offers exits from the active location to
                // this one; right-clicking the active location itself offers removing its own
                // exits. Each item's Tag holds the direction key the click handler uses.
                if (EditLocation.ActiveLocation != m_curloc) {
                    item = new ToolStripSeparator();
                    menu.Items.Add(item);

                    item = new ToolStripMenuItem("Создать переход по E");
                    item.Click += new EventHandler(item_CreatePath);
                    item.Tag = "E";
                    // Disabled when nothing is selected, since every exit starts at the active
                    // location.
                    item.Enabled = (EditLocation.ActiveLocation != null);
                    menu.Items.Add(item);

                    item = new ToolStripMenuItem("Создать переход по W");
                    item.Click += new EventHandler(item_CreatePath);
                    item.Tag = "W";
                    item.Enabled = (EditLocation.ActiveLocation != null);
                    menu.Items.Add(item);

                    item = new ToolStripMenuItem("Создать переход по N");
                    item.Click += new EventHandler(item_CreatePath);
                    item.Tag = "N";
                    item.Enabled = (EditLocation.ActiveLocation != null);
                    menu.Items.Add(item);

                    item = new ToolStripMenuItem("Создать переход по S");
                    item.Click += new EventHandler(item_CreatePath);
                    item.Tag = "S";
                    item.Enabled = (EditLocation.ActiveLocation != null);
                    menu.Items.Add(item);

                    item = new ToolStripMenuItem("Создать переход по U");
                    item.Click += new EventHandler(item_CreatePath);
                    item.Tag = "U";
                    item.Enabled = (EditLocation.ActiveLocation != null);
                    menu.Items.Add(item);

                    item = new ToolStripMenuItem("Создать переход по D");
                    item.Click += new EventHandler(item_CreatePath);
                    item.Tag = "D";
                    item.Enabled = (EditLocation.ActiveLocation != null);
                    menu.Items.Add(item);

                    item = new ToolStripMenuItem("Создать двойной переход между локациями");
                    item.Click += new EventHandler(item_CreatePath);
                    item.Tag = "DOUBLE";
                    item.Enabled = (EditLocation.ActiveLocation != null);
                    menu.Items.Add(item);

                    item = new ToolStripMenuItem("Удалить все переходы между локациями");
                    item.Click += new EventHandler(item_DeletePath);
                    item.Tag = "DOUBLE";
                    item.Enabled = (EditLocation.ActiveLocation != null);
                    menu.Items.Add(item);
                } else {
                    item = new ToolStripSeparator();
                    menu.Items.Add(item);
                    item = new ToolStripMenuItem("Удалить переход по E");
                    item.Click += new EventHandler(item_DeletePath);
                    item.Tag = "E";
                    // Each delete item is enabled only when that exit is set.
                    item.Enabled = (((CommonLocation)m_curloc).Directions["E"] != null);
                    menu.Items.Add(item);
                    item = new ToolStripMenuItem("Удалить переход по W");
                    item.Click += new EventHandler(item_DeletePath);
                    item.Tag = "W";
                    item.Enabled = (((CommonLocation)m_curloc).Directions["W"] != null);
                    menu.Items.Add(item);
                    item = new ToolStripMenuItem("Удалить переход по N");
                    item.Click += new EventHandler(item_DeletePath);
                    item.Tag = "N";
                    item.Enabled = (((CommonLocation)m_curloc).Directions["N"] != null);
                    menu.Items.Add(item);
                    item = new ToolStripMenuItem("Удалить переход по S");
                    item.Click += new EventHandler(item_DeletePath);
                    item.Tag = "S";
                    item.Enabled = (((CommonLocation)m_curloc).Directions["S"] != null);
                    menu.Items.Add(item);
                    item = new ToolStripMenuItem("Удалить переход по U");
                    item.Click += new EventHandler(item_DeletePath);
                    item.Tag = "U";
                    item.Enabled = (((CommonLocation)m_curloc).Directions["U"] != null);
                    menu.Items.Add(item);
                    item = new ToolStripMenuItem("Удалить переход по D");
                    item.Click += new EventHandler(item_DeletePath);
                    item.Tag = "D";
                    item.Enabled = (((CommonLocation)m_curloc).Directions["D"] != null);
                    menu.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Single directions make a one-way exit from the active location to m_curloc, overwriting
        /// any earlier target in that direction; "DOUBLE" links both ways.
        /// </summary>
        void item_CreatePath(object sender, EventArgs e) {
            ToolStripItem item = sender as ToolStripItem;
            string direction = item.Tag.ToString();
            if (direction == "DOUBLE") {
                CreateDoubleLink(EditLocation.ActiveLocation, m_curloc);
                mapBrowser1.Refresh();
                return;
            }
            ((CommonLocation)EditLocation.ActiveLocation).Directions[direction] = m_curloc;
            mapBrowser1.Refresh();
        }

        /// <summary>
        /// Clears one exit of the active location, or with "DOUBLE" every exit between the two
        /// locations in both directions.
        /// </summary>
        void item_DeletePath(object sender, EventArgs e) {
            ToolStripItem item = sender as ToolStripItem;
            string direction = item.Tag.ToString();
            if (direction == "DOUBLE") {
                DeleteDoubleLink(EditLocation.ActiveLocation, m_curloc);
                mapBrowser1.Refresh();
                return;
            }
            ((CommonLocation)EditLocation.ActiveLocation).Directions[direction] = null;
            mapBrowser1.Refresh();
        }


        /// <summary>
        /// Checks all six directions on both sides and clears only the exits that point at the
        /// other location, leaving exits to third locations untouched.
        /// </summary>
        void DeleteDoubleLink(Location src, Location dst)
        {
            string[] directions = new string[]
               {
                    "W",
                    "E",
                    "S",
                    "N",
                    "U",
                    "D",
               };
            foreach (string a in directions)
            {
                if (((CommonLocation)src).Directions[a] == dst) ((CommonLocation)src).Directions[a] = null;
                if (((CommonLocation)dst).Directions[a] == src) ((CommonLocation)dst).Directions[a] = null;
            }
        }

        /// <summary>
        /// Picks the direction from the coordinate offset, checking Z first, then Y, then X. The
        /// finally block does the assignment after whichever return runs. Example: src (0,0,0) and
        /// dst (2,-1,0) give z=0 and y=-1, so src.N = dst and dst.S = src. Equal X also falls to
        /// W/E.
        /// </summary>
        void CreateDoubleLink(Location src, Location dst)
        {
            int x = dst.X - src.X;
            int y = dst.Y - src.Y;
            int z = dst.Z - src.Z;
            string d = "E";
            string back = "W";
            try
            {
                if (z > 0 || z < 0) { if (z > 0) { d = "U"; back = "D"; } else { d = "D"; back = "U"; } return; }
                // A positive Y offset maps to S, so Y grows southward on this map.
                if (y > 0 || y < 0) { if (y > 0) { d = "S"; back = "N"; } else { d = "N"; back = "S"; } return; }
                if (x > 0) { d = "E"; back = "W"; } else { d = "W"; back = "E"; }
                return;
            }
            finally
            {
                ((CommonLocation)src).Directions[d] = dst;
                ((CommonLocation)dst).Directions[back] = src;
            }
        }

        void item_DeleteLocationClick(object sender, EventArgs e) {
            // The location leaves the list first, so the loop below only clears exits held by the
            // remaining locations.
            m_map.Locations.Remove(m_curloc);
            //удалить ссылки на эту локацию из всех других локаций
            string[] directions = new string[]
                {
                    "W",
                    "E",
                    "S",
                    "N",
                    "U",
                    "D",
                };
            // A deleted selection is dropped, with its panel, so no exit can be linked from it.
            if (EditLocation.ActiveLocation == m_curloc) { EditLocation.ActiveLocation = null; ShowPanel("none"); }
            // The loop casts each element to CommonLocation; every exit that still points at the
            // deleted location is set to null.
            foreach (CommonLocation loc in m_map.Locations) {
                foreach (string s in directions) {
                    if (loc.Directions[s] == m_curloc) {
                        loc.Directions[s] = null;
                    }
                }
            }

            mapBrowser1.Refresh();
        }
        /// <summary>
        /// Creates a location at the right-clicked cell with default texts; this item is only
        /// offered for an empty cell.
        /// </summary>
        void item_NewLocationClick(object sender, EventArgs e) {
            CommonLocation loc = new CommonLocation();
            loc.X = m_curx;
            loc.Y = m_cury;
            loc.Z = m_curz;
            loc.Name = "Новая локация";
            loc.Description = "Совершенно пустое место.";
            loc.FullDescription = "Место настолько пустое, что здесь нет вообще ничего.";
            m_map.Locations.Add(loc);
            mapBrowser1.Refresh();
        }


        public Map Map {
            get {
                return m_map;
            }
            // Switching maps rebinds the browser, forces Edit mode through the same radio toggle
            // as the constructor, and closes the panel, saving pending edits to the object being
            // edited.
            set {
                m_map = value;
                mapBrowser1.Map = m_map;
                mapBrowser1.Refresh();
                //радиокнопки залипли
                radioButtonEdit.Checked = false;
                radioButtonEdit.Checked = true;
                ShowPanel("none");
                // Each existing ID is passed to CommonLocation.UpdateIDCounter after loading.
                foreach (CommonLocation com in m_map.Locations) {
                    CommonLocation.UpdateIDCounter(com.ID);
                }
                labelZ.Text = "Z=" + m_z.ToString();
            }
        }

        /// <summary>
        /// Closing the panels is what writes pending panel edits back to the edited object.
        /// </summary>
        public void Save() {
            ShowPanel("none");
        }

        /// <summary>
        /// Starts with an empty map and registers the only named panel; any other name given to
        /// ShowPanel hides everything.
        /// </summary>
        private void MapEditor_Load(object sender, EventArgs e) {
            m_map = new Map();
            mapBrowser1.Map = m_map;
            m_panels.Add("Location", new LocationPanel());
            labelZ.Text = "Z=" + m_z.ToString();
        }

        /// <summary>
        /// On first use each panel is docked into the right-hand pane hidden. For each panel the
        /// visible one is saved before it is hidden, and the newly shown one is started, so a
        /// switch always saves the old object before loading the new.
        /// </summary>
        private void ShowPanel(string name) {
            foreach (KeyValuePair<string, Control> kvp in m_panels) {
                if (kvp.Value.Parent == null) {
                    kvp.Value.Dock = DockStyle.Fill;
                    kvp.Value.Visible = false;
                    kvp.Value.Parent = splitContainer2.Panel2;
                    splitContainer2.Panel2.Controls.Add(kvp.Value);
                }
                if (kvp.Value.Visible) { Save(kvp.Value); }
                kvp.Value.Visible = (kvp.Key == name);
                if (kvp.Value.Visible) { Init(kvp.Value); }
            }
        }

        /// <summary>
        /// The object the location panel was started with; saving goes here, not to the current
        /// selection, which may already have changed.
        /// </summary>
        object m_prevObj;

        void Init(Control control) {
            IEditPanel ie = control as IEditPanel;
            if (ie is LocationPanel) {
                m_prevObj = EditLocation.ActiveLocation;
                ie.Init(EditLocation.ActiveLocation);
            }
        }

        void Save(Control control) {
            IEditPanel ie = control as IEditPanel;
            // Skipped when the panel was started with no location (null).
            if (ie is LocationPanel && m_prevObj is Location) {
                ie.Save(m_prevObj);
            }
        }

        /// <summary>
        /// Static, so the mode and link flag are shared by every MapEditor instance.
        /// </summary>
        public static EditMode Mode { get { return s_mode; } set { s_mode = value; } }
        static EditMode s_mode = EditMode.Edit;
        public static bool ShowLinks { get { return s_showLinks; } set { s_showLinks = value; } }
        static bool s_showLinks = false;

        void radioButtonEdit_CheckedChanged(object sender, EventArgs e) {
            RadioButton rb = sender as RadioButton;
            if (rb == null) { return; }
            // Unchecking a radio button also raises this event; only the newly checked one is
            // handled.
            if (!rb.Checked) { return; }
            s_mode = EditMode.None;
            if (rb == radioButtonEdit) { s_mode = EditMode.Edit; }
            // Visibility mode closes the edit panel, saving its pending edits first.
            if (rb == radioButtonVis) { s_mode = EditMode.Visible; ShowPanel("none"); }
            mapBrowser1.Refresh();
        }

        void splitContainer1_Resize(object sender, EventArgs e) {
            // Keeps the top pane at its minimum height, 30 pixels, whenever the control resizes.
            splitContainer1.SplitterDistance = splitContainer1.Panel1MinSize;
        }

        /// <summary>
        /// Zoom factor changed multiplicatively by 1.2: two "+" clicks give 1.44, and "+" then "-"
        /// returns to about 1.0.
        /// </summary>
        float m_zoom = 1.0f;
        /// <summary>
        /// Shown map level, with no upper or lower bound; it also selects which locations get
        /// tooltips.
        /// </summary>
        int m_z;
        /// <summary>
        /// Edit panels keyed by the names passed to ShowPanel.
        /// </summary>
        readonly Dictionary<string, Control> m_panels = new Dictionary<string, Control>();
        public Panel CommandPanel { get { return panel1; } }

        private void toolStripButtonZPlus_Click(object sender, EventArgs e) {
            m_z += 1;
            labelZ.Text = "Z=" + m_z.ToString();
            mapBrowser1.SetZ(m_z);
        }

        private void toolStripButtonZMinus_Click(object sender, EventArgs e) {
            m_z -= 1;
            labelZ.Text = "Z=" + m_z.ToString();
            mapBrowser1.SetZ(m_z);
        }

        private void toolStripButtonZ0_Click(object sender, EventArgs e) {
            m_z = 0;
            labelZ.Text = "Z=" + m_z.ToString();
            mapBrowser1.SetZ(m_z);
        }

        private void toolStripButtonZoomPlus_Click(object sender, EventArgs e) {
            m_zoom *= 1.2f;
            mapBrowser1.Zoom(m_zoom);
        }

        private void toolStripButtonZoomMinus_Click(object sender, EventArgs e) {
            m_zoom /= 1.2f;
            mapBrowser1.Zoom(m_zoom);
        }

        private void toolStripButtonViewLeft_Click(object sender, EventArgs e) {
            // Each arrow shifts the view by half a unit along one axis.
            mapBrowser1.MoveView(-0.5f, 0.0f);
        }

        private void toolStripButtonViewTop_Click(object sender, EventArgs e) {
            mapBrowser1.MoveView(0.0f, -0.5f);
        }

        private void toolStripButtonViewBottom_Click(object sender, EventArgs e) {
            mapBrowser1.MoveView(0.0f, 0.5f);
        }

        private void toolStripButtonViewRight_Click(object sender, EventArgs e) {
            mapBrowser1.MoveView(0.5f, 0.0f);
        }

        private void toolStripButton1_Click(object sender, EventArgs e) {
            ToolStripButton button = sender as ToolStripButton;
            // The button toggles on click, so Checked already holds the new state when this runs.
            MapEditor.ShowLinks = button.Checked;
            mapBrowser1.Refresh();
        }
    }
}
