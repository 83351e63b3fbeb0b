// Stand-in for the QWhale editor library, a commercial component that no registry serves.
// Only the types and members that the rules tab uses are here. The editor is a multi-line
// TextBox: loading, finding and caret moves work for real; colouring, folding and code
// completion are drawn by the real component and are not rebuilt, so their settings are kept
// and nothing more.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QWhale.Syntax;
using QWhale.Syntax.Parsers;

namespace QWhale.Editor
{
    /// <summary>
    /// The code editor control.
    /// </summary>
    public class SyntaxEdit : TextBox
    {
        private TextSource.TextSource oSource;

        /// <summary>
        /// Creates the editor and adds it to the designer's container.
        /// </summary>
        public SyntaxEdit(IContainer oContainer)
        {
            oContainer.Add(this);
            Multiline = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            // A hit must stay visible while the find box has the focus.
            HideSelection = false;
            Source = new TextSource.TextSource();
        }

        /// <summary>Brace matching settings.</summary>
        public BracesSettings Braces { get; } = new BracesSettings();
        /// <summary>Gutter settings.</summary>
        public GutterSettings Gutter { get; } = new GutterSettings();
        /// <summary>The lexer that colours the text.</summary>
        public JScriptNETParser Lexer { get; set; }
        /// <summary>Line separator settings.</summary>
        public EditorSettings<SeparatorOptions> LineSeparator { get; } = new EditorSettings<SeparatorOptions>();
        /// <summary>Outlining (folding) settings.</summary>
        public OutliningSettings Outlining { get; } = new OutliningSettings();
        /// <summary>Scrolling settings.</summary>
        public EditorSettings<ScrollingOptions> Scrolling { get; } = new EditorSettings<ScrollingOptions>();
        /// <summary>Selection settings.</summary>
        public EditorSettings<SelectionOptions> Selection { get; } = new EditorSettings<SelectionOptions>();

        /// <summary>
        /// The text source the editor shows; a load into it replaces the editor's text.
        /// </summary>
        public TextSource.TextSource Source
        {
            get { return oSource; }
            set { oSource = value; oSource.Owner = this; }
        }

        /// <summary>
        /// The caret's column (X) and line (Y), both counted from 0.
        /// </summary>
        public Point Position
        {
            get
            {
                // Line breaks are counted, since Mono's GetLineFromCharIndex counts from 1.
                string sBefore = Text.Substring(0, SelectionStart);
                return new Point(sBefore.Length - sBefore.LastIndexOf('\n') - 1, sBefore.Split('\n').Length - 1);
            }
        }

        /// <summary>
        /// Selects the next occurrence of sText and scrolls to it; returns false, changing
        /// nothing, when there is none.
        /// </summary>
        public bool Find(string sText, SearchOptions oOptions)
        {
            StringComparison oCompare = ((oOptions & SearchOptions.IgnoreCase) != 0) ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            string sAll = Text;
            int iFrom = SelectionStart;
            if ((oOptions & SearchOptions.NextToSelection) != 0) iFrom += SelectionLength;
            int iHit = sAll.IndexOf(sText, Math.Min(iFrom, sAll.Length), oCompare);
            // WholeDocument wraps round to the top.
            if ((iHit < 0) && ((oOptions & SearchOptions.WholeDocument) != 0)) iHit = sAll.IndexOf(sText, oCompare);
            if (iHit < 0) return false;
            Select(iHit, sText.Length);
            ScrollToCaret();
            return true;
        }

        /// <summary>
        /// Puts the caret at the start of line iLine (from 0), held to the first and last line.
        /// </summary>
        public void MoveToLine(int iLine)
        {
            iLine = Math.Max(0, Math.Min(iLine, Lines.Length - 1));
            Select(GetFirstCharIndexFromLine(iLine), 0);
            ScrollToCaret();
        }
    }

    /// <summary>Settings that are a set of option flags.</summary>
    public class EditorSettings<TOptions>
    {
        /// <summary>The option flags.</summary>
        public TOptions Options { get; set; }
    }

    /// <summary>Brace matching settings.</summary>
    public class BracesSettings
    {
        /// <summary>The colour behind matched braces.</summary>
        public Color BackColor { get; set; }
    }

    /// <summary>Gutter settings.</summary>
    public class GutterSettings : EditorSettings<GutterOptions>
    {
        /// <summary>The gutter's colour.</summary>
        public Color BrushColor { get; set; }
        /// <summary>The colour behind line numbers.</summary>
        public Color LineNumbersBackColor { get; set; }
    }

    /// <summary>Outlining (folding) settings.</summary>
    public class OutliningSettings
    {
        /// <summary>Whether blocks may be folded.</summary>
        public bool AllowOutlining { get; set; }

        /// <summary>
        /// Folds every block down to its definition line. The real component draws the
        /// folding; this stand-in shows the text unfolded.
        /// </summary>
        public void CollapseToDefinitions()
        {
        }
    }

    /// <summary>Gutter options.</summary>
    [Flags]
    public enum GutterOptions
    {
        ExpandUsesMultipleLevels = 1,
        ProcedureOutlining = 2,
        AllowCollapsingProcedures = 4
    }

    /// <summary>Line separator options.</summary>
    [Flags]
    public enum SeparatorOptions
    {
        AllowLoadStyle = 1,
        AlwaysDrawing = 2,
        LoadStyle = 4
    }

    /// <summary>Scrolling options.</summary>
    [Flags]
    public enum ScrollingOptions
    {
        AllowEndOf2D = 1,
        Beyond2D = 2,
        ShowScrollHint = 4
    }

    /// <summary>Selection options.</summary>
    [Flags]
    public enum SelectionOptions
    {
        ActivePersistence = 1,
        ColumnMode = 2,
        OneContainer = 4
    }
}

namespace QWhale.Editor.TextSource
{
    /// <summary>Notification flags of a text source.</summary>
    [Flags]
    public enum NotifyState
    {
        SearchHitWasAt0 = 1
    }

    /// <summary>A text source's state.</summary>
    public interface ITextSource
    {
        /// <summary>Notification flags.</summary>
        NotifyState State { get; set; }
    }

    /// <summary>
    /// The text an editor shows.
    /// </summary>
    public class TextSource : ITextSource
    {
        internal SyntaxEdit Owner;

        /// <summary>The lexer that colours the text.</summary>
        public JScriptNETParser Lexer { get; set; }
        /// <summary>Notification flags.</summary>
        public NotifyState State { get; set; }

        /// <summary>
        /// Reads the whole stream in the given encoding into the editor that holds this source.
        /// </summary>
        public void LoadStream(Stream oStream, Encoding oEncoding)
        {
            Owner.Text = new StreamReader(oStream, oEncoding).ReadToEnd();
        }
    }
}

namespace QWhale.Syntax
{
    /// <summary>Lexer options.</summary>
    [Flags]
    public enum SyntaxOptions
    {
        FoldingCurlyBrace = 1,
        FoldingCommentBlocks = 2
    }

    /// <summary>Search options.</summary>
    [Flags]
    public enum SearchOptions
    {
        /// <summary>Letters match in either case.</summary>
        IgnoreCase = 1,
        /// <summary>Search from just past the selection rather than from its start.</summary>
        NextToSelection = 2,
        /// <summary>Wrap round to the top when the end is reached.</summary>
        WholeDocument = 4
    }
}

namespace QWhale.Syntax.Parsers
{
    /// <summary>
    /// The JScript.NET lexer; its settings are kept for the real component's colouring.
    /// </summary>
    public class JScriptNETParser
    {
        /// <summary>The lexer's starting state.</summary>
        public uint DefaultState { get; set; }
        /// <summary>Lexer options.</summary>
        public SyntaxOptions Options { get; set; }
        /// <summary>The colouring scheme, as XML.</summary>
        public string XmlScheme { get; set; }
        /// <summary>The assemblies whose types code completion offers.</summary>
        public CompletionRepository CompletionRepository { get; } = new CompletionRepository();
    }

    /// <summary>
    /// The assemblies whose types code completion offers.
    /// </summary>
    public class CompletionRepository
    {
        private readonly List<Assembly> oAssemblies = new List<Assembly>();

        /// <summary>Registers the framework's core assemblies.</summary>
        public void RegisterDefaultAssemblies()
        {
            RegisterAssembly(typeof(object).Assembly);
            RegisterAssembly(typeof(Uri).Assembly);
        }

        /// <summary>Registers an assembly.</summary>
        public void RegisterAssembly(Assembly oAssembly)
        {
            oAssemblies.Add(oAssembly);
        }
    }
}
