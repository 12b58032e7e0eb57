/*
 * Checks the map file format in two ways: round trips through Map.ToString, windows-1251 text and
 * Map.Parse, and loading hand-written lines. Parallel runs are turned off for the whole assembly,
 * so tests that share GlobalInfo and the editor's static state run one at a time.
 */
using System.IO;
using System.Text;
using Editor;
using Xunit;

// The editor keeps its mode, selection and map header in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Editor.Tests
{
    public class MapFileTests
    {
        [Fact]
        public void SavedMapReadsBackUnchanged()
        {
            CommonLocation hall = new CommonLocation { ID = "%1%", Name = "Зал", Description = "Светло", FullDescription = "Высокий\r\nпотолок", Picture = "hall.png", Aspect = "BlindLoc:1", VisLocations = "%1%,%2%", Handlers = "on enter\r\n  say hi", X = 1, Y = -2 };
            CommonLocation cellar = new CommonLocation { ID = "%2%", Name = "Подвал", Handlers = "h", X = 1, Y = -2, Z = -1 };
            hall.Directions["D"] = cellar;
            cellar.Directions["U"] = hall;
            Map map = new Map();
            map.Locations.Add(hall);
            map.Locations.Add(cellar);
            GlobalInfo.Name = "Автор";
            GlobalInfo.Comment = "c1\r\nc2";

            string file = Path.GetTempFileName();
            // Two passes show that a parsed map writes out and reads back unchanged, not only the
            // map built in code.
            for (int i = 0; i < 2; ++i)
            {
                File.WriteAllText(file, map.ToString(), Encoding.GetEncoding("windows-1251"));
                map = Map.Parse(file);
            }

            Assert.Equal("Автор", GlobalInfo.Name);
            Assert.Equal("c1\r\nc2", GlobalInfo.Comment);
            Assert.Equal(2, map.Locations.Count);
            CommonLocation h = (CommonLocation)map.Locations[0];
            CommonLocation c = (CommonLocation)map.Locations[1];
            Assert.Equal(new[] { "%1%", "Зал", "Светло", "Высокий\r\nпотолок", "hall.png", "BlindLoc:1", "%1%,%2%", "on enter\r\n  say hi" },
                new[] { h.ID, h.Name, h.Description, h.FullDescription, h.Picture, h.Aspect, h.VisLocations, h.Handlers });
            // The coordinates include negative values and a level below zero; hall never set Z, so
            // it reads back as 0.
            Assert.Equal(new[] { 1, -2, 0, 1, -2, -1 }, new[] { h.X, h.Y, h.Z, c.X, c.Y, c.Z });
            Assert.Equal("h", c.Handlers);
            // Cellar never set VisLocations, yet after the round trip it holds its own ID.
            Assert.Equal("%2%", c.VisLocations);
            Assert.Same(c, h.Directions["D"]);
            Assert.Same(h, c.Directions["U"]);

            File.Delete(file);
            // Parsing a missing file gives an empty map instead of throwing.
            Assert.Empty(Map.Parse(file).Locations);
        }

        [Fact]
        public void HandWrittenLinesLoad()
        {
            string file = Path.GetTempFileName();
            // The whitespace-only line is skipped, and a key with nothing after "=" reads as an
            // empty string.
            File.WriteAllText(file, "[%1%]\r\n  Name = \"A\"\r\n \t \r\n  Picture =\r\n");
            CommonLocation a = (CommonLocation)Map.Parse(file).Locations[0];
            Assert.Equal(new[] { "A", "" }, new[] { a.Name, a.Picture });

            // A duplicate key fails the load but leaves the file free to be written.
            File.AppendAllText(file, "  Name = \"B\"\r\n");
            Assert.ThrowsAny<System.Exception>(() => Map.Parse(file));
            File.WriteAllText(file, "");
            File.Delete(file);
        }
    }
}
