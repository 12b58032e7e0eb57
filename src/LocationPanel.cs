using System.Windows.Forms;

namespace Editor {

    /// <summary>
    /// Side panel that shows the fields of one room; Save writes the edited values back to it.
    /// </summary>
    public partial class LocationPanel: UserControl, IEditPanel {

        public LocationPanel() {
            InitializeComponent();
        }

        public void Init(object obj) {
            CommonLocation loc = obj as CommonLocation;
            if (loc == null) { return; }
            textBoxID.Text = loc.ID;
            textBoxName.Text = loc.Name;
            textBoxDescription.Text = loc.Description;
            textBoxFullDescription.Text = loc.FullDescription;
            textBoxPicture.Text = loc.Picture;
            textBoxAspect.Text = loc.Aspect;
            textBoxVisLocations.Text = loc.VisLocations;
            textBoxHandlers.Text = loc.Handlers;
        }

        public void Save(object obj) {
            CommonLocation loc = obj as CommonLocation;
            if (loc == null) { return; }
            loc.Name = textBoxName.Text;
            loc.Description = Lines(textBoxDescription);
            loc.FullDescription = Lines(textBoxFullDescription);
            loc.Picture = textBoxPicture.Text;
            loc.Aspect = Lines(textBoxAspect);
            loc.VisLocations = textBoxVisLocations.Text;
            loc.Handlers = Lines(textBoxHandlers);
        }

        /// <summary>
        /// A line break typed under Mono comes as "\n", while the map file keeps "\r\n".
        /// </summary>
        static string Lines(TextBox box) {
            return box.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
    }
}
