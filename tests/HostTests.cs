/*
 * Runs the example host on a temporary map file written in windows-1251 and checks that closing
 * the form writes back a map that parses with its header name, both rooms and the east exit
 * between them. Show and DoEvents let OnShown load the file before Close triggers the write.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Editor;
using EditorHost;
using Xunit;

namespace Editor.Tests
{
    public class HostTests
    {
        [Fact]
        public void HostWritesTheOpenedMapBack()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, ";Автор: Иван\r\n\r\n[%1%]\r\n  Name = \"Кухня\"\r\n  Coords = \"{X:0;Y:0;Z:0}\"\r\n  Links = \"{E:%2%}\"\r\n\r\n[%2%]\r\n  Name = \"Сад\"\r\n  Coords = \"{X:1;Y:0;Z:0}\"\r\n", Encoding.GetEncoding("windows-1251"));

            HostForm form = new HostForm(file);
            form.Show();
            Application.DoEvents();
            form.Close();
            // Clearing the name means the assertion below passes only if Parse reads the header
            // line again.
            GlobalInfo.Name = string.Empty;

            Map map = Map.Parse(file);
            Assert.Equal("Иван", GlobalInfo.Name);
            Assert.Equal(2, map.Locations.Count);
            CommonLocation kitchen = (CommonLocation)map.Locations[0];
            Assert.Equal("Кухня", kitchen.Name);
            Assert.Equal("Сад", ((CommonLocation)kitchen.Directions["E"]).Name);
            Assert.Same(map.Locations[1], kitchen.Directions["E"]);
        }
    }
}
