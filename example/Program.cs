// Example: a window that hosts PdmTabFormEx and opens a tab for each of a few objects.
using System;
using System.Drawing;
using System.Windows.Forms;
using Briteza.Base.Object;
using Briteza.Pdm.FormsEx;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;

namespace Briteza.Pdm.Example
{
    /// <summary>
    /// Builds one window whose tabs control hosts a borderless child form for each of three keys,
    /// with the window title following the selected tab.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main() {
            Form window = new Form { Text = "PdmTabFormEx", Size = new Size(640, 400) };
            PdmTabFormEx tabs = new PdmTabFormEx();
            // The handler gets the tab that became active, so after the loop the title names the
            // last tab opened.
            tabs.EventTabChanged += tab => window.Text = "PdmTabFormEx - " + tab.Text;
            window.Controls.Add(tabs);
            foreach (string key in new[] { "P-100", "P-200", "D-300" }) {
                // The Tag must be a BritezaGraphNode; the tests show that any other Tag gives an
                // error box and no tab.
                UltraTreeNode node = new UltraTreeNode { Text = "Part " + key, Tag = new BritezaGraphNode(new BritezaObject(key)) };
                // TopLevel false lets the form be placed inside a panel, and Fill with no border
                // makes it cover the tab page.
                Form form = new Form { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
                form.Controls.Add(new Label { Text = "Object " + key, AutoSize = true, Location = new Point(20, 20) });
                tabs.GenerateTab(node, form, out UltraTab tab, out Panel panel);
                // The child form stays hidden until shown, even after GenerateTab has placed it.
                form.Show();
            }
            Application.Run(window);
        }
    }
}
