/*
 * A user control that hosts a tab control in which each opened tree node gets a tab embedding a
 * form inside a fill-docked panel. GenerateTab builds that nesting and selects the new tab, which
 * raises SelectedTabChanged and then EventTabChanged for subscribers. Closing a tab, by its close
 * button or through CloseAll, runs the TabClosed handler, which removes the tab from the
 * collection. RemoveTab takes tabs out directly without closing them. Errors inside the public
 * methods' try blocks are shown through BritezaFormMessage instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTree;
using Briteza.Base.FormsEx;
using Briteza.Base.Global;
using Briteza.Base.Object;
using Briteza.Base.ObjectRef;

namespace Briteza.Pdm.FormsEx
{
    public partial class PdmTabFormEx : UserControl
    {
        /// <summary>
        /// Subscribers always receive a non-null tab, because the handler checks for null before
        /// raising the event.
        /// </summary>
        public delegate void DelegateTabChanged(UltraTab _tab);

        public event DelegateTabChanged EventTabChanged; 

        public PdmTabFormEx() {
            InitializeComponent();

            Dock = DockStyle.Fill;
            // This handler is what removes a closed tab from Tabs.
            ultraTabControl1.TabClosed += new TabClosedEventHandler(ultraTabControl_TabClosed);
        }

        public void SetTabActive(UltraTab _tab) {
            try {
                if (_tab == null) {
                    return;
                }
                // A tab that is not in this control's Tabs is ignored.
                if (ultraTabControl1.Tabs.Contains(_tab)) {
                    _tab.Selected = true;
                }
            }
            catch (Exception ex) {
                BritezaFormMessage.Show(this, ex);
            }
        }

        /// <summary>
        /// Builds a new list, so callers can close or remove tabs while iterating over it. After an
        /// error is shown, it returns null.
        /// </summary>
        public IList<UltraTab> GetAllTabs() {
            try {
                IList<UltraTab> retValue = new List<UltraTab>();
                foreach (UltraTab item in ultraTabControl1.Tabs) {
                    retValue.Add(item);
                }
                return retValue;
            }
            catch (Exception ex) {
                BritezaFormMessage.Show(this, ex);
                return null;
            }
        }

        public void GenerateTab(UltraTreeNode _treeNode,Form _form,out UltraTab _tab,out Panel _panel) {
            _panel = null;
            _tab = null;
            if (_treeNode == null) {
                return;
            }
            try {
                // The node's Tag must be a BritezaGraphNode. Otherwise the cast gives null, the
                // error is shown, and both out values stay null.
                UltraTab tabNew = ultraTabControl1.Tabs.Add("tab_" + (_treeNode.Tag as BritezaGraphNode).entity.GetKeyString(), _treeNode.Text);
                tabNew.Appearance.Image = new BritezaObjectRef((_treeNode.Tag as BritezaGraphNode).entity).GetImage(emImageSize.Small);

                Panel panel = new Panel() {
                    BorderStyle = BorderStyle.None,
                    Dock = DockStyle.Fill,
                    Visible = true,
                    AutoSize = true,
                    Tag = tabNew
                };
                _form.Parent = panel;
                panel.Controls.Add(_form);
                tabNew.TabPage.Controls.Add(panel);
                // The tab's Tag holds the form and the panel's Tag holds the tab, so each can be
                // reached from the other.
                tabNew.Tag = _form;
                // Selecting raises SelectedTabChanged, so EventTabChanged fires before the out
                // values are assigned.
                tabNew.Selected = true;

                _panel = panel;
                _tab = tabNew;
            }
            catch (Exception ex) {
                BritezaFormMessage.Show(this, ex);
            }
        }  

        public void RemoveTab(IList<UltraTab> _lstTab) {
            try {
                // A null or empty list does nothing.
                if (_lstTab == null || _lstTab.Count == 0) {
                    return;
                }
                foreach (UltraTab item in _lstTab) {
                    ultraTabControl1.Tabs.Remove(item);
                }
            }
            catch (Exception ex) {
                BritezaFormMessage.Show(this, ex);
            }
        }

        public void CloseAll() {
            try {
                IList<UltraTab> lst = GetAllTabs();
                // Loops over the list copy rather than Tabs, because each Close leads the
                // TabClosed handler to remove that tab from the live collection.
                foreach (UltraTab item in lst) {
                    item.Close();
                }
            }
            catch (Exception ex) {
                BritezaFormMessage.Show(this, ex);
            }
        }

        private void ultraTabControl_TabClosed(object sender, TabClosedEventArgs e) {
            try {
                UltraTabControl tabControl = sender as UltraTabControl;
                tabControl.Tabs.Remove(e.Tab);
            }
            catch (Exception ex) {
                BritezaFormMessage.Show(this, ex);
            }
        }

        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e) {
            try {
                // Reads SelectedTab rather than the event arguments, and skips raising the event
                // when it is null.
                UltraTab tab = ultraTabControl1.SelectedTab;
                if (tab != null && EventTabChanged != null) {
                    EventTabChanged(tab);
                }
            }
            catch (Exception ex) {
                BritezaFormMessage.Show(this, ex);
            }
        }
    }
}
