/*
 * Drives PdmTabFormEx through opening, selecting, removing and closing tabs, using tree nodes
 * whose Tag holds a BritezaGraphNode. Each tab reported through EventTabChanged is recorded, so
 * tests can check which selections raised it. Error boxes shown during a call are counted and
 * closed by a timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Briteza.Base.Object;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Briteza.Pdm.FormsEx.Tests
{
    public class PdmTabFormExTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with an empty control
        /// and an empty record.
        /// </summary>
        private readonly PdmTabFormEx control = new PdmTabFormEx();
        private readonly List<UltraTab> changes = new List<UltraTab>();
        /// <summary>
        /// After a GenerateTab call these hold its out values, which the error test checks are
        /// null.
        /// </summary>
        private UltraTab tab;
        private Panel panel;

        public PdmTabFormExTests() {
            control.EventTabChanged += changes.Add;
        }

        /// <summary>
        /// Key "P-1" gives the text "Part P-1", which the tab must show, and the tab key "tab_P-1".
        /// </summary>
        private static UltraTreeNode Node(string _key) {
            return new UltraTreeNode { Text = "Part " + _key, Tag = new BritezaGraphNode(new BritezaObject(_key)) };
        }

        /// <summary>
        /// The form is not top-level, since WinForms will not place a top-level form inside another
        /// control.
        /// </summary>
        private UltraTab Open(string _key, PdmTabFormEx _control = null) {
            (_control ?? control).GenerateTab(Node(_key), new Form { TopLevel = false }, out tab, out panel);
            return tab;
        }

        // Runs the action, closing each error message box that it shows; returns how many it showed.
        private static int MessagesDuring(Action _action) {
            int shown = 0;
            // Every 100 ms while the action runs, each tick closes and counts the open forms
            // titled Error, the caption BritezaFormMessage uses.
            using (Timer timer = new Timer { Interval = 100, Enabled = true }) {
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Text == "Error").ToList()
                    .ForEach(f => { shown++; f.Close(); });
                _action();
            }
            return shown;
        }

        [Fact]
        public void GenerateTabOpensTheFormInANewSelectedTab() {
            Form form = new Form { TopLevel = false };
            control.GenerateTab(Node("P-1"), form, out tab, out panel);
            // Checks seven values at once: key prefixed "tab_", node text, form as the tab's Tag,
            // tab as the panel's Tag, borderless panel inside the tab page, and form inside the
            // panel.
            Assert.Equal(new object[] { "tab_P-1", "Part P-1", form, tab, BorderStyle.None, tab.TabPage, panel },
                new object[] { tab.Key, tab.Text, tab.Tag, panel.Tag, panel.BorderStyle, panel.Parent, form.Parent });
            Assert.NotNull(tab.Appearance.Image);
            Assert.True(tab.Selected);
            // Tabs are listed in the order they were opened.
            Assert.Equal(new[] { tab, Open("P-2") }, control.GetAllTabs());
        }

        [Fact]
        public void GenerateTabMistakesShowTheErrorAndGiveNoTab() {
            // A null node is ignored without a message, while a node without a graph node shows
            // one and adds no tab.
            Assert.Equal(0, MessagesDuring(() => control.GenerateTab(null, new Form { TopLevel = false }, out tab, out panel)));
            UltraTreeNode noGraphNode = new UltraTreeNode { Text = "Part", Tag = "P-1" };
            Assert.Equal(1, MessagesDuring(() => control.GenerateTab(noGraphNode, new Form { TopLevel = false }, out tab, out panel)));
            Assert.Empty(control.GetAllTabs());
            // A null form shows an error, yet the tab is still added and both out values come back
            // null.
            Assert.Equal(1, MessagesDuring(() => control.GenerateTab(Node("P-1"), null, out tab, out panel)));
            Assert.Equal("tab_P-1", control.GetAllTabs().Single().Key);
            Assert.Null(tab);
            Assert.Null(panel);
        }

        [Fact]
        public void SetTabActiveSelectsOnlyTabsOfThisControl() {
            UltraTab first = Open("P-1");
            Open("P-2");
            PdmTabFormEx other = new PdmTabFormEx();
            UltraTab foreign = Open("P-3", other);
            Open("P-4", other);
            // Opening selects each new tab, so first is unselected here; only SetTabActive events
            // count after clearing.
            changes.Clear();
            control.SetTabActive(first);
            control.SetTabActive(null);
            control.SetTabActive(foreign);
            Assert.False(foreign.Selected);
            Assert.True(first.Selected);
            // Only the call with first raised the event; null and the other control's tab change
            // nothing.
            Assert.Equal(new[] { first }, changes);
        }

        [Fact]
        public void RemoveTabRemovesTheListedTabs() {
            UltraTab first = Open("P-1"), second = Open("P-2"), third = Open("P-3");
            Assert.Equal(0, MessagesDuring(() => {
                control.RemoveTab(null);
                control.RemoveTab(new List<UltraTab>());
            }));
            control.RemoveTab(new List<UltraTab> { first, third });
            Assert.Equal(new[] { second }, control.GetAllTabs());
        }

        [Fact]
        public void ClosedTabsLeaveTheControl() {
            UltraTab first = Open("P-1");
            Open("P-2");
            Open("P-3");
            first.Close();
            Assert.DoesNotContain(first, control.GetAllTabs());
            Assert.Equal(0, MessagesDuring(control.CloseAll));
            Assert.Empty(control.GetAllTabs());
            // Closing the last tab leaves no selection, which must not reach EventTabChanged as
            // null.
            Assert.DoesNotContain(null, changes);
        }
    }
}
