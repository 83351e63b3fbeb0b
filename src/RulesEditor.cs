/*
 * Hosts the rules script in a syntax editor, with a save button, a find box, a go-to list and a
 * toggled class reference tree. The constructor registers assemblies for code completion and loads
 * the custom rules file, or the sample rules if none exists. The editor's Modified flag drives the
 * Save button, and saving always writes to the custom rules path. Reference nodes are filled on
 * demand by ClassExplorer.CalcTreeView when they expand, and selecting a node copies its tool tip
 * into the info label.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using QWhale.Syntax;
using QWhale.Editor.TextSource;
using QWhale.Syntax.Parsers;
using Fiddler;

namespace RulesTab2
{
    /// <summary>
    /// RulesEditor edits the FiddlerScript rules and provides a reference explorer for the FiddlerScript classes/methods.
    /// </summary>
    public partial class RulesEditor : UserControl
    {
        #region Class Explorer

        // Fill in the class explorer node for the type being expanded
        private void tv_Inspector_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only top-level nodes have classes...
            if (e.Node.Parent != null) return;
            try
            {

                string sClassName = e.Node.Text;
                // A non-empty string Tag overrides the node text, so the "CONFIG" node resolves
                // "Fiddler.CONFIG"; a Tag that is not a string throws here and is caught below.
                if (e.Node.Tag != null) if (((string)e.Node.Tag).Length > 0) sClassName = (string)e.Node.Tag;
                ClassExplorer.CalcTreeView(e.Node, sClassName);
            }
            catch (Exception xcptn)
            {
                // Reflection failures inside CalcTreeView, such as a missing Description getter,
                // end up in this message box instead of escaping the event.
                MessageBox.Show(xcptn.Message, "Class Exploration Failed");
            }
        }

        private void tv_Inspector_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // For member nodes this is the attribute description; for top-level nodes it is the
            // tool tip set in the designer.
            if (null != e.Node) { lblInfo.Text = e.Node.ToolTipText; }
        }

        private void tv_Inspector_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.C))
            {
                if (tv_Inspector.SelectedNode != null)
                {
                    // Suppressing the key press stops the tree from also handling Ctrl+C; the
                    // copied text is the node label, e.g. "Foo(a b )".
                    e.Handled = e.SuppressKeyPress = true;
                    Utilities.CopyToClipboard(tv_Inspector.SelectedNode.Text);
                }
            }
        }

        private void cbxClassView_CheckedChanged(object sender, EventArgs e)
        {
            // The panel starts hidden in the designer, so the tree appears only while the
            // button-style checkbox is pressed.
            pnlClassExplorer.Visible = cbxClassView.Checked;
        }


        #endregion



        private System.Windows.Forms.Panel pnlTopNav;
        private System.Windows.Forms.Button btnSaveScript;
        internal QWhale.Editor.SyntaxEdit txtScript;
        private System.Windows.Forms.TextBox txtSearchFor;
        private System.Windows.Forms.ComboBox cbxGoTo;
        private System.Windows.Forms.Label lblGoto;
        internal QWhale.Syntax.Parsers.JScriptNETParser parserJSNet;
        /// <summary>
        /// Holds Environment.TickCount from the most recent save attempt, set before the file is
        /// written.
        /// </summary>
        private int iLastSave;
        private System.Windows.Forms.Panel pnlClassExplorer;
        private System.Windows.Forms.TreeView tv_Inspector;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.CheckBox cbxClassView;
        private System.Windows.Forms.Splitter splitClassView;

        internal void ReloadScript(string sFilename)
        {
            try
            {
                using (FileStream fs = new FileStream(sFilename, FileMode.Open, FileAccess.Read))
                {
                    // A new text source is created per load, and the lexer is attached before
                    // LoadStream so the loaded text is parsed for highlighting.
                    txtScript.Source = new TextSource();
                    txtScript.Source.Lexer = parserJSNet;

                    txtScript.Source.LoadStream(fs, Encoding.UTF8);
                    fs.Close();
                    // Clearing the flag after loading keeps the Save button, which follows it in
                    // txtScript_ModifiedChanged, disabled for unchanged text.
                    txtScript.Modified = false;
                }
            }
            catch (Exception eX)
            {
                // A failed load is written to trace and shown, so the user does not take the
                // editor's text for the rules file.
                System.Diagnostics.Trace.WriteLine(eX.Message);
                MessageBox.Show(eX.Message, "RulesTab2 Error");
            }
        }

        public RulesEditor()
        {
            InitializeComponent();

            try
            {
                // API Additions
                parserJSNet.CompletionRepository.RegisterDefaultAssemblies();
                // The entry assembly is registered so completion can offer the host application's
                // types, not only framework ones.
                parserJSNet.CompletionRepository.RegisterAssembly(Assembly.GetEntryAssembly());

                string filePath = CONFIG.GetPath("CustomRules");
                // If no custom rules file exists, the sample is shown; because saving always
                // targets the custom path, the first save creates that file.
                if (!File.Exists(filePath)) filePath = CONFIG.GetPath("SampleRules");
                this.ReloadScript(filePath);

                Utilities.SetCueText(txtSearchFor, "Find...");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "RulesTab2 Error");
            }
        }

        private void txtScript_ModifiedChanged(object sender, System.EventArgs e)
        {
            this.btnSaveScript.Enabled = this.txtScript.Modified;
        }

        private void btnSaveScript_Click(object sender, System.EventArgs e)
        {
            try
            {
                iLastSave = System.Environment.TickCount;
                System.IO.File.WriteAllText(CONFIG.GetPath("CustomRules"), this.txtScript.Text,
                    new System.Text.UTF8Encoding(true));
                // Modified is cleared only after a successful write, so a failed save leaves the
                // Save button enabled.
                this.txtScript.Modified = false;
            }
            catch (Exception eX)
            {
                System.Windows.Forms.MessageBox.Show(eX.Message + "\r\n\r\n" + eX.StackTrace);
            }
        }

        private void pnlTopNav_DoubleClick(object sender, System.EventArgs e)
        {
            this.txtScript.Outlining.CollapseToDefinitions();
        }

        private void txtSearchFor_TextChanged(object sender, System.EventArgs e)
        {
            if (txtSearchFor.Text.Length > 0)
            {
                // Every keystroke searches the whole document again; green means a hit and red
                // means no match.
                bool bFound = txtScript.Find(txtSearchFor.Text, SearchOptions.IgnoreCase | SearchOptions.WholeDocument);
                txtSearchFor.BackColor = bFound ? Color.LightGreen : Color.Red;
            }
            else
            {
                txtSearchFor.BackColor = Color.FromKnownColor(KnownColor.Window);
                // Clearing the box restores the normal colour and returns the editor to its first
                // line.
                txtScript.MoveToLine(0);
            }

        }

        private void txtSearchFor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // NextToSelection moves Enter and F3 past the current hit, unlike the typing search,
            // which searches from the start of the whole document.
            const SearchOptions siFNext = SearchOptions.IgnoreCase | SearchOptions.NextToSelection | SearchOptions.WholeDocument;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    // Up and Down move the editor's line while focus stays in the find box.
                    txtScript.MoveToLine(txtScript.Position.Y - 1);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    txtScript.MoveToLine(txtScript.Position.Y + 1);
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    // Clearing fires txtSearchFor_TextChanged, which resets the colour and jumps
                    // to the top.
                    txtSearchFor.Clear();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Enter:
                case Keys.F3:
                    txtScript.Find(txtSearchFor.Text, siFNext);
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Right:
                    break;


            }
        }

        private void txtSearchFor_Enter(object sender, System.EventArgs e)
        {
            txtSearchFor.SelectAll();
        }

        private void actScrollToText(string sSearch)
        {
            if (txtScript.Find(sSearch, SearchOptions.IgnoreCase | SearchOptions.WholeDocument))
            {
                ITextSource src = txtScript.Source;
                // The flag is added to the source state only when the text was found.
                src.State = src.State | NotifyState.SearchHitWasAt0;
            }
        }


        private void cbxGoTo_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Cases follow the order of the go-to list's items in the designer, so reordering
            // those items means renumbering these cases.
            switch (cbxGoTo.SelectedIndex)
            {
                case 0:
                    actScrollToText("static function OnBeforeRequest");
                    break;
                case 1:
                    actScrollToText("static function OnBeforeResponse");
                    break;
                case 2:
                    actScrollToText("static function OnExecAction");
                    break;
                case 3:
                    actScrollToText("static function OnAttach");
                    break;
                case 4:
                    actScrollToText("static function OnDetach");
                    break;
                case 5:
                    actScrollToText("static function OnBoot");
                    break;
                case 6:
                    actScrollToText("static function OnShutdown");
                    break;
                case 7:
                    // The last entry opens a help page built from the REDIR URL and returns early,
                    // so focus is not moved to the editor.
                    Utilities.LaunchHyperlink(CONFIG.GetUrl("REDIR") + "fiddlerscriptcookbook");
                    cbxGoTo.SelectedIndex = -1;
                    return;

            }
            // Clearing the selection leaves the list blank, so choosing the same function again
            // counts as a new selection.
            cbxGoTo.SelectedIndex = -1;
            this.txtScript.Focus();
        }
    }
}
