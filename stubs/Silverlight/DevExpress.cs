// Stand-in for DevExpress's layout control for Silverlight: a tile panel whose tiles show a Header and
// run their Command with its CommandParameter when clicked. Nothing is rendered.
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    public class TileLayoutControl : Panel
    {
    }

    public class Tile : Button
    {
        public object Header
        {
            get { return Get("Header"); }
            set { Set("Header", value); }
        }

        internal override string HostText
        {
            get { return Header?.ToString(); }
        }
    }
}
