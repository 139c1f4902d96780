// Stand-in for the commercial Infragistics WinForms tab control: only the members that src/ calls.
// A strip of tab headers above the page of the selected tab.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum ViewStyle { Office2003 }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public delegate void TabClosedEventHandler(object sender, TabClosedEventArgs e);

    /// <summary>
    /// Carries no data in this stub, whereas the Infragistics class gives the newly selected tab
    /// and the previously selected one.
    /// </summary>
    public class SelectedTabChangedEventArgs : EventArgs { }

    public class TabClosedEventArgs : EventArgs
    {
        public TabClosedEventArgs(UltraTab _tab) {
            Tab = _tab;
        }

        public UltraTab Tab { get; }
    }

    public class UltraTabPageControl : Panel { }

    public class UltraTabSharedControlsPage : Panel { }

    public class UltraTab
    {
        private readonly UltraTabControl owner;
        private Appearance appearance;
        internal bool closed;

        internal UltraTab(UltraTabControl _owner, string _key, string _text) {
            owner = _owner;
            Key = _key;
            Text = _text;
            TabPage = new UltraTabPageControl { Dock = DockStyle.Fill, Visible = false };
        }

        public string Key { get; }
        public string Text { get; }
        public object Tag { get; set; }
        public UltraTabPageControl TabPage { get; }
        public Appearance Appearance => appearance ?? (appearance = new Appearance());

        public bool Selected {
            get { return owner.SelectedTab == this; }
            set { if (value) owner.SelectTab(this); }
        }

        // Hides the tab, which stays in Tabs until it is removed, and raises TabClosed.
        public void Close() {
            owner.CloseTab(this);
        }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly UltraTabControl owner;
        internal readonly List<UltraTab> list = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl _owner) {
            owner = _owner;
        }

        public UltraTab Add(string _key, string _text) {
            if (list.Any(t => t.Key == _key)) {
                throw new ArgumentException("Key in use: " + _key);
            }
            UltraTab tab = new UltraTab(owner, _key, _text);
            list.Add(tab);
            owner.Controls.Add(tab.TabPage);
            owner.Invalidate();
            return tab;
        }

        public bool Contains(UltraTab _tab) {
            return list.Contains(_tab);
        }

        public void Remove(UltraTab _tab) {
            owner.LeaveTab(_tab);
            if (list.Remove(_tab)) {
                owner.Controls.Remove(_tab.TabPage);
                owner.Invalidate();
            }
        }

        public IEnumerator<UltraTab> GetEnumerator() {
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }

    public class UltraTabControl : Control, ISupportInitialize
    {
        private const int StripHeight = 21;

        public UltraTabControl() {
            Tabs = new UltraTabsCollection(this);
        }

        // The pages fill the control below the strip of headers.
        public override Rectangle DisplayRectangle =>
            new Rectangle(0, StripHeight, Width, Math.Max(0, Height - StripHeight));

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event TabClosedEventHandler TabClosed;

        public UltraTabsCollection Tabs { get; }
        public UltraTab SelectedTab { get; private set; }
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
        public TabCloseButtonVisibility TabCloseButtonVisibility { get; set; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        /// <summary>
        /// Stored but never read by OnPaint, so every style draws the same plain headers, unlike
        /// the real control, which renders its tabs in this style.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }
        /// <summary>
        /// Stored only: this stub has no drag handling, so tabs cannot be reordered, while in the
        /// real control true lets the user drag tabs to new places.
        /// </summary>
        public bool AllowTabMoving { get; set; }
        public Appearance Appearance { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        internal void SelectTab(UltraTab _tab) {
            if (_tab == SelectedTab) {
                return;
            }
            if (SelectedTab != null) {
                SelectedTab.TabPage.Visible = false;
            }
            SelectedTab = _tab;
            if (_tab != null) {
                _tab.TabPage.Visible = true;
                _tab.TabPage.BringToFront();
            }
            Invalidate();
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs());
        }

        // When the selected tab goes, its neighbour, or none, is selected.
        internal void LeaveTab(UltraTab _tab) {
            if (_tab != SelectedTab) {
                return;
            }
            List<UltraTab> rest = Tabs.list.Where(t => t != _tab && !t.closed).ToList();
            int index = Math.Min(Tabs.list.IndexOf(_tab), rest.Count - 1);
            SelectTab(index < 0 ? null : rest[index]);
        }

        internal void CloseTab(UltraTab _tab) {
            LeaveTab(_tab);
            _tab.closed = true;
            Invalidate();
            TabClosed?.Invoke(this, new TabClosedEventArgs(_tab));
        }

        private bool CloseButtons => CloseButtonLocation == TabCloseButtonLocation.Tab
            && TabCloseButtonVisibility == TabCloseButtonVisibility.Always;

        // The header of each open tab, left to right.
        private IEnumerable<(UltraTab tab, Rectangle rect)> Headers() {
            int x = 0;
            foreach (UltraTab tab in Tabs.list.Where(t => !t.closed)) {
                int width = TextRenderer.MeasureText(tab.Text, Font).Width + (CloseButtons ? 40 : 24);
                yield return (tab, new Rectangle(x, 0, width, StripHeight));
                x += width;
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle strip = new Rectangle(0, 0, Width, StripHeight);
            if (Appearance != null && Width > 0) {
                using (Brush brush = new LinearGradientBrush(strip, Appearance.BackColor, Appearance.BackColor2, 90f)) {
                    g.FillRectangle(brush, strip);
                }
            }
            foreach (var header in Headers()) {
                Rectangle r = header.rect;
                g.FillRectangle(header.tab == SelectedTab ? SystemBrushes.Window : SystemBrushes.Control, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                if (header.tab.Appearance.Image != null) {
                    g.DrawImage(header.tab.Appearance.Image, r.X + 3, r.Y + 2, 16, 16);
                }
                TextRenderer.DrawText(g, header.tab.Text, Font, new Point(r.X + 21, r.Y + 4), ForeColor);
                if (CloseButtons) {
                    TextRenderer.DrawText(g, "x", Font, new Point(r.Right - 15, r.Y + 3), ForeColor);
                }
            }
        }

        // A click on a header selects its tab; a click on its close button closes it.
        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);
            var hit = Headers().FirstOrDefault(h => h.rect.Contains(e.Location));
            if (hit.tab == null) {
                return;
            }
            if (CloseButtons && e.X >= hit.rect.Right - 18) {
                hit.tab.Close();
            }
            else {
                hit.tab.Selected = true;
            }
        }
    }
}
