namespace RulesTab2
{
    using System.Windows.Forms;

    partial class RulesEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulesTab2.RulesEditor));
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Placeholder");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("FiddlerObject", new System.Windows.Forms.TreeNode[] {
            treeNode11});
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Placeholder");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("FiddlerApplication", new System.Windows.Forms.TreeNode[] {
            treeNode13});
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Placeholder");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("FiddlerApplication.UI", new System.Windows.Forms.TreeNode[] {
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("Placeholder");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("CONFIG", new System.Windows.Forms.TreeNode[] {
            treeNode17});
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("Placeholder");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("Utilities", new System.Windows.Forms.TreeNode[] {
            treeNode19});
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Placeholder");
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("Session", new System.Windows.Forms.TreeNode[] {
            treeNode21});
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Placeholder");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("HTTPRequestHeaders", new System.Windows.Forms.TreeNode[] {
            treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("Placeholder");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("HTTPResponseHeaders", new System.Windows.Forms.TreeNode[] {
            treeNode25});
            this.txtScript = new QWhale.Editor.SyntaxEdit(this.components);
            this.parserJSNet = new QWhale.Syntax.Parsers.JScriptNETParser();
            this.pnlTopNav = new System.Windows.Forms.Panel();
            this.cbxClassView = new System.Windows.Forms.CheckBox();
            this.lblGoto = new System.Windows.Forms.Label();
            this.cbxGoTo = new System.Windows.Forms.ComboBox();
            this.txtSearchFor = new System.Windows.Forms.TextBox();
            this.btnSaveScript = new System.Windows.Forms.Button();
            this.pnlClassExplorer = new System.Windows.Forms.Panel();
            this.tv_Inspector = new System.Windows.Forms.TreeView();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.splitClassView = new System.Windows.Forms.Splitter();
            this.pnlTopNav.SuspendLayout();
            this.pnlClassExplorer.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtScript
            // 
            this.txtScript.BackColor = System.Drawing.SystemColors.Window;
            this.txtScript.Braces.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtScript.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtScript.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScript.Gutter.BrushColor = System.Drawing.SystemColors.Window;
            this.txtScript.Gutter.LineNumbersBackColor = System.Drawing.SystemColors.GrayText;
            this.txtScript.Gutter.Options = ((QWhale.Editor.GutterOptions)(((QWhale.Editor.GutterOptions.ExpandUsesMultipleLevels | QWhale.Editor.GutterOptions.ProcedureOutlining)
                        | QWhale.Editor.GutterOptions.AllowCollapsingProcedures)));
            this.txtScript.Lexer = this.parserJSNet;
            this.txtScript.LineSeparator.Options = ((QWhale.Editor.SeparatorOptions)(((QWhale.Editor.SeparatorOptions.AllowLoadStyle | QWhale.Editor.SeparatorOptions.AlwaysDrawing)
                        | QWhale.Editor.SeparatorOptions.LoadStyle)));
            this.txtScript.Location = new System.Drawing.Point(0, 28);
            this.txtScript.Name = "txtScript";
            this.txtScript.Outlining.AllowOutlining = true;
            this.txtScript.Scrolling.Options = ((QWhale.Editor.ScrollingOptions)(((QWhale.Editor.ScrollingOptions.AllowEndOf2D | QWhale.Editor.ScrollingOptions.Beyond2D)
                        | QWhale.Editor.ScrollingOptions.ShowScrollHint)));
            this.txtScript.Selection.Options = ((QWhale.Editor.SelectionOptions)(((QWhale.Editor.SelectionOptions.ActivePersistence | QWhale.Editor.SelectionOptions.ColumnMode)
                        | QWhale.Editor.SelectionOptions.OneContainer)));
            this.txtScript.Size = new System.Drawing.Size(250, 352);
            this.txtScript.TabIndex = 1;
            this.txtScript.Text = "";
            this.txtScript.ModifiedChanged += new System.EventHandler(this.txtScript_ModifiedChanged);
            // 
            // parserJSNet
            // 
            this.parserJSNet.DefaultState = (uint)(0U);
            this.parserJSNet.Options = ((QWhale.Syntax.SyntaxOptions)((QWhale.Syntax.SyntaxOptions.FoldingCurlyBrace | QWhale.Syntax.SyntaxOptions.FoldingCommentBlocks)));
            this.parserJSNet.XmlScheme = resources.GetString("parserJSNet.XmlScheme");
            // 
            // pnlTopNav
            // 
            this.pnlTopNav.Controls.Add(this.cbxClassView);
            this.pnlTopNav.Controls.Add(this.lblGoto);
            this.pnlTopNav.Controls.Add(this.cbxGoTo);
            this.pnlTopNav.Controls.Add(this.txtSearchFor);
            this.pnlTopNav.Controls.Add(this.btnSaveScript);
            this.pnlTopNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopNav.Location = new System.Drawing.Point(0, 0);
            this.pnlTopNav.Name = "pnlTopNav";
            this.pnlTopNav.Size = new System.Drawing.Size(493, 28);
            this.pnlTopNav.TabIndex = 0;
            this.pnlTopNav.DoubleClick += new System.EventHandler(this.pnlTopNav_DoubleClick);
            // 
            // cbxClassView
            // 
            this.cbxClassView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxClassView.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbxClassView.AutoSize = true;
            this.cbxClassView.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbxClassView.Location = new System.Drawing.Point(420, 2);
            this.cbxClassView.MinimumSize = new System.Drawing.Size(70, 0);
            this.cbxClassView.Name = "cbxClassView";
            this.cbxClassView.Size = new System.Drawing.Size(70, 23);
            this.cbxClassView.TabIndex = 4;
            this.cbxClassView.Text = "ClassView";
            this.cbxClassView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbxClassView.UseVisualStyleBackColor = true;
            this.cbxClassView.CheckedChanged += new System.EventHandler(this.cbxClassView_CheckedChanged);
            // 
            // lblGoto
            // 
            this.lblGoto.AutoSize = true;
            this.lblGoto.Location = new System.Drawing.Point(104, 7);
            this.lblGoto.Name = "lblGoto";
            this.lblGoto.Size = new System.Drawing.Size(37, 13);
            this.lblGoto.TabIndex = 1;
            this.lblGoto.Text = "Go to:";
            this.lblGoto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxGoTo
            // 
            this.cbxGoTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGoTo.FormattingEnabled = true;
            this.cbxGoTo.Items.AddRange(new object[] {
            "OnBeforeRequest",
            "OnBeforeResponse",
            "OnExecAction",
            "OnAttach",
            "OnDetach",
            "OnBoot",
            "OnShutdown",
            "* FiddlerScript Reference"});
            this.cbxGoTo.Location = new System.Drawing.Point(147, 4);
            this.cbxGoTo.Name = "cbxGoTo";
            this.cbxGoTo.Size = new System.Drawing.Size(142, 21);
            this.cbxGoTo.TabIndex = 2;
            this.cbxGoTo.SelectionChangeCommitted += new System.EventHandler(this.cbxGoTo_SelectionChangeCommitted);
            // 
            // txtSearchFor
            // 
            this.txtSearchFor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchFor.BackColor = System.Drawing.SystemColors.Window;
            this.txtSearchFor.ForeColor = System.Drawing.Color.Black;
            this.txtSearchFor.Location = new System.Drawing.Point(295, 3);
            this.txtSearchFor.Name = "txtSearchFor";
            this.txtSearchFor.Size = new System.Drawing.Size(115, 21);
            this.txtSearchFor.TabIndex = 3;
            this.txtSearchFor.TextChanged += new System.EventHandler(this.txtSearchFor_TextChanged);
            this.txtSearchFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchFor_KeyDown);
            this.txtSearchFor.Enter += new System.EventHandler(this.txtSearchFor_Enter);
            // 
            // btnSaveScript
            // 
            this.btnSaveScript.Enabled = false;
            this.btnSaveScript.Location = new System.Drawing.Point(3, 2);
            this.btnSaveScript.Name = "btnSaveScript";
            this.btnSaveScript.Size = new System.Drawing.Size(84, 23);
            this.btnSaveScript.TabIndex = 0;
            this.btnSaveScript.Text = "Save Scr&ipt";
            this.btnSaveScript.UseVisualStyleBackColor = true;
            this.btnSaveScript.Click += new System.EventHandler(this.btnSaveScript_Click);
            // 
            // pnlClassExplorer
            // 
            this.pnlClassExplorer.Controls.Add(this.tv_Inspector);
            this.pnlClassExplorer.Controls.Add(this.splitter2);
            this.pnlClassExplorer.Controls.Add(this.pnlInfo);
            this.pnlClassExplorer.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlClassExplorer.Location = new System.Drawing.Point(253, 28);
            this.pnlClassExplorer.Name = "pnlClassExplorer";
            this.pnlClassExplorer.Size = new System.Drawing.Size(240, 352);
            this.pnlClassExplorer.TabIndex = 6;
            this.pnlClassExplorer.Visible = false;
            // 
            // tv_Inspector
            // 
            this.tv_Inspector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Inspector.Location = new System.Drawing.Point(0, 51);
            this.tv_Inspector.Name = "tv_Inspector";
            treeNode11.Name = "";
            treeNode11.Text = "Placeholder";
            treeNode12.Name = "";
            treeNode12.Tag = "Fiddler.FiddlerScript";
            treeNode12.Text = "FiddlerObject";
            treeNode12.ToolTipText = "The global object named \"FiddlerObject\" implements the FiddlerScript interface.";
            treeNode13.Name = "Node2";
            treeNode13.Text = "Placeholder";
            treeNode14.Name = "Node0";
            treeNode14.Tag = "Fiddler.FiddlerApplication";
            treeNode14.Text = "FiddlerApplication";
            treeNode14.ToolTipText = "The FiddlerApplication class exposes useful objects and events.";
            treeNode15.Name = "Node1";
            treeNode15.Text = "Placeholder";
            treeNode16.Name = "Node0";
            treeNode16.Tag = "Fiddler.frmViewer";
            treeNode16.Text = "FiddlerApplication.UI";
            treeNode16.ToolTipText = "The UI object exposes Fiddler\'s User-Interface and useful functions.";
            treeNode17.Name = "Node3";
            treeNode17.Text = "Placeholder";
            treeNode18.Name = "Node1";
            treeNode18.Tag = "Fiddler.CONFIG";
            treeNode18.Text = "CONFIG";
            treeNode18.ToolTipText = "The CONFIG object exposes Fiddler configuration settings.";
            treeNode19.Name = "Node1";
            treeNode19.Text = "Placeholder";
            treeNode20.Name = "Node0";
            treeNode20.Tag = "Fiddler.Utilities";
            treeNode20.Text = "Utilities";
            treeNode20.ToolTipText = "The Utilities class is full of useful static functions.";
            treeNode21.Name = "";
            treeNode21.Text = "Placeholder";
            treeNode22.Name = "";
            treeNode22.Tag = "Fiddler.Session";
            treeNode22.Text = "Session";
            treeNode22.ToolTipText = "Fiddler Session objects are generally passed into event handlers as the oSession " +
                "variable.";
            treeNode23.Name = "Node6";
            treeNode23.Text = "Placeholder";
            treeNode24.Name = "Node1";
            treeNode24.Tag = "Fiddler.HTTPRequestHeaders";
            treeNode24.Text = "HTTPRequestHeaders";
            treeNode24.ToolTipText = "Usually exposed as oSession.oRequest.";
            treeNode25.Name = "Node7";
            treeNode25.Text = "Placeholder";
            treeNode26.Name = "Node0";
            treeNode26.Tag = "Fiddler.HTTPResponseHeaders";
            treeNode26.Text = "HTTPResponseHeaders";
            treeNode26.ToolTipText = "Usually exposed as oSession.oResponse.";
            this.tv_Inspector.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode12,
            treeNode14,
            treeNode16,
            treeNode18,
            treeNode20,
            treeNode22,
            treeNode24,
            treeNode26});
            this.tv_Inspector.Size = new System.Drawing.Size(240, 301);
            this.tv_Inspector.TabIndex = 1;
            this.tv_Inspector.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tv_Inspector_BeforeExpand);
            this.tv_Inspector.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Inspector_AfterSelect);
            this.tv_Inspector.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tv_Inspector_KeyDown);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 48);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(240, 3);
            this.splitter2.TabIndex = 6;
            this.splitter2.TabStop = false;
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(240, 48);
            this.pnlInfo.TabIndex = 5;
            // 
            // lblInfo
            // 
            this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(240, 48);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Click on a method for information.";
            this.lblInfo.UseMnemonic = false;
            // 
            // splitClassView
            // 
            this.splitClassView.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitClassView.Location = new System.Drawing.Point(250, 28);
            this.splitClassView.Name = "splitClassView";
            this.splitClassView.Size = new System.Drawing.Size(3, 352);
            this.splitClassView.TabIndex = 7;
            this.splitClassView.TabStop = false;
            // 
            // RulesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtScript);
            this.Controls.Add(this.splitClassView);
            this.Controls.Add(this.pnlClassExplorer);
            this.Controls.Add(this.pnlTopNav);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RulesEditor";
            this.Size = new System.Drawing.Size(493, 380);
            this.pnlTopNav.ResumeLayout(false);
            this.pnlTopNav.PerformLayout();
            this.pnlClassExplorer.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
