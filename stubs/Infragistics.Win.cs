// Stand-in for the commercial Infragistics WinForms controls: only the members that src/ calls.
using System.Drawing;

namespace Infragistics.Win
{
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Image Image { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabCloseButtonLocation { None, Tab }

    public enum TabCloseButtonVisibility { Never, Always }
}

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTreeNode
    {
        public string Text { get; set; }
        public object Tag { get; set; }
    }
}
