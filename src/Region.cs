/*
 * Wraps an optional Map; its text is the map's saved text, or an empty string when no map is set.
 */
namespace Editor
{
    public class Region
    {
        private Map m_map;

        public Map Map
        {
            get { return m_map; }
            set { m_map = value; }
        }

        public override string ToString()
        {
            if (m_map != null)
            {
                return m_map.ToString();
            }
            return string.Empty;
        }
    }
}
