/*
 * Each test drives the rules tab inside one running host window, which the shared fixture starts
 * once for the whole class. Controls are reached through the editor's private fields by
 * reflection, and input is simulated by calling their protected On... methods, so the editor's own
 * handlers run. Work that touches controls is marshalled onto the window's thread, while waits and
 * file checks stay on the test thread. The tests share one editor, so a test that changes its text
 * or the rules file puts them back afterwards.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Fiddler;
using QWhale.Editor;
using Xunit;

namespace RulesTab2.Tests
{
    /// <summary>
    /// The jobs of the rules tab, run in the host window on its thread.
    /// </summary>
    public class RulesEditorTests : IClassFixture<HostFixture>
    {
        /// <summary>
        /// Shared by every test in the class, so a test's leftover caret, text or files are what
        /// the next test sees.
        /// </summary>
        private readonly HostFixture oHost;
        private readonly RulesEditor oEditor;

        public RulesEditorTests(HostFixture oFixture)
        {
            oHost = oFixture;
            oEditor = oFixture.Editor;
        }

        // A private control of an editor, by its field name.
        private static T Field<T>(RulesEditor oOwner, string sName)
        {
            // GetField returns null for an unknown name, so a misspelt field ends in a
            // NullReferenceException rather than a clear message.
            return (T)typeof(RulesEditor).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oOwner);
        }

        // Raises a control's event through its protected On... method, as user input does.
        private static void Raise(Control oControl, string sMethod, EventArgs e)
        {
            // The method is looked up by the exact runtime type of e, so a KeyEventArgs finds
            // OnKeyDown(KeyEventArgs) and EventArgs.Empty finds handlers that take a plain
            // EventArgs.
            oControl.GetType().GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(oControl, new object[] { e });
        }

        private static void Key(Control oControl, Keys oKey)
        {
            Raise(oControl, "OnKeyDown", new KeyEventArgs(oKey));
        }

        // The line of the editor's text where sText first stands.
        private static int Line(SyntaxEdit txtScript, string sText)
        {
            // Returns -1 when no line holds the text; a caret line is never negative, so an
            // assertion against it then fails.
            return Array.FindIndex(txtScript.Lines, sLine => sLine.Contains(sText));
        }

        [Fact]
        public void StartShowsSampleRulesInAHostTab()
        {
            // The fixture deleted CustomRules before the host started, so the editor can only have
            // loaded the sample script.
            string sShown = oHost.Run(() => Field<SyntaxEdit>(oEditor, "txtScript").Text);
            Assert.Equal(File.ReadAllText(CONFIG.GetPath("SampleRules")), sShown);
        }

        [Fact]
        public void SaveWritesTheEditorTextWithABomAndIsLoadedNextTime()
        {
            string sCustom = CONFIG.GetPath("CustomRules");
            SyntaxEdit txtScript = Field<SyntaxEdit>(oEditor, "txtScript");
            string sSample = oHost.Run(() => txtScript.Text);
            try
            {
                oHost.Run(() =>
                {
                    Button btnSaveScript = Field<Button>(oEditor, "btnSaveScript");
                    txtScript.AppendText("// edited\n");
                    // Typing sets Modified; a change made in code does not.
                    txtScript.Modified = true;
                    Assert.True(btnSaveScript.Enabled);
                    btnSaveScript.PerformClick();
                    Assert.False(btnSaveScript.Enabled);
                    // The file must hold the BOM bytes followed by the editor's text encoded as
                    // UTF-8, with nothing else.
                    byte[] abExpected = new byte[] { 0xEF, 0xBB, 0xBF }.Concat(Encoding.UTF8.GetBytes(txtScript.Text)).ToArray();
                    Assert.Equal(abExpected, File.ReadAllBytes(sCustom));
                    using (RulesEditor oNext = new RulesEditor())
                    {
                        // CustomRules now exists, so a fresh editor loads it instead of the
                        // sample.
                        Assert.Equal(txtScript.Text, Field<SyntaxEdit>(oNext, "txtScript").Text);
                    }
                });
                // A rules file that cannot be read is told of, not shown as an empty script.
                using (new FileStream(sCustom, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // BeginInvoke, not Run, because the constructor is expected to show a modal
                    // box; Invoke would block until that box closed, and the polling below could
                    // never find it.
                    IAsyncResult oOpening = FiddlerApplication.UI.BeginInvoke((Func<RulesEditor>)(() => new RulesEditor()));
                    Form oBox = null;
                    // Polls for up to 50 × 100 ms = 5 s. Run still works meanwhile because the
                    // modal box pumps the window thread's messages.
                    for (int iWait = 0; (oBox == null) && (iWait < 50); iWait++)
                    {
                        Thread.Sleep(100);
                        oBox = oHost.Run(() => Application.OpenForms.OfType<Form>().FirstOrDefault(oForm => oForm.Text == "RulesTab2 Error"));
                    }
                    Assert.NotNull(oBox);
                    oHost.Run(() => oBox.Close());
                    ((RulesEditor)FiddlerApplication.UI.EndInvoke(oOpening)).Dispose();
                }
            }
            finally
            {
                // Restores the shared editor's text and removes the saved file, so later tests and
                // later host starts see the sample script again.
                oHost.Run(() => txtScript.Text = sSample);
                File.Delete(sCustom);
            }
        }

        [Fact]
        public void FindBoxSelectsHitsColoursItselfAndMovesTheCaret()
        {
            oHost.Run(() =>
            {
                SyntaxEdit txtScript = Field<SyntaxEdit>(oEditor, "txtScript");
                TextBox txtSearchFor = Field<TextBox>(oEditor, "txtSearchFor");
                txtSearchFor.Text = "x";
                Key(txtSearchFor, Keys.Escape);
                Assert.Equal("", txtSearchFor.Text);
                Assert.Equal(SystemColors.Window, txtSearchFor.BackColor);
                Assert.Equal(0, txtScript.Position.Y);

                txtSearchFor.Text = "STATIC FUNCTION";
                // The search ignores case: the uppercase query selects the lowercase text. A hit
                // turns the box green and a miss turns it red.
                Assert.Equal(Color.LightGreen, txtSearchFor.BackColor);
                Assert.Equal("static function", txtScript.SelectedText);
                Assert.Equal(Line(txtScript, "static function OnBoot"), txtScript.Position.Y);
                // Enter and F3 each move to the next hit, so the expected lines follow the order
                // of the handlers in the sample script.
                Key(txtSearchFor, Keys.Enter);
                Assert.Equal(Line(txtScript, "static function OnShutdown"), txtScript.Position.Y);
                Key(txtSearchFor, Keys.F3);
                Assert.Equal(Line(txtScript, "static function OnAttach"), txtScript.Position.Y);

                txtSearchFor.Text = "no such text";
                Assert.Equal(Color.Red, txtSearchFor.BackColor);

                Key(txtSearchFor, Keys.Escape);
                Assert.Equal("", txtSearchFor.Text);
                Assert.Equal(0, txtScript.Position.Y);
                Key(txtSearchFor, Keys.Down);
                Key(txtSearchFor, Keys.Down);
                Key(txtSearchFor, Keys.Up);
                Assert.Equal(1, txtScript.Position.Y);
            });
        }

        [Fact]
        public void GoToPutsTheCaretOnHandlersAndOpensTheReference()
        {
            // The browser is a script that records the address it is given.
            string sRecord = Path.Combine(Path.GetTempPath(), "RulesTab2.browser.txt");
            string sBrowser = Path.Combine(Path.GetTempPath(), "RulesTab2.browser.sh");
            File.Delete(sRecord);
            File.WriteAllText(sBrowser, "#!/bin/sh\necho \"$1\" > " + sRecord + "\n");
            Process.Start("chmod", "+x " + sBrowser).WaitForExit();
            Environment.SetEnvironmentVariable("BROWSER", sBrowser);
            oHost.Run(() =>
            {
                SyntaxEdit txtScript = Field<SyntaxEdit>(oEditor, "txtScript");
                ComboBox cbxGoTo = Field<ComboBox>(oEditor, "cbxGoTo");
                // Items 0 and 5 name handlers whose lines must be found. After each choice the
                // combo resets to no selection, so the same item can be chosen again.
                foreach (int iItem in new[] { 0, 5 })
                {
                    cbxGoTo.SelectedIndex = iItem;
                    Raise(cbxGoTo, "OnSelectionChangeCommitted", EventArgs.Empty);
                    Assert.Equal(Line(txtScript, "static function " + cbxGoTo.Items[iItem]), txtScript.Position.Y);
                    Assert.Equal(-1, cbxGoTo.SelectedIndex);
                }
                // The last item is expected to open the reference page in the browser rather than
                // move the caret.
                cbxGoTo.SelectedIndex = cbxGoTo.Items.Count - 1;
                Raise(cbxGoTo, "OnSelectionChangeCommitted", EventArgs.Empty);
                Assert.Equal(-1, cbxGoTo.SelectedIndex);
            });
            // Waits up to 100 × 100 ms = 10 s for the launched script to write the record file.
            for (int iWait = 0; !File.Exists(sRecord) && (iWait < 100); iWait++) Thread.Sleep(100);
            // The shell's redirection creates the file before echo writes to it, so a short pause
            // lets the address land.
            Thread.Sleep(100);
            string sOpened = File.ReadAllText(sRecord).Trim();
            Assert.StartsWith(CONFIG.GetUrl("REDIR"), sOpened);
            Assert.EndsWith("scriptcookbook", sOpened);
        }

        [Fact]
        public void ClassViewButtonShowsAndHidesTheExplorer()
        {
            oHost.Run(() =>
            {
                CheckBox cbxClassView = Field<CheckBox>(oEditor, "cbxClassView");
                Panel pnlClassExplorer = Field<Panel>(oEditor, "pnlClassExplorer");
                cbxClassView.Checked = true;
                Assert.True(pnlClassExplorer.Visible);
                cbxClassView.Checked = false;
                Assert.False(pnlClassExplorer.Visible);
            });
        }

        [Fact]
        public void ClassExplorerListsDescribedMembersShowsAndCopiesThem()
        {
            oHost.Run(() =>
            {
                TreeView tv_Inspector = Field<TreeView>(oEditor, "tv_Inspector");
                // Expanding, collapsing and expanding again checks that a second expansion does
                // not add the members twice. The exact two-item comparison below fails on
                // duplicates.
                TreeNode oConfig = tv_Inspector.Nodes.Cast<TreeNode>().Single(oNode => oNode.Text == "CONFIG");
                oConfig.Expand();
                oConfig.Collapse();
                oConfig.Expand();
                // Names follow the explorer's format, each parameter followed by a space inside
                // the parentheses.
                string[] asExpected = { "GetPath(sName )", "GetUrl(sName )" };
                Assert.Equal(asExpected, oConfig.Nodes.Cast<TreeNode>().Select(oNode => oNode.Text).OrderBy(s => s));
                TreeNode oGetPath = oConfig.Nodes.Cast<TreeNode>().Single(oNode => oNode.Text == asExpected[0]);
                Assert.Equal(typeof(CONFIG).GetMethod("GetPath").GetCustomAttribute<CodeDescription>().Description, oGetPath.ToolTipText);

                tv_Inspector.SelectedNode = oGetPath;
                Assert.Equal(oGetPath.ToolTipText, Field<Label>(oEditor, "lblInfo").Text);
                // Ctrl+C on the tree copies the selected node's text, not its description.
                Key(tv_Inspector, Keys.Control | Keys.C);
                Assert.Equal(oGetPath.Text, Clipboard.GetText());

                // "FiddlerApplication.UI" is found by its Tag; its properties show without a description.
                TreeNode oUI = tv_Inspector.Nodes.Cast<TreeNode>().Single(oNode => oNode.Text.EndsWith(".UI"));
                oUI.Expand();
                TreeNode[] aoMembers = oUI.Nodes.Cast<TreeNode>().ToArray();
                // tabsPlugins carries a CodeDescription, so its tip is non-empty. Text is
                // inherited from Form with no description, so its tip is empty.
                Assert.Contains(aoMembers, oNode => (oNode.Text == "tabsPlugins:System.Windows.Forms.TabControl") && (oNode.ToolTipText.Length > 0));
                Assert.Contains(aoMembers, oNode => (oNode.Text == "Text:System.String") && (oNode.ToolTipText == ""));
                // Properties are listed once, by name, and never as their get_ and set_ accessor
                // methods.
                Assert.DoesNotContain(aoMembers, oNode => oNode.Text.StartsWith("get_") || oNode.Text.StartsWith("set_"));
            });
        }
    }
}
