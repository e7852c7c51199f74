// Stand-in for the HTML editor GuruComponents.Netrix (not available; it is built on MSHTML): a
// plain WinForms control that keeps the HTML it is given in a text box and shows it as text.
// Commands act on that text at the caret or selection: formatting wraps the selection in tags,
// inserted elements are written at the caret, and changing an element rewrites its piece of
// the text.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GuruComponents.Netrix.Events;
using GuruComponents.Netrix.HtmlFormatting;
using GuruComponents.Netrix.WebEditing;
using GuruComponents.Netrix.WebEditing.Elements;

namespace GuruComponents.Netrix
{
    public interface IHtmlEditor
    {
        void LoadHtml(string html);
        string GetRawHtml();
        void InvokeCommand(CommandID command);
    }

    /// <summary>
    /// Called when the clipboard holds an image instead of text at a paste.
    /// </summary>
    public interface IImagePasteCallback
    {
        void PasteImage();
    }

    /// <summary>
    /// Services the editor's plug-ins share.
    /// </summary>
    public class NetrixServiceProvider : ServiceContainer
    {
    }

    public class PanelEditContainer
    {
        public IImagePasteCallback ImagePasteCallback { get; set; }
    }

    public enum Alignment { Left, Center, Right, Justify }

    public enum HtmlFormat { Normal, Heading1, Heading2, Heading3, Heading4, OrderedList, UnorderedList }

    public class HtmlEditor : UserControl, IHtmlEditor
    {
        private readonly TextBox _text;
        private readonly TextFormatting _textFormatting;
        private readonly TextFormatting _cssTextFormatting;
        private readonly EditorDocument _document;
        private readonly Selection _selection;
        private readonly DocumentStructure _documentStructure;
        private readonly PanelEditContainer _panelEditContainer = new PanelEditContainer();
        private readonly Dictionary<CommandID, Action> _commands = new Dictionary<CommandID, Action>();
        private int _lastSelectionStart = -1;
        private int _lastSelectionLength = -1;
        private ElementRange _lastElement;
        /// <summary>
        /// The text box keeps one undo step; undoing that step again redoes it.
        /// </summary>
        private bool _undone;
        private bool _undoing;

        public HtmlEditor()
        {
            _text = new TextBox
            {
                Multiline = true,
                AcceptsReturn = true,
                WordWrap = false,
                ScrollBars = ScrollBars.Both,
                HideSelection = false,
                Dock = DockStyle.Fill,
                // The editor's owner shows its own menu (ShowContextMenu).
                ContextMenu = new ContextMenu(),
            };
            Controls.Add(_text);

            _textFormatting = new TextFormatting(this, false);
            _cssTextFormatting = new TextFormatting(this, true);
            _document = new EditorDocument(this);
            _selection = new Selection(this);
            _documentStructure = new DocumentStructure(this);

            _text.TextChanged += Text_TextChanged;
            _text.KeyDown += Text_KeyDown;
            _text.KeyUp += (s, e) => CheckCaret(false);
            _text.KeyPress += (s, e) => OnKeyPress(e);
            _text.MouseUp += Text_MouseUp;
            _text.Click += (s, e) => OnClick(e);
            _text.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            _text.DragEnter += (s, e) => OnDragEnter(e);
            _text.DragOver += (s, e) => OnDragOver(e);
            _text.DragDrop += (s, e) => OnDragDrop(e);
        }

        #region properties the designer sets

        public DockStyle DockToolbar { get; set; }
        public bool FlatScrollBars { get; set; }
        public IHtmlFormatterOptions HtmlFormatterOptions { get; set; } = new HtmlFormatterOptions();
        public bool IsFileBasedDocument { get; set; }
        public bool MenuStripVisible { get; set; }
        public IWebProxy Proxy { get; set; }
        public bool ScriptEnabled { get; set; }
        public IServiceProvider ServiceProvider { get; set; }
        public bool ShowHorizontalRuler { get; set; }
        public bool ShowVerticalRuler { get; set; }
        public bool StatusStripVisible { get; set; }
        public string TempFile { get; set; }
        public bool ToolbarVisible { get; set; }
        public string UserAgent { get; set; }

        #endregion

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                _text.AllowDrop = value;
            }
        }

        /// <summary>
        /// Whether the Tab key goes into the document instead of moving the focus.
        /// </summary>
        public bool HandleTAB
        {
            get { return _text.AcceptsTab; }
            set { _text.AcceptsTab = value; }
        }

        /// <summary>
        /// Address of the document; relative links resolve against it.
        /// </summary>
        public string Url { get; set; }

        public event EventHandler ContentChanged;
        public event EventHandler ReadyStateComplete;
        public event ShowContextMenuEventHandler ShowContextMenu;
        public event HtmlElementChangedHandler HtmlElementChanged;

        /// <summary>
        /// The selected text without its markup.
        /// </summary>
        public string SelectedText
        {
            get { return HtmlText.ToText(_text.SelectedText); }
        }

        public ITextFormatting TextFormatting { get { return _textFormatting; } }

        /// <summary>
        /// Formatting written as style attributes rather than tags.
        /// </summary>
        public ICssTextFormatting CssTextFormatting { get { return _cssTextFormatting; } }

        public IDocument Document { get { return _document; } }

        public ISelection Selection { get { return _selection; } }

        public IDocumentStructure DocumentStructure { get { return _documentStructure; } }

        public PanelEditContainer PanelEditContainer { get { return _panelEditContainer; } }

        public new void Focus()
        {
            _text.Focus();
        }

        public void Cut()
        {
            _text.Cut();
        }

        public void Copy()
        {
            _text.Copy();
        }

        /// <summary>
        /// Text is pasted as text (its markup characters escaped, its lines as line breaks); an
        /// image goes to the ImagePasteCallback.
        /// </summary>
        public void Paste()
        {
            if (Clipboard.ContainsText())
            {
                InsertHtmlAtSelection(HtmlText.Encode(Clipboard.GetText()).Replace("\r\n", "<br>\r\n"), false);
            }
            else if (Clipboard.ContainsImage() && _panelEditContainer.ImagePasteCallback != null)
            {
                _panelEditContainer.ImagePasteCallback.PasteImage();
            }
        }

        public void Undo()
        {
            if (_text.CanUndo)
            {
                _undoing = true;
                _text.Undo();
                _undoing = false;
                _undone = true;
            }
        }

        public void Redo()
        {
            if (_undone)
            {
                Undo();
                _undone = false;
            }
        }

        /// <summary>
        /// Shows a new document; the caret goes to the start of its body. ReadyStateComplete
        /// follows at once.
        /// </summary>
        public void LoadHtml(string html)
        {
            Element element;
            foreach (var reference in _elements)
            {
                if (reference.TryGetTarget(out element))
                {
                    element._start = -1;
                }
            }
            _elements.Clear();
            _text.Text = html ?? "";
            _text.ClearUndo();
            _undone = false;
            Match body = Regex.Match(_text.Text, @"<body\b[^>]*>", RegexOptions.IgnoreCase);
            _text.Select(body.Success ? body.Index + body.Length : 0, 0);
            ReadyStateComplete?.Invoke(this, EventArgs.Empty);
            CheckCaret(true);
        }

        public string GetRawHtml()
        {
            return _text.Text;
        }

        /// <summary>
        /// The stand-in keeps the text as it was given and edited and lays nothing out anew, so
        /// the options change nothing.
        /// </summary>
        public string GetFormattedHtml(IHtmlFormatterOptions options)
        {
            return _text.Text;
        }

        /// <summary>
        /// A new element that is not yet in the document.
        /// </summary>
        public IElement CreateElement(string tagName)
        {
            return Element.Create(this, tagName);
        }

        public void InsertElementAtCaret(IElement element)
        {
            var e = (Element)element;
            e.Detach();
            int pos = SelectionEnd;
            ReplaceRange(pos, 0, e.Outer);
            e.Attach(pos);
            Select(pos + e.Outer.Length, 0);
        }

        public void InsertTextAtCaret(string text)
        {
            InsertHtmlAtSelection(HtmlText.Encode(text), false);
        }

        /// <summary>
        /// Searches the text of the body (not its markup) and selects the match.
        /// </summary>
        public bool Find(string text, bool forward, bool matchCase, bool fromStart)
        {
            int from = fromStart ? (forward ? 0 : Html.Length) : (forward ? SelectionEnd : SelectionStart);
            int index = FindText(text, forward, matchCase, from);
            if (index < 0)
            {
                return false;
            }
            Select(index, HtmlText.Encode(text).Length);
            return true;
        }

        /// <summary>
        /// Replaces every match; returns how many there were.
        /// </summary>
        public int Replace(string text, string replacement, bool forward, bool matchCase, bool fromStart)
        {
            var matches = new List<int>();
            int length = HtmlText.Encode(text).Length;
            for (int i = FindText(text, true, matchCase, 0); i >= 0; i = FindText(text, true, matchCase, i + length))
            {
                matches.Add(i);
            }
            for (int i = matches.Count - 1; i >= 0; i--)
            {
                ReplaceRange(matches[i], length, HtmlText.Encode(replacement));
            }
            return matches.Count;
        }

        /// <summary>
        /// Replaces the selected match, or else the next one after the caret.
        /// </summary>
        public bool ReplaceNext(string text, string replacement, bool forward, bool matchCase, bool fromStart)
        {
            string needle = HtmlText.Encode(text);
            bool selected = needle != "" && string.Equals(_text.SelectedText, needle, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            if (!selected && !Find(text, forward, matchCase, fromStart))
            {
                return false;
            }
            InsertHtmlAtSelection(HtmlText.Encode(replacement), false);
            return true;
        }

        /// <summary>
        /// Runs a command a plug-in (the table designer) registered.
        /// </summary>
        public void InvokeCommand(CommandID command)
        {
            Action action;
            if (!_commands.TryGetValue(command, out action))
            {
                throw new NotSupportedException("No command registered for " + command);
            }
            action();
        }

        public void IncreaseFontSize()
        {
            WrapSelection("big");
        }

        public void DecreaseFontSize()
        {
            WrapSelection("small");
        }

        /// <summary>
        /// Gives the selection a font; "" takes back the font set around it. Nothing changes when
        /// nothing is selected or the font is already the one at the selection.
        /// </summary>
        public void SetFontFamily(string family)
        {
            if (_text.SelectionLength == 0 || family == _textFormatting.FontName)
            {
                return;
            }
            if (family == "")
            {
                GetEnclosingElement((n, a) => HtmlText.GetStyle(a, "font-family") != null)?.Unwrap();
            }
            else
            {
                WrapSelection("span", "style", "font-family: " + family);
            }
        }

        #region used by the parts of the stand-in

        internal string Html { get { return _text.Text; } }

        internal int SelectionStart { get { return _text.SelectionStart; } }

        internal int SelectionLength { get { return _text.SelectionLength; } }

        internal int SelectionEnd { get { return _text.SelectionStart + _text.SelectionLength; } }

        internal string SelectedHtml { get { return _text.SelectedText; } }

        /// <summary>
        /// The caret or selection moved, or the text changed.
        /// </summary>
        internal event EventHandler CaretMoved;

        /// <summary>
        /// A key went down; handlers may mark it handled before the owner sees it.
        /// </summary>
        internal event KeyEventHandler EditorKeyDown;

        internal event ShowContextMenuEventHandler ContextMenuRequested;

        /// <summary>
        /// Elements handed out that stand in the text; ReplaceRange keeps their positions.
        /// </summary>
        private readonly List<WeakReference<Element>> _elements = new List<WeakReference<Element>>();

        internal void Register(Element element)
        {
            _elements.Add(new WeakReference<Element>(element));
        }

        internal void RegisterCommand(CommandID command, Action action)
        {
            _commands[command] = action;
        }

        /// <summary>
        /// Replaces a range of the text as one undo step. The selection and the elements keep
        /// their place in the text around it; elements inside the range are gone, except the
        /// one whose start tag is being rewritten (keep).
        /// </summary>
        internal void ReplaceRange(int start, int length, string text, Element keep = null)
        {
            int selectionStart = _text.SelectionStart;
            int selectionEnd = selectionStart + _text.SelectionLength;
            int delta = text.Length - length;
            Func<int, int> map = p => p <= start ? p : p >= start + length ? p + delta : start + text.Length;

            Element element;
            _elements.RemoveAll(r => !r.TryGetTarget(out element) || element._start < 0);
            foreach (var reference in _elements)
            {
                if (reference.TryGetTarget(out element) && element != keep)
                {
                    if (element._start >= start + length)
                    {
                        element._start += delta;
                    }
                    else if (element._start >= start)
                    {
                        element._start = -1;
                    }
                }
            }

            _text.Select(start, length);
            _text.Paste(text);
            int newStart = map(selectionStart);
            _text.Select(newStart, map(selectionEnd) - newStart);
        }

        internal void Select(int start, int length)
        {
            _text.Select(start, length);
            CheckCaret(false);
        }

        internal void InsertHtmlAtSelection(string html, bool select)
        {
            int start = SelectionStart;
            ReplaceRange(start, SelectionLength, html);
            Select(select ? start : start + html.Length, select ? html.Length : 0);
        }

        /// <summary>
        /// Puts the selection into a new element (attribute names and values in pairs) and
        /// selects its content again.
        /// </summary>
        internal Element WrapSelection(string name, params string[] attributes)
        {
            var list = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < attributes.Length; i += 2)
            {
                list.Add(new KeyValuePair<string, string>(attributes[i], attributes[i + 1]));
            }
            string inner = HtmlText.IsVoid(name) ? "" : _text.SelectedText;
            Element e = Element.Create(this, name, list, inner);
            int start = SelectionStart;
            ReplaceRange(start, SelectionLength, e.Outer);
            e.Attach(start);
            Select(start + e.StartTagLength, inner.Length);
            return e;
        }

        internal Element GetEnclosingElement(Func<string, string, bool> filter)
        {
            ElementRange range = HtmlText.FindEnclosing(Html, SelectionStart, filter);
            return range == null ? null : Element.FromRange(this, range);
        }

        internal Element GetEnclosingElement(params string[] names)
        {
            return GetEnclosingElement((n, a) => names.Contains(n));
        }

        #endregion

        private int FindText(string text, bool forward, bool matchCase, int from)
        {
            string needle = HtmlText.Encode(text);
            string html = Html;
            if (needle == "")
            {
                return -1;
            }
            Match bodyStart = Regex.Match(html, @"<body\b[^>]*>", RegexOptions.IgnoreCase);
            int low = bodyStart.Success ? bodyStart.Index + bodyStart.Length : 0;
            int high = html.LastIndexOf("</body", StringComparison.OrdinalIgnoreCase);
            if (high < low)
            {
                high = html.Length;
            }
            var tags = HtmlText.GetTagRanges(html);
            StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

            int index = forward ? Next(html, needle, Math.Max(from, low), comparison) : Previous(html, needle, Math.Min(from, high), comparison);
            while (index >= 0 && (index < low || index + needle.Length > high || tags.Any(t => index < t.Item2 && index + needle.Length > t.Item1)))
            {
                index = forward ? Next(html, needle, index + 1, comparison) : Previous(html, needle, index + needle.Length - 1, comparison);
                if (forward ? index + needle.Length > high : index < low)
                {
                    return -1;
                }
            }
            return index;
        }

        private static int Next(string html, string needle, int from, StringComparison comparison)
        {
            return from > html.Length ? -1 : html.IndexOf(needle, from, comparison);
        }

        /// <summary>
        /// The last match that ends at or before the given position.
        /// </summary>
        private static int Previous(string html, string needle, int end, StringComparison comparison)
        {
            return end < needle.Length ? -1 : html.LastIndexOf(needle, end - 1, comparison);
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            if (!_undoing)
            {
                _undone = false;
            }
            ContentChanged?.Invoke(this, EventArgs.Empty);
            CheckCaret(true);
        }

        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            EditorKeyDown?.Invoke(this, e);
            if (!e.Handled)
            {
                OnKeyDown(e);
            }
        }

        private void Text_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && _text.SelectionLength == 0)
            {
                _text.Select(_text.GetCharIndexFromPosition(e.Location), 0);
            }
            CheckCaret(false);
            if (e.Button == MouseButtons.Right)
            {
                var args = new ShowContextMenuEventArgs(_text.PointToScreen(e.Location));
                ContextMenuRequested?.Invoke(this, args);
                ShowContextMenu?.Invoke(this, args);
            }
        }

        /// <summary>
        /// Tells of a moved selection and of a new element around the caret.
        /// </summary>
        private void CheckCaret(bool textChanged)
        {
            if (!textChanged && _text.SelectionStart == _lastSelectionStart && _text.SelectionLength == _lastSelectionLength)
            {
                return;
            }
            _lastSelectionStart = _text.SelectionStart;
            _lastSelectionLength = _text.SelectionLength;
            _selection.RaiseSelectionChanged(_lastSelectionStart, _lastSelectionLength);

            ElementRange range = HtmlText.FindEnclosing(Html, SelectionStart, n => true);
            bool same = range == null ? _lastElement == null
                : _lastElement != null && range.Start == _lastElement.Start && range.End == _lastElement.End && range.Name == _lastElement.Name && range.Attributes == _lastElement.Attributes;
            _lastElement = range;
            if (!same)
            {
                HtmlElementChanged?.Invoke(this, new HtmlElementChangedEventArgs(range == null ? null : Element.FromRange(this, range)));
            }
            CaretMoved?.Invoke(this, EventArgs.Empty);
        }
    }
}
