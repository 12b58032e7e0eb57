using System;
using System.Drawing;
using System.Windows.Forms;

namespace Editor
{
    public delegate void MapMouseButtonEventHandler(int locx, int locy, int locz, float percx, float percy, Location loc);

    public delegate void MapContextMenuEventHandler(int locx, int locy, int locz, float percx, float percy, Location loc, ContextMenuStrip menu, ref bool cancel);

    /// <summary>
    /// Grid view of one level of the map: each room is drawn in its cell, and mouse clicks are
    /// reported as the cell under the pointer and the room found there.
    /// </summary>
    public class MapBrowser : UserControl
    {
        // Pixels per cell at zoom 1.0.
        private const float CellSize = 100.0f;

        private Map m_map;
        private int m_z = 0;
        private float m_zoom = 1.0f;
        // The cell coordinates shown at the top-left corner of the control.
        private float m_viewx = 0.0f;
        private float m_viewy = 0.0f;
        private readonly ContextMenuStrip m_menu = new ContextMenuStrip();
        private readonly ToolTip m_tooltip = new ToolTip();

        public event MapMouseButtonEventHandler MouseLeftButtonDown;
        public event MapContextMenuEventHandler MapContextMenuOpening;

        public MapBrowser()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            // The room under the pointer is named whether or not the host window is active.
            m_tooltip.ShowAlways = true;
        }

        public Map Map
        {
            get { return m_map; }
            set
            {
                m_map = value;
                Invalidate();
            }
        }

        public void SetZ(int z)
        {
            m_z = z;
            Invalidate();
        }

        public void Zoom(float factor)
        {
            m_zoom = factor;
            Invalidate();
        }

        public void MoveView(float dx, float dy)
        {
            m_viewx += dx;
            m_viewy += dy;
            Invalidate();
        }

        private float CellWidth
        {
            get { return CellSize * m_zoom; }
        }

        public float LocationXToFormX(int x)
        {
            return (x - m_viewx) * CellWidth;
        }

        public float LocationYToFormY(int y)
        {
            return (y - m_viewy) * CellWidth;
        }

        public float FormXToLocationX(int x)
        {
            return x / CellWidth + m_viewx;
        }

        public float FormYToLocationY(int y)
        {
            return y / CellWidth + m_viewy;
        }

        public void SetTooltip(string text)
        {
            // Setting the same text again would restart the tooltip's delay on every mouse move.
            if (m_tooltip.GetToolTip(this) != text)
            {
                m_tooltip.SetToolTip(this, text);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_map == null)
            {
                return;
            }
            float w = CellWidth;
            foreach (Location loc in m_map.Locations)
            {
                if (loc.Z == m_z)
                {
                    loc.Draw(e.Graphics, LocationXToFormX(loc.X), LocationYToFormY(loc.Y), w, w);
                }
            }
            // Links go over all the cells, so they are drawn in a second pass.
            foreach (Location loc in m_map.Locations)
            {
                if (loc.Z == m_z)
                {
                    loc.DrawLinks(e.Graphics, LocationXToFormX(loc.X), LocationYToFormY(loc.Y), w, w);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            float x = FormXToLocationX(e.X);
            float y = FormYToLocationY(e.Y);
            int locx = (int)Math.Floor(x);
            int locy = (int)Math.Floor(y);
            Location loc = null;
            if (m_map != null)
            {
                foreach (Location l in m_map.Locations)
                {
                    if (l.Z == m_z && l.X == locx && l.Y == locy)
                    {
                        loc = l;
                        break;
                    }
                }
            }
            if (e.Button == MouseButtons.Left && MouseLeftButtonDown != null)
            {
                MouseLeftButtonDown(locx, locy, m_z, x - locx, y - locy, loc);
            }
            if (e.Button == MouseButtons.Right)
            {
                bool cancel = false;
                if (MapContextMenuOpening != null)
                {
                    MapContextMenuOpening(locx, locy, m_z, x - locx, y - locy, loc, m_menu, ref cancel);
                }
                if (!cancel)
                {
                    m_menu.Show(this, e.Location);
                }
            }
        }
    }
}
