using System.Windows.Forms;
using Fiddler;

namespace RulesTab2
{
    /// <summary>
    /// The start of the plug-in: the host calls OnLoad once its window exists, and the rules
    /// editor goes on a tab of its own there.
    /// </summary>
    public class RulesTab : IExtension
    {
        /// <summary>
        /// Adds a tab holding a RulesEditor to the host's window.
        /// </summary>
        public void OnLoad()
        {
            TabPage oPage = new TabPage("Rules");
            RulesEditor oEditor = new RulesEditor();
            oEditor.Dock = DockStyle.Fill;
            oPage.Controls.Add(oEditor);
            FiddlerApplication.UI.tabsPlugins.TabPages.Add(oPage);
        }
    }
}
