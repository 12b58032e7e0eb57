using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Editor;

namespace EditorHost
{
    /// <summary>
    /// Example host: opens the map file named on the command line in a MapEditor and writes the
    /// map back to it when the window closes.
    /// </summary>
    public class HostForm : Form
    {
        private readonly string m_file;
        private readonly MapEditor m_editor = new MapEditor();

        public HostForm(string file)
        {
            m_file = file;
            Text = Path.GetFileName(file);
            ClientSize = new System.Drawing.Size(900, 600);
            m_editor.Dock = DockStyle.Fill;
            Controls.Add(m_editor);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The editor starts an empty map when it loads, so the file's map is handed over
            // after that.
            m_editor.Map = Map.Parse(m_file);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            m_editor.Save();
            Editor.Region region = new Editor.Region();
            region.Map = m_editor.Map;
            File.WriteAllText(m_file, region.ToString(), Encoding.GetEncoding("windows-1251"));
            base.OnFormClosed(e);
        }

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: EditorHost <map file>");
                return;
            }
            Application.EnableVisualStyles();
            Application.Run(new HostForm(args[0]));
        }
    }
}
