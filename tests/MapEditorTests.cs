/*
 * Tests a MapEditor placed in a shown form by calling its map browser's protected mouse handlers
 * through reflection and by clicking toolstrip and context menu items found by their text. xUnit
 * makes a new instance for each test, so each test gets a fresh three-room map: A and B on level 0
 * with an empty cell between them, and C on level 1 at cell (1, 1). A handler on
 * MapContextMenuOpening records the menu and the cancel flag, so tests can pick items and see
 * whether the editor kept the menu closed. The static mode and selection are reset in the
 * constructor and Dispose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Editor;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// Drives a MapEditor in a form as a host has it: mouse events go to its map browser, and
    /// the items the editor puts in the context menu are clicked.
    /// </summary>
    public class MapEditorTests : IDisposable
    {
        readonly Form m_form = new Form();
        readonly MapEditor m_editor = new MapEditor();
        readonly MapBrowser m_browser;
        readonly CommonLocation m_a = new CommonLocation { Name = "A", X = 0, Y = 0, Z = 0 };
        readonly CommonLocation m_b = new CommonLocation { Name = "B", X = 2, Y = 0, Z = 0 };
        readonly CommonLocation m_c = new CommonLocation { Name = "C", X = 1, Y = 1, Z = 1 };
        ContextMenuStrip m_menu;
        bool m_cancel;

        public MapEditorTests()
        {
            m_editor.Dock = DockStyle.Fill;
            m_form.ClientSize = new Size(900, 600);
            m_form.Controls.Add(m_editor);
            m_form.Show();
            // The map is assigned only after the form has loaded, because the host's own comment
            // says the editor starts an empty map when it loads.
            Application.DoEvents();
            m_browser = (MapBrowser)m_editor.Controls.Find("mapBrowser1", true)[0];
            // Subscribed after loading, so it runs after any handler the editor added earlier and
            // sees the cancel value that handler left; the lambda only copies values.
            m_browser.MapContextMenuOpening += (int x, int y, int z, float px, float py, Location loc, ContextMenuStrip menu, ref bool cancel) => { m_menu = menu; m_cancel = cancel; };
            Map map = new Map();
            map.Locations.AddRange(new Location[] { m_a, m_b, m_c });
            m_editor.Map = map;
            // ActiveLocation is static, so a selection left by an earlier test is cleared.
            EditLocation.ActiveLocation = null;
        }

        public void Dispose()
        {
            // Mode is static; restoring Edit keeps the visibility test from affecting later tests.
            MapEditor.Mode = EditMode.Edit;
            m_form.Close();
        }

        void Mouse(string method, MouseButtons button, int x, int y)
        {
            // OnMouseDown and OnMouseMove are protected on Control, so reflection calls them;
            // Invoke dispatches virtually and runs the browser's overrides.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(m_browser, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        // Cells are 100 pixels wide at the start.
        void Click(int cellx, int celly)
        {
            // Clicks the middle of the cell, so Floor lands inside it: cell (2, 0) becomes pixel
            // (250, 50), which maps to 2.5 and 0.5.
            Mouse("OnMouseDown", MouseButtons.Left, cellx * 100 + 50, celly * 100 + 50);
        }

        ToolStripItem MenuItem(int cellx, int celly, string text)
        {
            Mouse("OnMouseDown", MouseButtons.Right, cellx * 100 + 50, celly * 100 + 50);
            // First throws if the editor added no item with that text, and that exception fails
            // the test.
            return m_menu.Items.Cast<ToolStripItem>().First(i => i.Text == text);
        }

        ToolStrip Strip()
        {
            return (ToolStrip)m_editor.Controls.Find("toolStrip1", true)[0];
        }

        void Tool(string text)
        {
            Strip().Items.Cast<ToolStripItem>().First(i => i.Text == text).PerformClick();
        }

        TextBox Field(string name)
        {
            return (TextBox)m_editor.Controls.Find(name, true)[0];
        }

        [Fact]
        public void ClickFindsTheCellUnderZoomPanAndLevel()
        {
            Tool("Z+");
            Tool("+");
            Tool(">");
            Tool("v");
            // Item 0 of the strip shows the current level, which confirms that Z+ ran before the
            // click.
            Assert.Equal("Z=1", Strip().Items[0].Text);
            // Cell (1, 1) now spans 60 to 180 pixels on both axes; unscaled or unmoved, it
            // would not hold (170, 100).
            Mouse("OnMouseDown", MouseButtons.Left, 170, 100);
            Assert.Same(m_c, EditLocation.ActiveLocation);

            // On level 0, cell (1, 1) has no room, so the same click clears the selection.
            Tool("Z0");
            Mouse("OnMouseDown", MouseButtons.Left, 170, 100);
            Assert.Null(EditLocation.ActiveLocation);
        }

        [Fact]
        public void ShowAllLinksDrawsExitsOfUnselectedRooms()
        {
            // The east exit crosses the empty cell (1, 0), whose pixel is sampled below.
            m_a.Directions["E"] = m_b;
            Func<Color> between = () =>
            {
                using (Bitmap bmp = new Bitmap(m_browser.Width, m_browser.Height))
                {
                    // DrawToBitmap runs the browser's paint code, so the pixel shows what OnPaint
                    // drew.
                    m_browser.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    // The empty cell between A and its east exit B.
                    return bmp.GetPixel(150, 50);
                }
            };
            // With no room selected, the exit is not drawn until L turns on showing all links.
            Assert.NotEqual(Color.BurlyWood.ToArgb(), between().ToArgb());
            Tool("L");
            try
            {
                Assert.Equal(Color.BurlyWood.ToArgb(), between().ToArgb());
            }
            finally
            {
                // L is pressed again even when the assertion fails, so the toggle is left as the
                // test found it.
                Tool("L");
            }
        }

        [Fact]
        public void HoverShowsNameAndIdOfTheRoomOnly()
        {
            // The tooltip field is private, so reflection reads the text that SetTooltip set.
            ToolTip tip = (ToolTip)typeof(MapBrowser).GetField("m_tooltip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_browser);
            Mouse("OnMouseMove", MouseButtons.None, 50, 50);
            Assert.Equal("A (" + m_a.ID + ")", tip.GetToolTip(m_browser));
            Mouse("OnMouseMove", MouseButtons.None, 150, 50);
            // Over the empty cell (1, 0) the text is empty; A's name does not linger.
            Assert.Equal(string.Empty, tip.GetToolTip(m_browser));
        }

        [Fact]
        public void LocationPanelWritesEditsBack()
        {
            Click(0, 0);
            Assert.Equal("A", Field("textBoxName").Text);
            Field("textBoxName").Text = "A2";
            // Selecting B first writes the panel back into A, so A's name changes only at this
            // click.
            Click(2, 0);
            Assert.Equal("A2", m_a.Name);
            Assert.Equal("B", Field("textBoxName").Text);

            // A line break typed under Mono comes as "\n".
            Field("textBoxDescription").Text = "x\ny";
            // Save runs the panel's Lines helper, which turns "x\ny" into "x\r\ny".
            m_editor.Save();
            Assert.Equal("x\r\ny", m_b.Description);
        }

        [Fact]
        public void CreateAndDeleteRooms()
        {
            Tool("Z-");
            // The new room takes the clicked cell (1, 0) and the current level, -1.
            MenuItem(1, 0, "Создать локацию").PerformClick();
            CommonLocation created = (CommonLocation)m_editor.Map.Locations.Last();
            Assert.Equal(new[] { 1, 0, -1 }, new[] { created.X, created.Y, created.Z });
            Assert.Equal("Новая локация", created.Name);

            Tool("Z0");
            m_a.Directions["E"] = m_b;
            // Deleting B also clears A's exit that pointed to it.
            MenuItem(2, 0, "Удалить локацию").PerformClick();
            Assert.DoesNotContain(m_b, m_editor.Map.Locations);
            Assert.Null(m_a.Directions["E"]);

            // A deleted selection leaves nothing to link from.
            Click(0, 0);
            MenuItem(0, 0, "Удалить локацию").PerformClick();
            Tool("Z+");
            MenuItem(1, 1, "Создать двойной переход между локациями").PerformClick();
            Assert.Null(m_c.Directions["D"]);
        }

        [Fact]
        public void CreateAndDeleteExits()
        {
            Click(0, 0);
            // The exit runs from the selected room A to the clicked room B under the chosen
            // direction, even though B lies east of A.
            MenuItem(2, 0, "Создать переход по S").PerformClick();
            Assert.Same(m_b, m_a.Directions["S"]);

            MenuItem(2, 0, "Удалить все переходы между локациями").PerformClick();
            Assert.Null(m_a.Directions["S"]);

            // B lies east of A, so the two-way link goes east and back west.
            MenuItem(2, 0, "Создать двойной переход между локациями").PerformClick();
            Assert.Same(m_b, m_a.Directions["E"]);
            Assert.Same(m_a, m_b.Directions["W"]);

            // A has no west exit, so the item is present but disabled; First would throw if the
            // item were missing.
            ToolStripItem west = MenuItem(0, 0, "Удалить переход по W");
            Assert.False(west.Enabled);
            // Removing A's east exit leaves B's west exit back to A in place.
            MenuItem(0, 0, "Удалить переход по E").PerformClick();
            Assert.Null(m_a.Directions["E"]);
            Assert.Same(m_a, m_b.Directions["W"]);

            // A level apart outweighs the offset on the grid.
            Tool("Z+");
            MenuItem(1, 1, "Создать двойной переход между локациями").PerformClick();
            Assert.Same(m_c, m_a.Directions["U"]);
            Assert.Same(m_a, m_c.Directions["D"]);
        }

        [Fact]
        public void VisibilityModeTogglesTheClickedRoomWithoutMenu()
        {
            MapEditor.Mode = EditMode.Visible;
            Click(0, 0);
            // Pixel (250, 50) is cell (2, 0), room B. The editor sets cancel, so the menu stays
            // closed and B's ID goes into A's list.
            Mouse("OnMouseDown", MouseButtons.Right, 250, 50);
            Assert.True(m_cancel);
            Assert.False(m_menu.Visible);
            Assert.Equal(m_b.ID, m_a.VisLocations);

            // A second right click on B takes its ID out again and leaves the list empty.
            Mouse("OnMouseDown", MouseButtons.Right, 250, 50);
            Assert.Equal(string.Empty, m_a.VisLocations);
        }
    }
}
