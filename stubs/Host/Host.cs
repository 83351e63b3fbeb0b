// Stand-in for the host proxy program that loads the rules tab; the program itself is not
// rebuilt. Only what the tab and its class explorer name is here: a main window with a
// TabControl for plug-ins, the settings and utility calls the tab makes, and the types that
// the class explorer's top nodes name.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Fiddler
{
    /// <summary>
    /// Describes a public member in the class explorer.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class CodeDescription : Attribute
    {
        /// <summary>Creates the attribute with its description.</summary>
        public CodeDescription(string sDescription)
        {
            Description = sDescription;
        }

        /// <summary>The description shown under the class explorer.</summary>
        public string Description { get; }
    }

    /// <summary>
    /// A plug-in class; the host creates each public one it finds in the assemblies named on
    /// its command line.
    /// </summary>
    public interface IExtension
    {
        /// <summary>Called once the host's main window exists.</summary>
        void OnLoad();
    }

    /// <summary>
    /// The host application.
    /// </summary>
    public static class FiddlerApplication
    {
        /// <summary>The host's main window.</summary>
        [CodeDescription("The host's main window.")]
        public static frmViewer UI { get; private set; }

        [STAThread]
        private static void Main(string[] args)
        {
            UI = new frmViewer();
            foreach (string sPath in args)
            {
                foreach (Type oType in Assembly.LoadFrom(sPath).GetExportedTypes())
                {
                    if (oType.IsClass && typeof(IExtension).IsAssignableFrom(oType))
                    {
                        ((IExtension)Activator.CreateInstance(oType)).OnLoad();
                    }
                }
            }
            Application.Run(UI);
        }
    }

    /// <summary>
    /// The host's main window; plug-ins add their tabs to tabsPlugins.
    /// </summary>
    public class frmViewer : Form
    {
        /// <summary>The tabs that plug-ins add their views to.</summary>
        [CodeDescription("The tabs that plug-ins add their views to.")]
        public TabControl tabsPlugins = new TabControl();

        /// <summary>Creates the window.</summary>
        public frmViewer()
        {
            Text = "Host";
            Size = new Size(900, 600);
            tabsPlugins.Dock = DockStyle.Fill;
            Controls.Add(tabsPlugins);
        }
    }

    /// <summary>
    /// The host's settings.
    /// </summary>
    public static class CONFIG
    {
        /// <summary>The path of a named script, in the Scripts folder beside the host's exe.</summary>
        [CodeDescription("Returns the path of a named script, such as CustomRules or SampleRules.")]
        public static string GetPath(string sName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Scripts", sName + ".js");
        }

        /// <summary>A named web address; REDIR is the base of the help pages.</summary>
        [CodeDescription("Returns a named web address; REDIR is the base of the help pages.")]
        public static string GetUrl(string sName)
        {
            return (sName == "REDIR") ? "http://localhost/help/" : null;
        }
    }

    /// <summary>
    /// Helper calls for plug-ins and scripts.
    /// </summary>
    public static class Utilities
    {
        /// <summary>Puts text on the clipboard.</summary>
        [CodeDescription("Puts the text on the clipboard.")]
        public static void CopyToClipboard(string sText)
        {
            Clipboard.SetText(sText);
        }

        /// <summary>Opens an address in the browser.</summary>
        [CodeDescription("Opens the address in the browser.")]
        public static void LaunchHyperlink(string sUrl)
        {
            try
            {
                Process.Start("xdg-open", sUrl);
            }
            catch (Exception eX)
            {
                Trace.WriteLine(eX.Message);
            }
        }

        /// <summary>Sets the hint a text box shows while it is empty.</summary>
        [CodeDescription("Sets the hint a text box shows while it is empty.")]
        public static void SetCueText(TextBox oTextBox, string sText)
        {
            // Mono's TextBox draws no cue banner, so there is nothing to set.
        }
    }

    /// <summary>The global object of the rules script.</summary>
    public class FiddlerScript
    {
    }

    /// <summary>A request and its response.</summary>
    public class Session
    {
    }

    /// <summary>The headers of a request.</summary>
    public class HTTPRequestHeaders
    {
    }

    /// <summary>The headers of a response.</summary>
    public class HTTPResponseHeaders
    {
    }
}
