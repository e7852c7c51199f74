/*
 * Provides a Markdown editing control that hosts an AvalonEdit text editor inside a WinForms tab
 * page, with a properties tab and a WebView2 preview tab. Toolbar handlers either wrap the current
 * selection in opening and closing markup or insert generated text at the caret, mostly through
 * InsertElement and InsertText, and several use undo groups so that one undo reverts one button
 * press. The control also registers itself as a background renderer: the search handlers fill
 * searchIndexes and txtSegColl, and Draw paints those segments, using indexCounter to mark the
 * focused match. The constructor must run InitializeComponent before touching any control, and the
 * WebView2 core is created later, on Load. A timer periodically publishes word counts and the
 * caret offset to the shared project data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using DALogic;
using LanleBex.Logic.Web;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using ICSharpCode.AvalonEdit.Rendering;
using InformationManagerLogic;
using InformationManagerLogic.Export.Macro;
using InformationManagerLogic.Model;
using InformationManagerLogic.Table;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Utils.Observer;


namespace InformationManagerWin.controls
{
    /// <summary>
    /// Editor control for Markdown nodes that also implements IBackgroundRenderer, so AvalonEdit
    /// calls its Draw method to paint search highlights behind the text.
    /// </summary>
    public class MarkdownControl : AEditorControl, IBackgroundRenderer
    {
        /// <summary>
        /// Selects which alignment macro InsertAlign wraps around the text; there is no entry for
        /// left alignment.
        /// </summary>
        private enum Align
        {
            Center,
            Right,
            Justify
        }

        public MarkdownControl()
        {
            // Must come first, because every control used below is created inside
            // InitializeComponent.
            InitializeComponent();

            EditorType = InformationManagerLogic.Model.NodeSettings.EditorType.Markdown;
            // Hands the designer-created metatag control, title label and draft checkbox to the
            // inherited fields, so inherited members can reach them.
            _metatagControl = metatagControl;
            _labelTitle = labelTitle;
            _checkBoxDraft = checkBoxDraft;

            // The editor receives a back reference to this control before InitEditor runs.
            editorInput.MDControl = this;
            editorInput.InitEditor();
            //Since the AvalonEdit Plugin change, there is a problem with the drag enter event in the child element host
            //we have to do this
            editorInput.AvalonEditor.AllowDrop = true;

            //Add backgroundrenderer to code editor
            editorInput.AvalonEditor.TextArea.TextView.BackgroundRenderers.Add(this);

            //Attach paste handler.
            foreach (var c in editorInput.AvalonEditor.TextArea.CommandBindings.Cast<CommandBinding>())
                if (c.Command == ApplicationCommands.Paste)
                {
                    // Hooks the preview stage of the existing Paste binding so image pastes can be
                    // diverted before the text paste runs; only the first matching binding is
                    // hooked.
                    c.PreviewCanExecute += this.pasteCommandBinding_PreviewCanExecute;
                    break;
                }

            //ReWire shortcuts
            RemoveBinding(AvalonEditCommands.IndentSelection);

            //Set up syntax highlighting
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // Loads the Markdown highlighting definition from the syntax folder beside the
                // application; this block is skipped in the designer, where that file is not
                // loaded.
                using (var xmlReader = new XmlTextReader(File.OpenRead(Path.Combine(GlobalFunctions.GetApplicationPath(),
                    @"syntax\" + "Markdown.xshd"))))
                {
                    // With no resolver, the XML reader does not fetch external resources
                    // referenced by the definition file.
                    xmlReader.XmlResolver = null;
                    editorInput.AvalonEditor.SyntaxHighlighting =

                        HighlightingLoader.Load(xmlReader, HighlightingManager.Instance);
                }
                editorInput.AvalonEditor.Text = "";

                editorInput.AvalonEditor.ShowLineNumbers = true;
                // The editor starts disabled and stays that way until EnableEditor(true) is
                // called.
                editorInput.IsEnabled = false;
            }

            using (var graphics = CreateGraphics())
            {
                // Rounds the DPI scale down to a multiple of 0.5 through integer division. For
                // example, 144 DPI gives 150, then 150/50*50 = 150, so the scale is 1.5; 120 DPI
                // gives 125, then 125/50*50 = 100, so the scale is 1.0 and nothing changes.
                var scale = (int) Math.Floor(Math.Max(graphics.DpiX, graphics.DpiY) / 96.0 * 100) / 50 * 50 / 100.0;
                if (scale > 1)
                {
                    // Enlarges the toolbar icon size by the rounded scale; AutoSize is then turned
                    // off so the strip keeps the enlarged layout.
                    var w = (int) (toolStripContent.ImageScalingSize.Width * scale);
                    var h = (int) (toolStripContent.ImageScalingSize.Height * scale);
                    toolStripContent.ImageScalingSize = new System.Drawing.Size(w, h);
                    toolStripContent.AutoSize = false;
                }
            }
        }


        /// <summary>
        /// The renderer draws on the background layer, behind the text; the search handlers also
        /// pass this value to InvalidateLayer to force a repaint.
        /// </summary>
        public KnownLayer Layer => KnownLayer.Background;

        /// <summary>
        /// Removes only the first binding for the given command, then returns at once, so the
        /// collection is not enumerated further after it has been changed.
        /// </summary>
        private void RemoveBinding(RoutedCommand cmd)
        {
            var bindings = editorInput.AvalonEditor.TextArea.CommandBindings;
            foreach (CommandBinding b in bindings)
                if (b.Command == cmd)
                {
                    bindings.Remove(b);
                    return;
                }
        }

        /// <summary>
        /// Offsets of every case-insensitive match of the current search text, recomputed whenever
        /// a search event runs.
        /// </summary>
        private List<int> searchIndexes;
        /// <summary>
        /// Segments that Draw paints; rebuilt only when the search text changes.
        /// </summary>
        private TextSegmentCollection<TextSegment> txtSegColl;
        /// <summary>
        /// Index into searchIndexes of the focused match; Draw paints this match in a different
        /// color.
        /// </summary>
        private int indexCounter;

        /// <summary>
        /// Setting the logic also forwards it to the hosted editor, so both always share one
        /// instance.
        /// </summary>
        public override ProjectLogic Logic
        {
            get => _logic;
            set
            {
                _logic = value;
                editorInput.Logic = _logic;
            }
        }

        public override void SetText(string s)
        {
            editorInput.AvalonEditor.Text = s;
            // Index 2 is the preview tab, the third page added to the tab control; if it is open,
            // the new text is re-rendered at once.
            if (tabControlContent.SelectedIndex == 2)
            {
                tabPagePreview_Enter(null, null);
            }
        }

        /// <summary>
        /// Creates the WebView2 core with a user data folder under the temp directory.
        /// CreationProperties has to be set before EnsureCoreWebView2Async, because it only applies
        /// to the core created by that call.
        /// </summary>
        public async Task InitializeAsync()
        {
            var userDataFolder = Path.Combine(Path.GetTempPath(), "DA-HelpCreator");
            webBrowserPreview.CreationProperties = new CoreWebView2CreationProperties
            {
                UserDataFolder = userDataFolder
            };
            await webBrowserPreview.EnsureCoreWebView2Async(null, null);
        }

        /// <summary>
        /// Clipboard contains image.
        /// Do checks.
        /// </summary>
        private void pasteCommandBinding_PreviewCanExecute(object sender,
            CanExecuteRoutedEventArgs e)
        {
            // Only reacts when the paste comes from this editor's text area and the clipboard
            // holds an image. Setting CanExecute to false and Handled to true stops AvalonEdit's
            // own text paste.
            if (sender == editorInput.AvalonEditor.TextArea && Clipboard.ContainsImage())
            {
                InsertImageFromClipboard();
                e.CanExecute = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by keyboard paste and the Paste button. Nothing is inserted when the dialog is
        /// cancelled.
        /// </summary>
        private void InsertImageFromClipboard()
        {
            var imageDialog = new InsertImageDialog();
            if (imageDialog.ShowDialog() == DialogResult.OK)
            {
                var markdownCode = _editorLogic.GenerateImage(imageDialog.FileName, imageDialog.AlternateText,
                    imageDialog.Title, imageDialog.Caption);
                InsertText(markdownCode);
                // Observers are told to refresh after the image markup has been inserted.
                ProjectLogic.Instance.ProjectData.NotifyObservers(new Notification(Notification.Type.UpdateRichText));
            }
        }

        /// <summary>
        /// Copies a chosen file into the selected node's folder and inserts a Markdown link to it
        /// by file name; for example, C:\docs\report.pdf is inserted as [report.pdf](report.pdf).
        /// </summary>
        public void toolButtonInsertFile_Click(object sender, EventArgs e)
        {
            //file to insert
            var dlg = new OpenFileDialog();
            dlg.Filter = GUIConsts.ALL_FILES_FILTER;
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                //insertPath
                var node = ProjectLogic.Instance.ProjectData.SelectedNode;
                //add file to nodefolder of selected node
                //label of the copied file using getfilename
                var label = Path.GetFileName(dlg.FileName);

                // If the node already has a file with this name, answering No cancels the whole
                // operation before anything is copied.
                if (TreeHelper.FileExistsInNode(node, label))
                    if (MessageBox.Show(AppResources.MarkdownControl_FileAlreadyExistsMsg, AppResources.Question,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                InformationManagerLogic.FileOperations.FileSystem.CopyFileToNodeFolder(node, dlg.FileName, true);


                //insert a markdown link
                var markdownCode = "[" + label + "](" + label + ")";
                // Here observers are notified before the link text is inserted, which is the
                // reverse of the image path.
                ProjectLogic.Instance.ProjectData.NotifyObservers(new Notification(Notification.Type.UpdateRichText));
                InsertText(markdownCode);
            }
        }


        public void ShowPreview()
        {
        }

        public override void ResetTab()
        {
            tabControlContent.SelectedIndex = 0; //Go to editor on load.
        }

        public void buttonH1_Click(object sender, EventArgs e)
        {
            // Without a selection, only the opening marker is put at the start of the caret's
            // line; with a selection, the selection is wrapped in both markers.
            InsertHeading("# ", " #");
        }

        public override void UpdateNodeSelection()
        {
            UpdateCommonControls();
        }

        /// <summary>
        /// Groups the edit so a single undo reverts it. For example, selecting "Intro" and pressing
        /// H2 gives "## Intro ##"; with no selection, "## " is placed at the start of the line.
        /// </summary>
        private void InsertHeading(string startHeader, string endHeader)
        {
            var selectedText = editorInput.AvalonEditor.SelectedText;
            editorInput.AvalonEditor.Document.UndoStack.StartContinuedUndoGroup();

            if (selectedText.Length == 0)
                InsertTextAtLineStart(startHeader);
            else
                InsertElement(startHeader, endHeader);
            editorInput.AvalonEditor.Document.UndoStack.EndUndoGroup();
        }


        private void InsertElement(string startElement, string endElement)
        {
            var start = editorInput.AvalonEditor.SelectionStart;
            var length = editorInput.AvalonEditor.SelectionLength;
            // The closing position is computed before the opening insert and is shifted by the
            // opening tag's length. For example, a selection at 10 of length 5 wrapped in "**"
            // puts the closing tag at 17, right after the text that now spans 12 to 17.
            var endPos = length + startElement.Length + start;
            // BeginUpdate and EndUpdate batch both inserts into one document change.
            editorInput.AvalonEditor.Document.BeginUpdate();

            editorInput.AvalonEditor.Document.Insert(start, startElement);
            editorInput.AvalonEditor.Document.Insert(endPos, endElement);

            //fix cursor and selected text
            editorInput.AvalonEditor.SelectionStart = start + startElement.Length;
            editorInput.AvalonEditor.SelectionLength = length;


            editorInput.AvalonEditor.Document.EndUpdate();
        }

        /// <summary>
        /// Replaces the selection, if any, with the text and leaves the caret just after it.
        /// </summary>
        private void InsertText(string text)
        {
            var start = editorInput.AvalonEditor.SelectionStart;
            var length = editorInput.AvalonEditor.SelectionLength;
            // Cut removes the selected text, and the removed text ends up on the clipboard.
            if (length > 0) editorInput.AvalonEditor.Cut();

            editorInput.AvalonEditor.Document.Insert(start, text);


            editorInput.AvalonEditor.SelectionStart = start + text.Length;
            editorInput.AvalonEditor.SelectionLength = 0;
        }

        /// <summary>
        /// Inserts at the start of the caret's line, whatever column the caret is in.
        /// </summary>
        private void InsertTextAtLineStart(string text)
        {
            var start = editorInput.AvalonEditor.CaretOffset;

            var line = editorInput.AvalonEditor.Document.GetLineByOffset(start);

            editorInput.AvalonEditor.Document.Insert(line.Offset, text);
        }

        public override void InsertComment(string text)
        {
            InsertText(text);
        }

        internal void buttonCut_Click(object sender, EventArgs e)
        {
            editorInput.AvalonEditor.Cut();
        }

        internal void buttonCopy_Click(object sender, EventArgs e)
        {
            editorInput.AvalonEditor.Copy();
        }

        internal void buttonPaste_Click(object sender, EventArgs e)
        {
            // The toolbar Paste button sends images through the same dialog as keyboard paste;
            // other clipboard content is pasted normally.
            if (Clipboard.ContainsImage())
            {
                InsertImageFromClipboard();
                return;
            }

            editorInput.AvalonEditor.Paste();
        }


        public void buttonH2_Click(object sender, EventArgs e)
        {
            InsertHeading("## ", " ##");
        }

        public void buttonH3_Click(object sender, EventArgs e)
        {
            InsertHeading("### ", " ###");
        }

       

        public void btnH4_Click(object sender, EventArgs e)
        {
            InsertHeading("#### ", " ####");
        }

        public void buttonBold_Click(object sender, EventArgs e)
        {
            InsertElement("**", "**");
        }

        private void toolbuttonKdb_Click(object sender, EventArgs e)
        {
            InsertElement("<kbd>", "</kbd>");
        }


        public void buttonItalic_Click(object sender, EventArgs e)
        {
            InsertElement("*", "*");
        }

        public void buttonInsertLine_Click(object sender, EventArgs e)
        {
            // Surrounds the rule with line breaks so it stands on its own line.
            InsertText(Environment.NewLine + "----------" + Environment.NewLine);
        }

        public void buttonTime_Click(object sender, EventArgs e)
        {
            InsertText(_editorLogic.GenerateDateString());
        }

        /// <summary>
        /// If the clipboard holds a URL, the link dialog is opened with it prefilled.
        /// </summary>
        public void buttonInsertLink_Click(object sender, EventArgs e)
        {
            string pasteUrl = MainForm.GetURLFromClipboard();
            EditorDialogs.LinkDialog dlg;
            if (!String.IsNullOrEmpty(pasteUrl))
                dlg = new EditorDialogs.LinkDialog(ProjectLogic.Instance.ProjectData.SelectedNode, pasteUrl);
            else
                dlg = new EditorDialogs.LinkDialog(ProjectLogic.Instance.ProjectData.SelectedNode);
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var text = editorInput.AvalonEditor.SelectedText;
                var result = _editorLogic.GenerateLink(text, dlg.Link, dlg.Title, dlg.Blank, dlg.Rel);
                // The generated link replaces the selection; with an empty selection it is
                // inserted at the caret.
                editorInput.AvalonEditor.SelectedText = result;
            }
        }

        public void buttonInsertPic_Click(object sender, EventArgs e)
        {
            var selectedText = editorInput.AvalonEditor.SelectedText;

            var dlg = new EditorDialogs.ImageDialog(ProjectLogic.Instance.ProjectData.SelectedNode, selectedText);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var result = _editorLogic.GenerateImage(dlg.Link, dlg.AlternateText, dlg.TitleText, dlg.CaptionText);
                editorInput.AvalonEditor.SelectedText = result;
            }
        }

        /// <summary>
        /// The selection start is saved before the dialog opens so the caret can be placed just
        /// after the inserted abbreviation markup.
        /// </summary>
        public void buttonInsertAbbr_Click(object sender, EventArgs e)
        {
            var offset = editorInput.AvalonEditor.SelectionStart;
            var word = editorInput.AvalonEditor.SelectedText;

            var dlg = new Dialogs.AbbrDialog();
            dlg.Abbreviation = word;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var result = _editorLogic.GenerateAbbreviation(dlg.Abbreviation, dlg.FullText);
                editorInput.AvalonEditor.SelectedText = result;
                editorInput.AvalonEditor.SelectionLength = 0;
                editorInput.AvalonEditor.CaretOffset = offset + result.Length;
            }
        }

        public void buttonPreview_Click(object sender, EventArgs e)
        {
            // Writes the preview to a path and opens that path with the shell's default handler,
            // outside the embedded preview tab.
            System.Diagnostics.Process.Start(_logic.GeneratePreview(editorInput.AvalonEditor.Document.Text,
                InformationManagerLogic.Model.NodeSettings.EditorType.Markdown));
        }

        public void buttonCode_Click(object sender, EventArgs e)
        {
            // Without a selection, a tab is inserted at the start of the current line; with a
            // selection, the selection is wrapped in code tags.
            if (editorInput.AvalonEditor.SelectedText.Length == 0)
                editorInput.AvalonEditor.Document.Insert(GetOffsetForLineBegin(), "\t");
            else
                InsertElement("<code>", "</code>");
        }

        /// <summary>
        /// Offset of column 1 on the caret's line; line and column in TextLocation are 1-based.
        /// </summary>
        private int GetOffsetForLineBegin()
        {
            var currloc = GetTextLocation();
            var tabloc = new TextLocation(currloc.Line, 1);
            return editorInput.AvalonEditor.Document.GetOffset(tabloc);
        }

        private TextLocation GetTextLocation()
        {
            var offset = editorInput.AvalonEditor.CaretOffset;
            return editorInput.AvalonEditor.Document.GetLocation(offset);
        }

        /// <summary>
        /// Files whose label is recognized as an image become image markup; any other file becomes
        /// a link, using the selected text and the label as the target.
        /// </summary>
        public override void InsertLink(FileNode fileNode)
        {
            var text = editorInput.AvalonEditor.SelectedText;
            string result;
            if (InformationManagerLogic.FileOperations.FileSystem.IsImage(fileNode.Label))
                result = _editorLogic.GenerateImage(fileNode.Label, "", "", "");
            else
                result = _editorLogic.GenerateLink(text, fileNode.Label, "", false, "");

            editorInput.AvalonEditor.SelectedText = result;
        }

        public void buttonList_Click(object sender, EventArgs e)
        {
            InsertNumbering(false);
        }

        public void buttonOrderedList_Click(object sender, EventArgs e)
        {
            InsertNumbering(true);
        }


        /// <summary>
        /// Without a selection, inserts a single "- " or "1. " marker, starting a new line first
        /// unless the caret is already at column 1. With a selection, prefixes each line from the
        /// selection's first line onward; for example, three selected lines a, b, c become "1. a",
        /// "2. b", "3. c".
        /// </summary>
        private void InsertNumbering(bool numbered)
        {
            var text = editorInput.AvalonEditor.SelectedText;
            var txtLoc = GetTextLocation();
            string choice;
            if (text.Length == 0)
            {
                choice = "- ";
                if (numbered)
                    choice = "1. ";
                if (txtLoc.Column == 1) //if at beginning of line
                    InsertText(choice);
                else //if not at beginning of line, add newline
                    InsertText(Environment.NewLine + choice);
            }
            else
            {
                // All the per-line inserts form one undo step.
                editorInput.AvalonEditor.Document.UndoStack.StartContinuedUndoGroup();
                
                
                var offset = editorInput.AvalonEditor.SelectionStart;
                var line = editorInput.AvalonEditor.Document.GetLineByOffset(offset);
                var run = true;
                var num = 1;
                while (run)
                {
                    if (!numbered)
                        editorInput.AvalonEditor.Document.Insert(line.Offset, "- ");
                    else
                        editorInput.AvalonEditor.Document.Insert(line.Offset, num + ". ");
                    
                    // Stops at the end of the document, or once the next line starts at or past
                    // the selection end; that end is read again from the editor on every pass.
                    line = line.NextLine;
                    if (line != null)
                    {
                        offset = line.Offset;
                        num += 1;
                        if (offset >= editorInput.AvalonEditor.SelectionStart + editorInput.AvalonEditor.SelectionLength)
                            run = false;
                    }
                    else
                    {
                        run = false;
                    }
                }
                editorInput.AvalonEditor.Document.UndoStack.EndUndoGroup();
            }
        }

        public override void UpdateModel()
        {
            UpdateCommonModel();
        }

        public void toolButtonMacro_Click(object sender, EventArgs e)
        {
            var dlg = new EditorDialogs.MacroDialog(EditorDialogs.MacroDialog.MODE.EDITOR);
            if(dlg.ShowDialog() == DialogResult.OK)
            {
                InsertText(dlg.SelectedMacro.GetTag());
            }
        }

        /// <summary>
        /// Same scheme as InsertNumbering, but every line gets "&gt; " and there is no counter.
        /// </summary>
        public void buttonQuote_Click(object sender, EventArgs e)
        {
            var text = editorInput.AvalonEditor.SelectedText;
            var txtLoc = GetTextLocation();
            string choice;
            if (text.Length == 0)
            {
                choice = "> ";
                if (txtLoc.Column == 1) //if at beginning of line
                    InsertText(choice);
                else //if not at beginning of line, add newline
                    InsertText(Environment.NewLine + choice);
            }
            else
            {
                editorInput.AvalonEditor.Document.UndoStack.StartContinuedUndoGroup();
                var offset = editorInput.AvalonEditor.SelectionStart;
                var line = editorInput.AvalonEditor.Document.GetLineByOffset(offset);
                var run = true;
                while (run)
                {
                    editorInput.AvalonEditor.Document.Insert(line.Offset, "> ");
                    line = line.NextLine;
                    if (line != null)
                    {
                        offset = line.Offset;
                        if (offset >= editorInput.AvalonEditor.SelectionStart + editorInput.AvalonEditor.SelectionLength)
                            run = false;
                    }
                    else
                    {
                        run = false;
                    }
                }
                editorInput.AvalonEditor.Document.UndoStack.EndUndoGroup();
            }
        }

        /// <summary>
        /// Renders the current text to a preview file and points the embedded browser at it. Also
        /// called from SetText with null arguments.
        /// </summary>
        private void tabPagePreview_Enter(object sender, EventArgs e)
        {
            var path = _logic.GeneratePreview(editorInput.AvalonEditor.Document.Text,
                InformationManagerLogic.Model.NodeSettings.EditorType.Markdown);
            var retried = false;
            while (true)
            {
                try
                {
                    // If setting the source throws, it is tried once more after a sleep; that
                    // sleep blocks the UI thread for 500 ms.
                    webBrowserPreview.Source = new Uri(path);
                    
                }
                catch (Exception)
                {
                    // One retry after 500 ms; a second failure ends the loop.
                    if(retried) break;
                    retried = true;
                    System.Threading.Thread.Sleep(500);
                    continue;
                }
                break;
            }
           

        }

        public void buttonCenter_Click(object sender, EventArgs e)
        {
            InsertAlign(Align.Center);
        }

        public void buttonRight_Click(object sender, EventArgs e)
        {
            InsertAlign(Align.Right);
        }

        private void buttonJustify_Click(object sender, EventArgs e)
        {
            InsertAlign(Align.Justify);
        }

        /// <summary>
        /// Takes the start and end tags from the matching alignment macro; every Align value sets
        /// both tags.
        /// </summary>
        private void InsertAlign(Align align)
        {
            string start = "";
            string end = "";
            switch (align)
            {
                case Align.Center:
                    var center = new CenterMacro();
                    start = center.GetTag();
                    end = center.GetTagEnd();
                    break;
                case Align.Right:
                    var right = new RightMacro();
                    start = right.GetTag();
                    end = right.GetTagEnd();
                    break;
                case Align.Justify:
                    var just = new JustifyMacro();
                    start = just.GetTag();
                    end = just.GetTagEnd();
                    break;
            }

            var selectedText = editorInput.AvalonEditor.SelectedText;
            editorInput.AvalonEditor.Document.UndoStack.StartContinuedUndoGroup();

            // Without a selection, both tags are inserted together at the line start; with a
            // selection, the selection is wrapped in them.
            if (selectedText.Length == 0)
            {
                InsertTextAtLineStart(start + end);
                var curPos = editorInput.AvalonEditor.Document.GetLineByOffset(editorInput.AvalonEditor.CaretOffset).Offset;
                // Moves the caret from the line start past the opening tag, so it lands between
                // the two tags wherever it was in the line.
                curPos = curPos + start.Length;
                editorInput.AvalonEditor.CaretOffset = curPos;
            }
            else
                InsertElement(start, end);
            editorInput.AvalonEditor.Document.UndoStack.EndUndoGroup();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Opens the search panel in find mode, not replace mode.
            searchControl.IsReplace = false;
            searchControl.Visible = true;
            searchControl.Focus();
        }
        /// <summary>
        /// Resets the focus to the first match, recomputes all case-insensitive match offsets and
        /// rebuilds the highlight segments. It then scrolls to the first match, or clears the
        /// selection if nothing is found or the search text is blank.
        /// </summary>
        public void searchControl_SearchTextChanged(object sender, EventArgs e)
        {
            indexCounter = 0;
            searchIndexes = searchControl.indexesOfSearchText(editorInput.AvalonEditor.Document.Text, StringComparison.OrdinalIgnoreCase);

            createTextSegmentCollection();
            if (searchControl.SearchText.Trim() != "")
            {
                if (searchIndexes.Count > 0 && searchControl.SearchText.Trim().Length > 0)
                {
                    searchControl.IsFound = true;
                    
                    var line = editorInput.AvalonEditor.Document.GetLineByOffset(searchIndexes[indexCounter]);
                    editorInput.AvalonEditor.ScrollToLine(line.LineNumber);
                }
                else
                {
                    searchControl.IsFound = false;
                    editorInput.AvalonEditor.SelectionLength = 0;
                }
            }
            else
            {
                editorInput.AvalonEditor.SelectionLength = 0;
            }

            // Repaints the background layer on every path, so old highlights disappear even when
            // nothing matches.
            editorInput.AvalonEditor.TextArea.TextView.InvalidateLayer(Layer);
        }

        /// <summary>
        /// Builds one segment per match offset, each as long as the search text; with no matches
        /// the collection is empty and Draw paints nothing.
        /// </summary>
        private void createTextSegmentCollection()
        {
            txtSegColl = new TextSegmentCollection<TextSegment>();
            if (searchIndexes != null && searchIndexes.Count > 0)
            {
                foreach (var item in searchIndexes)
                {
                    var txtSeg = new TextSegment();
                    txtSeg.StartOffset = item;
                    txtSeg.Length = searchControl.SearchText.Length;
                    txtSegColl.Add(txtSeg);
                }
            }
        }
        /// <summary>
        /// Moves the focus to the next match and wraps around. For example, with 3 matches and
        /// indexCounter at 2, it becomes 3, which is greater than 2, so it goes back to 0. Only the
        /// focus index changes; the painted segments remain those built at the last search-text
        /// change.
        /// </summary>
        private void searchControl_ClickFindNextButton(object sender, EventArgs e)
        {
            searchIndexes = searchControl.indexesOfSearchText(editorInput.AvalonEditor.Document.Text,
                StringComparison.OrdinalIgnoreCase);

            if (searchIndexes != null && searchIndexes.Count > 0)
            {
                indexCounter++;
                if (indexCounter > searchIndexes.Count - 1)
                {
                    indexCounter = 0;
                }
                editorInput.AvalonEditor.TextArea.TextView.InvalidateLayer(Layer);
                var line = editorInput.AvalonEditor.Document.GetLineByOffset(searchIndexes[indexCounter]);
                editorInput.AvalonEditor.ScrollToLine(line.LineNumber);
            }

        }

        private void searchControl_ClickReplaceAllButton(object sender, EventArgs e)
        {
            // Replace-all rebuilds the whole document from a new string, then reruns the search
            // handler to refresh the matches and highlights.
            var text = searchControl.replaceAll(editorInput.AvalonEditor.Document.Text, StringComparison.OrdinalIgnoreCase);
            editorInput.AvalonEditor.Document.Text = text;
            searchControl_SearchTextChanged(this,null);
        }

        private void searchControl_ClickReplaceNextButton(object sender, EventArgs e)
        {
            searchIndexes = searchControl.indexesOfSearchText(editorInput.AvalonEditor.Document.Text,
                StringComparison.OrdinalIgnoreCase);

            if (searchIndexes != null && searchIndexes.Count > 0)
            {
                // Replaces the match at the focused index; the search handler called afterwards
                // resets the focus to the first match.
                var text = searchControl.replace(editorInput.AvalonEditor.Document.Text, searchIndexes[indexCounter]);
                editorInput.AvalonEditor.Document.Text = text;
            }
            searchControl_SearchTextChanged(this, null);
        }
        /// <summary>
        /// For each segment, builds a rounded outline and fills it, gold for the match at
        /// indexCounter and pale yellow for the others.
        /// </summary>
        public void Draw(TextView textView, DrawingContext drawingContext)
        {
            if (txtSegColl != null && txtSegColl.Count > 0)
            {
                Brush highlightBrush = Brushes.LightGoldenrodYellow;
                Pen highlightBorder = new Pen(Brushes.DarkGray, 1);
                Brush focusbrush = Brushes.Gold;
                Pen focusBorder = new Pen(Brushes.Gray, 1);
                for (int i = 0; i < txtSegColl.Count; i++)
                {
                    BackgroundGeometryBuilder builder = new BackgroundGeometryBuilder();
                    builder.CornerRadius = 3;
                    builder.AddSegment(textView, txtSegColl.ElementAt(i));
                    var geo = builder.CreateGeometry();
                    // The builder gives no geometry for segments outside the visible lines, so
                    // those are skipped.
                    if (geo != null)
                    {
                        if (indexCounter == i)
                            drawingContext.DrawGeometry(focusbrush, focusBorder, geo);
                        else
                            drawingContext.DrawGeometry(highlightBrush, highlightBorder, geo);
                    }

                }
            }
        }

        /// <summary>
        /// Runs on the designer-set 500 ms interval while ActivateCountTimer has it enabled. It
        /// writes the selected word count (0 with no selection), the total word count and the caret
        /// offset to the shared project data.
        /// </summary>
        private void timerWordCount_Tick(object sender, EventArgs e)
        {
            
            var selected = editorInput.AvalonEditor.SelectedText;
           
            var selectedCount = 0;
            if (selected != "")
            {
                selectedCount = StringUtils.CountWords(selected);

            }
            var totalCount = StringUtils.CountWords(editorInput.AvalonEditor.Document.Text);
            ProjectLogic.Instance.ProjectData.SelectedWordCount = selectedCount;
            ProjectLogic.Instance.ProjectData.WordCount = totalCount;
            ProjectLogic.Instance.ProjectData.SelectedNodeCaret = editorInput.AvalonEditor.CaretOffset;
        }

        private void checkBoxDraft_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the draft flag or the metatags writes the properties straight back to the
            // model.
            UpdateModel();
        }

        private void metatagControl_MetatagControlChanged(object sender, EventArgs e)
        {
            UpdateModel();
        }

        private void toolbuttonMark_Click(object sender, EventArgs e)
        {
            InsertElement("<mark>", "</mark>");
        }

        private void toolbuttonStrike_Click(object sender, EventArgs e)
        {
            InsertElement("<del>", "</del>");
        }

        private void toolStripButtonBootstrap_Click(object sender, EventArgs e)
        {
            var bgd = new InformationManagerWin.Generator.BootstrapGeneratorDlg(); 

            if (bgd.ShowDialog() == DialogResult.OK)
            {
                var html = bgd.HtmlCode;
                InsertText(html);
            }
            
        }

        private void buttonTextColor_Click(object sender, EventArgs e)
        {
            if (colorDialogText.ShowDialog() == DialogResult.OK)
            {
                // Wraps the selection in a span whose inline color style is the chosen color
                // written after a '#'.
                var strColor = HtmlColors.FromColor(colorDialogText.Color);
                var text = "<span style=\"color:#" + strColor + "\">"; 
                var text2 = "</span>";
                InsertElement(text, text2);
            }
        }

        

        /// <summary>
        /// The WebView2 core is created when the control loads, so the preview browser is usable
        /// only after this await completes.
        /// </summary>
        private async void MarkdownControl_Load(object sender, EventArgs e)
        {
            await InitializeAsync();
        }

        public override void Focus()
        {
            editorInput.AvalonEditor.Focus();
        }

        public override void EnableToolbar(bool enabled)
        {
            toolStripContent.Enabled = enabled;
        }
        public override void EnableEditor(bool enabled)
        {
            editorInput.IsEnabled = enabled;
        }
        /// <summary>
        /// The caret must lie between 0 and the document length, because GetLineByOffset rejects
        /// offsets outside that range.
        /// </summary>
        public override void SetCaret(int caret)
        {
            editorInput.AvalonEditor.CaretOffset = caret;
            editorInput.AvalonEditor.ScrollTo(editorInput.AvalonEditor.Document.GetLineByOffset(caret).LineNumber, 0);

        }
        public override void ResetSearchControl()
        {
            SearchControl.reset();
        }

        public override SearchControl SearchControl => searchControl;
        public override string GetText()
        {
            return editorInput.AvalonEditor.Text;
        }

        public override void ActivateCountTimer(bool activate)
        {
            timerWordCount.Enabled = activate;
        }

        /// <summary>
        /// If the selected text looks like a table, it is parsed into the model; a parse error is
        /// swallowed, leaving an empty model. The dialog gets that same model object, and the
        /// generator reads it to produce the markdown that replaces the selection.
        /// </summary>
        private void buttonTable_Click(object sender, EventArgs e)
        {
            string markdown = editorInput.AvalonEditor.SelectedText;
            TableModel model = new TableModel();
            if (TableParser.IsTable(markdown))
            {
                TableParser tableParser = new TableParser();
                try
                {
                    model = tableParser.ParseTable(markdown);
                }
                catch{}
            }
            var dlg = new EditorDialogs.MarkdownTableDialog
            {
                TableModel = model
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                TableGenerator generator = new TableGenerator(model);
                string tableMarkdown = generator.GenerateTable();
                InsertText(tableMarkdown);
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer's component container, which holds the word-count timer, before
        /// the base class disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the editor, properties and preview tabs, and the hosted editor, and
        /// wires every handler. This includes the preview tab's Enter event and the 500 ms
        /// word-count timer, which starts enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkdownControl));
            this.toolStripContent = new System.Windows.Forms.ToolStrip();
            this.buttonH1 = new System.Windows.Forms.ToolStripButton();
            this.buttonH2 = new System.Windows.Forms.ToolStripButton();
            this.btnH3 = new System.Windows.Forms.ToolStripButton();
            this.btnH4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonBold = new System.Windows.Forms.ToolStripButton();
            this.buttonItalic = new System.Windows.Forms.ToolStripButton();
            this.toolbuttonStrike = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonCode = new System.Windows.Forms.ToolStripButton();
            this.buttonQuote = new System.Windows.Forms.ToolStripButton();
            this.toolbuttonKdb = new System.Windows.Forms.ToolStripButton();
            this.toolbuttonMark = new System.Windows.Forms.ToolStripButton();
            this.buttonTextColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonList = new System.Windows.Forms.ToolStripButton();
            this.buttonOrderedList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonCenter = new System.Windows.Forms.ToolStripButton();
            this.buttonRight = new System.Windows.Forms.ToolStripButton();
            this.buttonJustify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonTable = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertLine = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertLink = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertPic = new System.Windows.Forms.ToolStripButton();
            this.buttonTime = new System.Windows.Forms.ToolStripButton();
            this.toolButtonInsertFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBootstrap = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonCut = new System.Windows.Forms.ToolStripButton();
            this.buttonCopy = new System.Windows.Forms.ToolStripButton();
            this.buttonPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolButtonMacro = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSearch = new System.Windows.Forms.ToolStripButton();
            this.tabControlContent = new System.Windows.Forms.TabControl();
            this.tabPageEditor = new System.Windows.Forms.TabPage();
            this.searchControl = new InformationManagerWin.controls.SearchControl();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.editorInput = new InformationManagerWin.Editor();
            this.tabPageProperties = new System.Windows.Forms.TabPage();
            this.metatagControl = new InformationManagerWin.controls.MetatagControl();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBoxArticleSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxDraft = new System.Windows.Forms.CheckBox();
            this.tabPagePreview = new System.Windows.Forms.TabPage();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timerWordCount = new System.Windows.Forms.Timer(this.components);
            this.colorDialogText = new System.Windows.Forms.ColorDialog();
            this.webBrowserPreview = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.toolStripContent.SuspendLayout();
            this.tabControlContent.SuspendLayout();
            this.tabPageEditor.SuspendLayout();
            this.tabPageProperties.SuspendLayout();
            this.groupBoxArticleSettings.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webBrowserPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContent
            // 
            this.toolStripContent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonH1,
            this.buttonH2,
            this.btnH3,
            this.btnH4,
            this.toolStripSeparator7,
            this.buttonBold,
            this.buttonItalic,
            this.toolbuttonStrike,
            this.toolStripSeparator2,
            this.buttonCode,
            this.buttonQuote,
            this.toolbuttonKdb,
            this.toolbuttonMark,
            this.buttonTextColor,
            this.toolStripSeparator6,
            this.buttonList,
            this.buttonOrderedList,
            this.toolStripSeparator8,
            this.buttonCenter,
            this.buttonRight,
            this.buttonJustify,
            this.toolStripSeparator4,
            this.buttonTable,
            this.buttonInsertLine,
            this.buttonInsertLink,
            this.buttonInsertPic,
            this.buttonTime,
            this.toolButtonInsertFile,
            this.toolStripButtonBootstrap,
            this.toolStripSeparator1,
            this.buttonCut,
            this.buttonCopy,
            this.buttonPaste,
            this.toolStripSeparator3,
            this.toolButtonMacro,
            this.toolStripSeparator5,
            this.buttonPreview,
            this.toolStripSeparator9,
            this.buttonSearch});
            resources.ApplyResources(this.toolStripContent, "toolStripContent");
            this.toolStripContent.Name = "toolStripContent";
            // 
            // buttonH1
            // 
            this.buttonH1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonH1, "buttonH1");
            this.buttonH1.Name = "buttonH1";
            this.buttonH1.Click += new System.EventHandler(this.buttonH1_Click);
            // 
            // buttonH2
            // 
            this.buttonH2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonH2, "buttonH2");
            this.buttonH2.Name = "buttonH2";
            this.buttonH2.Click += new System.EventHandler(this.buttonH2_Click);
            // 
            // btnH3
            // 
            this.btnH3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnH3, "btnH3");
            this.btnH3.Name = "btnH3";
            this.btnH3.Click += new System.EventHandler(this.buttonH3_Click);
            // 
            // btnH4
            // 
            this.btnH4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnH4, "btnH4");
            this.btnH4.Name = "btnH4";
            this.btnH4.Click += new System.EventHandler(this.btnH4_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // buttonBold
            // 
            this.buttonBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonBold, "buttonBold");
            this.buttonBold.Name = "buttonBold";
            this.buttonBold.Click += new System.EventHandler(this.buttonBold_Click);
            // 
            // buttonItalic
            // 
            this.buttonItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonItalic, "buttonItalic");
            this.buttonItalic.Name = "buttonItalic";
            this.buttonItalic.Click += new System.EventHandler(this.buttonItalic_Click);
            // 
            // toolbuttonStrike
            // 
            this.toolbuttonStrike.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolbuttonStrike, "toolbuttonStrike");
            this.toolbuttonStrike.Name = "toolbuttonStrike";
            this.toolbuttonStrike.Click += new System.EventHandler(this.toolbuttonStrike_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // buttonCode
            // 
            this.buttonCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCode, "buttonCode");
            this.buttonCode.Name = "buttonCode";
            this.buttonCode.Click += new System.EventHandler(this.buttonCode_Click);
            // 
            // buttonQuote
            // 
            this.buttonQuote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonQuote, "buttonQuote");
            this.buttonQuote.Name = "buttonQuote";
            this.buttonQuote.Click += new System.EventHandler(this.buttonQuote_Click);
            // 
            // toolbuttonKdb
            // 
            this.toolbuttonKdb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolbuttonKdb, "toolbuttonKdb");
            this.toolbuttonKdb.Name = "toolbuttonKdb";
            this.toolbuttonKdb.Click += new System.EventHandler(this.toolbuttonKdb_Click);
            // 
            // toolbuttonMark
            // 
            this.toolbuttonMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolbuttonMark, "toolbuttonMark");
            this.toolbuttonMark.Name = "toolbuttonMark";
            this.toolbuttonMark.Click += new System.EventHandler(this.toolbuttonMark_Click);
            // 
            // buttonTextColor
            // 
            this.buttonTextColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonTextColor, "buttonTextColor");
            this.buttonTextColor.Name = "buttonTextColor";
            this.buttonTextColor.Click += new System.EventHandler(this.buttonTextColor_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // buttonList
            // 
            this.buttonList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonList, "buttonList");
            this.buttonList.Name = "buttonList";
            this.buttonList.Click += new System.EventHandler(this.buttonList_Click);
            // 
            // buttonOrderedList
            // 
            this.buttonOrderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonOrderedList, "buttonOrderedList");
            this.buttonOrderedList.Name = "buttonOrderedList";
            this.buttonOrderedList.Click += new System.EventHandler(this.buttonOrderedList_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // buttonCenter
            // 
            this.buttonCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCenter, "buttonCenter");
            this.buttonCenter.Name = "buttonCenter";
            this.buttonCenter.Click += new System.EventHandler(this.buttonCenter_Click);
            // 
            // buttonRight
            // 
            this.buttonRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            // 
            // buttonJustify
            // 
            this.buttonJustify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonJustify, "buttonJustify");
            this.buttonJustify.Name = "buttonJustify";
            this.buttonJustify.Click += new System.EventHandler(this.buttonJustify_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // buttonTable
            // 
            this.buttonTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonTable, "buttonTable");
            this.buttonTable.Name = "buttonTable";
            this.buttonTable.Click += new System.EventHandler(this.buttonTable_Click);
            // 
            // buttonInsertLine
            // 
            this.buttonInsertLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertLine, "buttonInsertLine");
            this.buttonInsertLine.Name = "buttonInsertLine";
            this.buttonInsertLine.Click += new System.EventHandler(this.buttonInsertLine_Click);
            // 
            // buttonInsertLink
            // 
            this.buttonInsertLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertLink, "buttonInsertLink");
            this.buttonInsertLink.Name = "buttonInsertLink";
            this.buttonInsertLink.Click += new System.EventHandler(this.buttonInsertLink_Click);
            // 
            // buttonInsertPic
            // 
            this.buttonInsertPic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertPic, "buttonInsertPic");
            this.buttonInsertPic.Name = "buttonInsertPic";
            this.buttonInsertPic.Click += new System.EventHandler(this.buttonInsertPic_Click);
            // 
            // buttonTime
            // 
            this.buttonTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonTime, "buttonTime");
            this.buttonTime.Name = "buttonTime";
            this.buttonTime.Click += new System.EventHandler(this.buttonTime_Click);
            // 
            // toolButtonInsertFile
            // 
            this.toolButtonInsertFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolButtonInsertFile, "toolButtonInsertFile");
            this.toolButtonInsertFile.Name = "toolButtonInsertFile";
            this.toolButtonInsertFile.Click += new System.EventHandler(this.toolButtonInsertFile_Click);
            // 
            // toolStripButtonBootstrap
            // 
            this.toolStripButtonBootstrap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonBootstrap, "toolStripButtonBootstrap");
            this.toolStripButtonBootstrap.Name = "toolStripButtonBootstrap";
            this.toolStripButtonBootstrap.Click += new System.EventHandler(this.toolStripButtonBootstrap_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // buttonCut
            // 
            this.buttonCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCut, "buttonCut");
            this.buttonCut.Name = "buttonCut";
            this.buttonCut.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCopy, "buttonCopy");
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonPaste
            // 
            this.buttonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonPaste, "buttonPaste");
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolButtonMacro
            // 
            resources.ApplyResources(this.toolButtonMacro, "toolButtonMacro");
            this.toolButtonMacro.Name = "toolButtonMacro";
            this.toolButtonMacro.Click += new System.EventHandler(this.toolButtonMacro_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // buttonSearch
            // 
            this.buttonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSearch, "buttonSearch");
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // tabControlContent
            // 
            resources.ApplyResources(this.tabControlContent, "tabControlContent");
            this.tabControlContent.Controls.Add(this.tabPageEditor);
            this.tabControlContent.Controls.Add(this.tabPageProperties);
            this.tabControlContent.Controls.Add(this.tabPagePreview);
            this.tabControlContent.Name = "tabControlContent";
            this.tabControlContent.SelectedIndex = 0;
            // 
            // tabPageEditor
            // 
            this.tabPageEditor.Controls.Add(this.searchControl);
            this.tabPageEditor.Controls.Add(this.elementHost1);
            resources.ApplyResources(this.tabPageEditor, "tabPageEditor");
            this.tabPageEditor.Name = "tabPageEditor";
            this.tabPageEditor.UseVisualStyleBackColor = true;
            // 
            // searchControl
            // 
            resources.ApplyResources(this.searchControl, "searchControl");
            this.searchControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.searchControl.IsReplace = false;
            this.searchControl.Name = "searchControl";
            this.searchControl.NotFoundColor = System.Drawing.Color.PaleVioletRed;
            this.searchControl.ReplaceText = "Ersetzen";
            this.searchControl.SearchText = "Suchen";
            this.searchControl.SearchTextChanged += new System.EventHandler(this.searchControl_SearchTextChanged);
            this.searchControl.ClickFindNextButton += new System.EventHandler(this.searchControl_ClickFindNextButton);
            this.searchControl.ClickReplaceNextButton += new System.EventHandler(this.searchControl_ClickReplaceNextButton);
            this.searchControl.ClickReplaceAllButton += new System.EventHandler(this.searchControl_ClickReplaceAllButton);
            // 
            // elementHost1
            // 
            this.elementHost1.AllowDrop = true;
            resources.ApplyResources(this.elementHost1, "elementHost1");
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Child = this.editorInput;
            // 
            // tabPageProperties
            // 
            this.tabPageProperties.Controls.Add(this.metatagControl);
            this.tabPageProperties.Controls.Add(this.labelTitle);
            this.tabPageProperties.Controls.Add(this.groupBoxArticleSettings);
            resources.ApplyResources(this.tabPageProperties, "tabPageProperties");
            this.tabPageProperties.Name = "tabPageProperties";
            this.tabPageProperties.UseVisualStyleBackColor = true;
            // 
            // metatagControl
            // 
            this.metatagControl.ChkDate = false;
            this.metatagControl.ChkDateExpires = false;
            this.metatagControl.ChkNoFollow = false;
            this.metatagControl.ChkNoIndex = false;
            this.metatagControl.ChkPragmaNoCache = false;
            this.metatagControl.ChkTelephone = false;
            this.metatagControl.ChkTime = false;
            this.metatagControl.ChkTimeExpires = false;
            this.metatagControl.ChmDirectory = false;
            this.metatagControl.CmbCacheControl = 0;
            this.metatagControl.DatePicker = new System.DateTime(2016, 12, 27, 11, 14, 4, 762);
            this.metatagControl.DatePickerExpires = new System.DateTime(2016, 12, 27, 11, 14, 4, 727);
            this.metatagControl.HelpId = "";
            resources.ApplyResources(this.metatagControl, "metatagControl");
            this.metatagControl.Name = "metatagControl";
            this.metatagControl.RadioTelephoneNo = false;
            this.metatagControl.RadioTelephoneYes = true;
            this.metatagControl.TextAuthor = "";
            this.metatagControl.TextDescription = "";
            this.metatagControl.TextExpires = "";
            this.metatagControl.TextKeywords = "";
            this.metatagControl.TextTitle = "";
            this.metatagControl.TimePicker = new System.DateTime(2016, 12, 27, 11, 14, 4, 742);
            this.metatagControl.TimePickerExpires = new System.DateTime(2016, 12, 27, 11, 14, 4, 735);
            this.metatagControl.MetatagControlChanged += new System.EventHandler(this.metatagControl_MetatagControlChanged);
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Name = "labelTitle";
            // 
            // groupBoxArticleSettings
            // 
            this.groupBoxArticleSettings.Controls.Add(this.checkBoxDraft);
            resources.ApplyResources(this.groupBoxArticleSettings, "groupBoxArticleSettings");
            this.groupBoxArticleSettings.Name = "groupBoxArticleSettings";
            this.groupBoxArticleSettings.TabStop = false;
            // 
            // checkBoxDraft
            // 
            resources.ApplyResources(this.checkBoxDraft, "checkBoxDraft");
            this.checkBoxDraft.Name = "checkBoxDraft";
            this.checkBoxDraft.UseVisualStyleBackColor = true;
            this.checkBoxDraft.CheckedChanged += new System.EventHandler(this.checkBoxDraft_CheckedChanged);
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.Controls.Add(this.webBrowserPreview);
            resources.ApplyResources(this.tabPagePreview, "tabPagePreview");
            this.tabPagePreview.Name = "tabPagePreview";
            this.tabPagePreview.UseVisualStyleBackColor = true;
            this.tabPagePreview.Enter += new System.EventHandler(this.tabPagePreview_Enter);
            // 
            // timerWordCount
            // 
            this.timerWordCount.Enabled = true;
            this.timerWordCount.Interval = 500;
            this.timerWordCount.Tick += new System.EventHandler(this.timerWordCount_Tick);
            // 
            // webBrowserPreview
            // 
            this.webBrowserPreview.AllowExternalDrop = true;
            this.webBrowserPreview.CreationProperties = null;
            this.webBrowserPreview.DefaultBackgroundColor = System.Drawing.Color.White;
            resources.ApplyResources(this.webBrowserPreview, "webBrowserPreview");
            this.webBrowserPreview.Name = "webBrowserPreview";
            this.webBrowserPreview.ZoomFactor = 1D;
            // 
            // MarkdownControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlContent);
            this.Controls.Add(this.toolStripContent);
            this.Name = "MarkdownControl";
            this.Load += new System.EventHandler(this.MarkdownControl_Load);
            this.toolStripContent.ResumeLayout(false);
            this.toolStripContent.PerformLayout();
            this.tabControlContent.ResumeLayout(false);
            this.tabPageEditor.ResumeLayout(false);
            this.tabPageProperties.ResumeLayout(false);
            this.tabPageProperties.PerformLayout();
            this.groupBoxArticleSettings.ResumeLayout(false);
            this.groupBoxArticleSettings.PerformLayout();
            this.tabPagePreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webBrowserPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Public, so its image scaling can be adjusted from outside; the constructor enlarges it
        /// on high-DPI screens.
        /// </summary>
        public ToolStrip toolStripContent;
        private ToolStripButton buttonH1;
        private ToolStripButton buttonH2;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton buttonBold;
        private ToolStripButton buttonItalic;
        private ToolStripButton buttonList;
        private ToolStripButton buttonOrderedList;
        private ToolStripButton buttonCode;
        private ToolStripButton buttonInsertLine;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton buttonInsertLink;
        private ToolStripButton buttonInsertPic;
        private ToolStripButton buttonTime;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton buttonCut;
        private ToolStripButton buttonCopy;
        private ToolStripButton buttonPaste;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton buttonPreview;
        private ToolStripButton toolButtonInsertFile;
        private ToolStripButton toolButtonMacro;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton btnH3;
        private ToolStripButton buttonQuote;
        private ToolStripSeparator toolStripSeparator6;
        private TabControl tabControlContent;
        private TabPage tabPageEditor;
        /// <summary>
        /// WPF editor hosted by elementHost1; every text operation in this control goes through its
        /// AvalonEditor.
        /// </summary>
        public Editor editorInput;
        private TabPage tabPagePreview;
        private FolderBrowserDialog folderBrowserDialog1;
        private SearchControl searchControl;
        private ToolStripButton buttonSearch;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton buttonCenter;
        private ToolStripButton buttonRight;
        private ToolStripButton buttonJustify;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton btnH4;
        private System.Windows.Forms.TabPage tabPageProperties;
        private System.Windows.Forms.GroupBox groupBoxArticleSettings;
        private System.Windows.Forms.CheckBox checkBoxDraft;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ToolStripButton toolbuttonKdb;
        private System.Windows.Forms.ToolStripButton toolbuttonMark;
        private System.Windows.Forms.ToolStripButton toolbuttonStrike;
        private System.Windows.Forms.ToolStripButton toolStripButtonBootstrap;
        private MetatagControl metatagControl;
        private ToolStripButton buttonTextColor;
        private ColorDialog colorDialogText;
        private System.Windows.Forms.Timer timerWordCount;
        public System.Windows.Forms.Integration.ElementHost elementHost1;
        private ToolStripButton buttonTable;
        /// <summary>
        /// Preview browser; usable only after InitializeAsync has created its core.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 webBrowserPreview;

        #endregion
    }
}
