/*
 * Code-behind for an AvalonEdit-based Markdown editor that adds keyboard shortcuts, list
 * continuation on Return, image tooltips on hover, file drag and drop, and HTML tag, attribute and
 * value completion. Each text change refreshes the preview and any visible search through the
 * owning MarkdownControl, then checks for HTML completion and for a closing character to add. The
 * HTML helpers share state through fields: IsWithinHTMLTag stores the tag it finds in
 * currentHTMLTag, and IsAttributeValueBeginning stores the attribute it finds in currentAttr. The
 * ShowCompletionWindow methods and the Fill methods read those fields afterwards. MDControl must
 * be assigned before InitEditor is called, and Logic before files are dropped or attribute values
 * are looked up.
 */
using DALogic.AutoFillTags;
using InformationManagerLogic.FileOperations;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.CodeCompletion;
using ICSharpCode.AvalonEdit.Document;
using InformationManagerLogic;
using InformationManagerLogic.Model;
using InformationManagerWin.controls;
using InformationManagerWin.controls.EditorCommands;
using InformationManagerWin.UILogic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace InformationManagerWin
{
    /// <summary>
    /// Interaction logic for Editor.xaml
    /// </summary>
    public partial class Editor
    {
        #region Members
        /// <summary>
        /// Owning Markdown control; shortcut commands, preview refresh, search refresh and context
        /// menu actions all go through it.
        /// </summary>
        private MarkdownControl _control;
        /// <summary>
        /// Project logic used to add dropped files and to read the files of the selected node. It
        /// is only settable from outside.
        /// </summary>
        private ProjectLogic _logic;
        private EditorLogic _editorLogic;
        /// <summary>
        /// At most one completion window exists at a time: each Show method closes the previous
        /// one, and the Closed handler resets this field to null.
        /// </summary>
        private CompletionWindow completionWindow;
        private AutoFillTags autoFillTags = new AutoFillTags();
        /// <summary>
        /// Set as a side effect of IsWithinHTMLTag; null when the last scan found no known tag.
        /// </summary>
        private AutoFillHTMLTag currentHTMLTag;
        /// <summary>
        /// Set as a side effect of IsAttributeValueBeginning; the attribute whose value list feeds
        /// the value completion window.
        /// </summary>
        private AutoFillHTMLAttribute currentAttr;
        /// <summary>
        /// Replaced on each image hover by the editor's own ToolTip, so MouseHoverStopped closes
        /// whichever tooltip was shown last.
        /// </summary>
        private System.Windows.Controls.ToolTip toolTip = new System.Windows.Controls.ToolTip();
        /// <summary>
        /// Text of the last typed input, kept only until the next text change consumes it in
        /// AutoFillSpecialLetters.
        /// </summary>
        private string lastKey;
        #endregion

        #region Properties
        public MarkdownControl MDControl { get => _control; set => _control = value; }

        /// <summary>
        /// Write-only; Drop and GetSourcesFiles dereference it, so it must be set before those run.
        /// </summary>
        public ProjectLogic Logic { set => _logic = value; }

        #endregion

        #region Constructor
        public Editor()
        {
            // InitializeComponent must run first, because the following lines use AvalonEditor,
            // which it creates.
            InitializeComponent();

            AvalonEditor.Options.AllowScrollBelowDocument = true;
            // TextEntered closes a completion window whose filtered list has become empty.
            this.AvalonEditor.TextArea.TextEntered += textEditor_TextArea_TextEntered;

            // Logic
            _editorLogic = new EditorLogic();
        }
        #endregion

        #region Editor Events

        /// <summary>
        /// Add Keyboard Bindings for the Control
        /// </summary>
        public void InitEditor()
        {
            //******* Bindings für Editor Steuerung ***********
            //Block Commands
            this.AvalonEditor.InputBindings.Add(new InputBinding(new H1Command(_control), new KeyGesture(Key.D1, ModifierKeys.Control)));
            // Each command is built with the current value of _control, so MDControl must be
            // assigned before InitEditor runs or the commands receive null.
            this.AvalonEditor.InputBindings.Add(new InputBinding(new H2Command(_control), new KeyGesture(Key.D2, ModifierKeys.Control)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new H3Command(_control), new KeyGesture(Key.D3, ModifierKeys.Control)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new H4Command(_control), new KeyGesture(Key.D4, ModifierKeys.Control)));

            this.AvalonEditor.InputBindings.Add(new InputBinding(new BoldCommand(_control), new KeyGesture(Key.B, ModifierKeys.Control)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new ImageCommand(_control), new KeyGesture(Key.G, ModifierKeys.Control)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new ItalicCommand(_control), new KeyGesture(Key.I, ModifierKeys.Control)));
            // Ctrl+Shift+Minus, since the horizontal rule uses the minus key.
            this.AvalonEditor.InputBindings.Add(new InputBinding(new LineCommand(_control), new KeyGesture(Key.OemMinus, ModifierKeys.Control | ModifierKeys.Shift)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new LinkCommand(_control), new KeyGesture(Key.K, ModifierKeys.Control)));

            this.AvalonEditor.InputBindings.Add(new InputBinding(new RightCommand(_control), new KeyGesture(Key.R, ModifierKeys.Control)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new CenterCommand(_control), new KeyGesture(Key.E, ModifierKeys.Control)));

            this.AvalonEditor.InputBindings.Add(new InputBinding(new MacroCommand(_control), new KeyGesture(Key.M, ModifierKeys.Control)));
            // F10 needs no modifier, so the preview toggles from a single key.
            this.AvalonEditor.InputBindings.Add(new InputBinding(new PreviewCommand(_control), new KeyGesture(Key.F10, ModifierKeys.None)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new TimeCommand(_control), new KeyGesture(Key.T, ModifierKeys.Control)));

            this.AvalonEditor.InputBindings.Add(new InputBinding(new CodeCommand(_control), new KeyGesture(Key.L, ModifierKeys.Control | ModifierKeys.Shift)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new QuoteCommand(_control), new KeyGesture(Key.Q, ModifierKeys.Control | ModifierKeys.Shift)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new UnorderedListCommand(_control), new KeyGesture(Key.U, ModifierKeys.Control)));
            this.AvalonEditor.InputBindings.Add(new InputBinding(new OrderedListCommand(_control), new KeyGesture(Key.O, ModifierKeys.Control | ModifierKeys.Shift)));
        }

        /// <summary>
        /// Text changed within the editor. Refresh the Preview output.
        /// Refresh the search for search panel if visible
        /// Check for autofill in HTML expressions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvalonEditor_TextChanged(object sender, EventArgs e)
        {
            // Order matters: preview and search refresh first, then HTML completion, then the
            // closing-character check, which may insert text and so raise this handler again.
            _control.ShowPreview();
            // Aktualisiere SearchPanel, wenn sichtbar
            if (_control.SearchControl.Visible)
            {
                // Only a visible search panel is refreshed, so hidden searches cost nothing on
                // each keystroke.
                _control.searchControl_SearchTextChanged(this, null);
            }
            AutoHTMLCompletion();
            AutoFillSpecialLetters();
        }

        /// <summary>
        /// Preview text input
        /// Save last key pressed to variable lastKey for
        /// checking the character pressed for autoabbreviation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvalonEditor_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // PreviewTextInput fires before the text reaches the document, so by the time
            // TextChanged runs lastKey holds the character that caused it.
            lastKey = e.Text;
        }

        /// <summary>
        /// Get the letter (def) count of letters before the curser position
        /// </summary>
        /// <param name="num">amount of letters</param>
        /// <returns></returns>
        private string LetterBeforeCarret(int num)
        {
            // Returns the single character num positions before the caret, or an empty string when
            // the caret is closer to the start than num. Example: text "<a" with the caret at 2
            // gives "a" for num 1 and "<" for num 2; with the caret at 1, num 2 gives "".
            string returnString = "";
            int carret = AvalonEditor.CaretOffset;
            if (carret >= num)
            {
                returnString = AvalonEditor.Text.Substring(carret - num, 1);
            }
            return returnString;
        }

        private void AutoFillSpecialLetters()
        {
            string letter = null;
            // At the end of the document there is no character after the caret, so letter stays
            // null.
            if (AvalonEditor.CaretOffset < AvalonEditor.Document.Text.Length)
            {
                letter = AvalonEditor.Document.GetText(AvalonEditor.CaretOffset, 1);
            }
            // Passes the typed key and the character after the caret to the editor logic, which
            // decides whether a closing character is returned.
            string insertedletter = _editorLogic.GetClosingLetter(lastKey, letter);
            // lastKey is cleared so that text changes not coming from typed input, such as drops,
            // pastes or undo, never get a closing character. It is cleared before the insert
            // below, whose own text change comes back here.
            lastKey = null;
            if (!string.IsNullOrEmpty(insertedletter))
            {
                // The inserted text raises TextChanged again; lastKey is already null by then, so
                // that nested call inserts nothing.
                AvalonEditor.Document.Insert(AvalonEditor.CaretOffset, insertedletter);
                // Moves the caret back one position, so for a one-character closing letter the
                // caret ends up between the typed and the inserted character.
                AvalonEditor.CaretOffset--;
            }
        }

        void textEditor_TextArea_TextEntering(object sender, TextCompositionEventArgs e)
        {
        }

        void textEditor_TextArea_TextEntered(object sender, TextCompositionEventArgs e)
        {
            // With no window open, the null-conditional comparison becomes null <= 0, which is
            // false, so nothing happens.
            if (completionWindow?.CompletionList.ListBox.Items.Count <= 0)
            {
                completionWindow?.Close();
            }
        }

        private void AvalonEditor_KeyUp(object sender, KeyEventArgs e)
        {
            // Handled on KeyUp so the newline is already in the document and the caret is on the
            // new line when HandleReturn reads the previous line.
            if (e.Key == Key.Return)
            {
                // Handle return key
                HandleReturn();
            }
        }

        private void AvalonEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl alone counts; Ctrl+Shift+Space does not match this equality test.
            if (e.KeyboardDevice.Modifiers == ModifierKeys.Control && e.Key == Key.Space)
            {
                string pressedSign = LetterBeforeCarret(1);
                string twoBeforeCarret = LetterBeforeCarret(2);

                // Ctrl + Space and last character is <
                if (pressedSign == "<")
                {
                    // Checks run in this order, so a "<" right before the caret always opens tag
                    // completion, even inside another tag.
                    ShowCompletionWindowForHTMLTags(false);
                }
                else if (IsWithinHTMLTag() && pressedSign == " ")
                {
                    // A space before the caret inside a known tag opens attribute completion;
                    // IsWithinHTMLTag also sets currentHTMLTag, which the attribute list needs.
                    ShowCompletionWindowForAttributes(false);
                }
                else if (IsAttributeValueBeginning(false))
                {
                    // Passing false shifts the checks by one character, since with Ctrl+Space no
                    // letter has yet been typed after the opening quote.
                    ShowCompletionWindowForAttributesValues(false);
                }

                // Every Ctrl+Space is marked handled, even when no window opens, so the space is
                // never typed.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Is Return key pressed, check if last line was a list, continue with this list type
        /// </summary>
        private void HandleReturn()
        {
            // The caret is on the freshly created line, so previousLine is the line the user just
            // ended with Return.
            int carret = this.AvalonEditor.CaretOffset;
            DocumentLine currentLine = this.AvalonEditor.Document.GetLineByOffset(carret);
            DocumentLine previousLine = currentLine.PreviousLine;
            // The first line of the document has no previous line, so nothing happens there.
            if (previousLine != null)
            {
                string previousLineText = this.AvalonEditor.Document.GetText(previousLine.Offset, previousLine.Length);
                if (previousLineText.Length > 0) // Remove char from blank lines
                {
                    // An empty bullet ends the list. Its "- " is removed, leaving a blank line.
                    // This test has to come before the first-character test, or the empty bullet
                    // would start another bullet.
                    if (previousLineText == "- ")
                    {
                        this.AvalonEditor.Document.Remove(previousLine.Offset, previousLine.Length);
                        return;
                    }
                    var firstChar = previousLineText.Substring(0, 1);
                    // Any other line starting with "-" continues the list. For example "- milk"
                    // followed by Return puts "- " on the new line.
                    if (firstChar == "- ".Trim())
                    {
                        this.AvalonEditor.Document.Insert(currentLine.Offset, "- ");
                        return;
                    }
                    // A number with nothing after it, such as "3." or "3. ", ends the numbered
                    // list. Its text is removed.
                    if (System.Text.RegularExpressions.Regex.IsMatch(previousLineText, @"^\d+\."))
                    {
                        string trimText = System.Text.RegularExpressions.Regex.Match(previousLineText, @"^\d+\.").Value;
                        if (previousLineText.Trim() == trimText)
                        {
                            this.AvalonEditor.Document.Remove(previousLine.Offset, previousLine.Length);
                            return;
                        }
                    }
                    // Quotes follow the same pattern as bullets: an empty "> " ends the quote, and
                    // any other line starting with ">" continues it.
                    if (previousLineText == "> ")
                    {
                        this.AvalonEditor.Document.Remove(previousLine.Offset, previousLine.Length);
                        return;
                    }
                    if (firstChar == "> ".Trim())
                    {
                        this.AvalonEditor.Document.Insert(currentLine.Offset, "> ");
                        return;
                    }
                    // Only numbered lines that have text after the number reach here. For example
                    // "3. eggs" yields "4. " on the new line.
                    if (System.Text.RegularExpressions.Regex.IsMatch(previousLineText, @"^\d+\."))
                    {
                        string textInt = System.Text.RegularExpressions.Regex.Match(previousLineText, @"^\d+\.").Value;
                        try
                        {
                            textInt = textInt.Trim('.');
                            // Convert.ToInt16 throws for numbers above 32767, such as "40000.";
                            // the catch then returns and nothing is inserted.
                            int tempInt = Convert.ToInt16(textInt);
                            tempInt++;
                            this.AvalonEditor.Document.Insert(currentLine.Offset, tempInt.ToString() + ". ");
                        }
                        catch
                        {
                            return;
                        }
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// On Mouse hover show tooltip for images
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvalonEditor_MouseHover(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // GetPositionFromPoint returns null when the mouse is not over text, and then no
            // tooltip is shown.
            TextViewPosition? position = this.AvalonEditor.GetPositionFromPoint(e.GetPosition(this.AvalonEditor));

            if (position != null)
            {
                DocumentLine line = this.AvalonEditor.Document.GetLineByNumber(position.Value.Line);
                string text = this.AvalonEditor.Document.GetText(line.Offset, line.Length);
                // Scans left from the hovered column for the nearest "!". Only that one is tried,
                // since every branch after it leaves the loop.
                for (int i = position.Value.Column - 1; i >= 0; i--)
                {
                    if (text.Length > i && text[i] == '!')
                    {
                        // Captures a file name made only of letters, digits, underscores and dots
                        // from an image reference such as ![x](pic_1.png "title"). Names with
                        // other characters, such as spaces or hyphens, are not matched in full.
                        System.Text.RegularExpressions.Regex rgImg = new System.Text.RegularExpressions.Regex(@"\!\[.*]\((?<filename>[a-zA-Z0-9_\.]*) ?.*?\)");
                        text = text.Substring(i);
                        String file = rgImg.Match(text).Groups["filename"].Value;

                        // Files are resolved relative to the folder of the node selected in the
                        // tree, not the path of the document text.
                        String fullPath = TreeHelper.GetFullPathForCurrentSelectedNode();
                        fullPath = System.IO.Path.Combine(fullPath, file);
                        // When the regex finds nothing, file is empty and fullPath is the folder
                        // itself. File.Exists returns false for a folder, so the loop ends there
                        // too.
                        if (!File.Exists(fullPath))
                        {
                            break;
                        }
                        var bitmap = new BitmapImage();
                        var stream = File.OpenRead(fullPath);
                        bitmap.BeginInit();
                        // OnLoad decodes the whole image during EndInit, which is why the stream
                        // can be closed right after it.
                        bitmap.CacheOption = BitmapCacheOption.OnLoad;
                        bitmap.StreamSource = stream;
                        try
                        {
                            bitmap.EndInit();
                        }
                        catch (Exception)
                        {
                            // A file that is no decodable image gets no tooltip.
                            stream.Dispose();
                            break;
                        }
                        stream.Close();
                        stream.Dispose();
                        // Uses the larger of the horizontal and vertical DPI. For example, a
                        // 144×96 image gives 144, which is above 120 and triggers conversion to 96
                        // DPI; a 96 DPI image is used as it is.
                        int dpi = Math.Max(Convert.ToInt32(bitmap.DpiX), Convert.ToInt32(bitmap.DpiY));
                        BitmapSource _sourceTemp = null;
                        if (dpi > 120)
                        {
                            _sourceTemp = LanleBex.ImageUtils.ConvertBitmapTo96Dpi(bitmap);
                        }
                        else
                        {
                            _sourceTemp = bitmap;
                        }
                        // The tooltip is the one defined on the editor itself, so the TooltipImage
                        // element inside it is the one being filled.
                        toolTip = (System.Windows.Controls.ToolTip)AvalonEditor.ToolTip;
                        toolTip.PlacementTarget = this;

                        // Sizing the tooltip to the bitmap's width and height shows the image at
                        // its natural size.
                        toolTip.Width = _sourceTemp.Width;
                        toolTip.Height = _sourceTemp.Height;
                        TooltipImage.Source = _sourceTemp;
                        toolTip.IsOpen = true;
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Close tooltip on mouseover end
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvalonEditor_MouseHoverStopped(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Clearing Source drops the bitmap reference once the tooltip is closed.
            toolTip.IsOpen = false;
            TooltipImage.Source = null;
        }

        private void AvalonEditor_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // Leaves the event unhandled, so the tooltip is allowed to open.
            e.Handled = false;
        }

        private void ToolTip_ToolTipClosing(object sender, ToolTipEventArgs e)
        {
        }

        #endregion

        #region Drag & Drop

        /// <summary>
        /// A draggable list of files always contains a FileDrop item. 
        /// The draggable list of text can also include URLs.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvalonEditor_DragEnter(object sender, DragEventArgs e)
        {
            // FileDrop comes from outside the application and List<string> comes from the internal
            // file tree. Anything else is refused.
            if (e.Data.GetDataPresent(typeof(List<string>)) || e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Files droped on Editor. Add them to Project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvalonEditor_Drop(object sender, DragEventArgs e)
        {
            // The drop point decides the insertion line; a drop outside text yields null and
            // nothing is inserted.
            TextViewPosition? position = this.AvalonEditor.GetPositionFromPoint(e.GetPosition(this.AvalonEditor));

            bool isOtherFile = false;
            if (position != null)
            {
                DocumentLine line = this.AvalonEditor.Document.GetLineByNumber(position.Value.Line);

                // Get the Files from Drag
                string[] files = null;
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // dragged file or folder from windows explorer
                    files = (String[])e.Data.GetData(DataFormats.FileDrop);
                }
                else if (e.Data.GetDataPresent(typeof(List<string>)))
                {
                    // Drag from files treeview (internal drag)
                    files = ((List<string>)e.Data.GetData(typeof(List<string>))).ToArray();
                    // Files dragged from the tree are not added to the project again; only their
                    // names are used.
                    isOtherFile = true;
                }
                if (files != null && files.Length > 0)
                {
                    // A fresh EditorLogic is created for each drop and replaces the field.
                    _editorLogic = new EditorLogic();
                    string text = "";
                    string fileName = "";
                    this.AvalonEditor.ScrollToLine(line.LineNumber);
                    // Empty selection at the start of the drop line, so assigning SelectedText
                    // below inserts there without replacing anything.
                    this.AvalonEditor.SelectionStart = line.Offset;
                    this.AvalonEditor.SelectionLength = 0;
                    // ggf. zunächst einen Zeilenumbruch
                    if (line.Offset > 0)
                    {
                        // Drops below the first line start with a newline. A drop on the first
                        // line, at offset 0, does not.
                        text = "\n";
                    }

                    // Write the text for images or links
                    // And add the images or links to the project file system
                    foreach (string file in files)
                    {
                        fileName = Path.GetFileName(file);
                        if (!isOtherFile)
                        {
                            // With file-name optimisation on, names containing special characters
                            // are changed when the file is added. The returned name is what
                            // appears in the Markdown.
                            if (StringUtils.HasSpecialChars(Path.GetFileName(file)) && ProjectLogic.Instance.ProjectData.GeneralSettings.OptimizeFileNames)
                            {
                                fileName = OptimizeFileNameLogic.OptimizeFileNameAndAdd(file, _logic);
                            }
                            else
                            {
                                fileName = _logic.AddFile(file, false);
                            }
                        }

                        // Image files become image markup; every other file becomes a link with
                        // the resource link text.
                        if (InformationManagerLogic.FileOperations.FileSystem.IsImage(fileName))
                        {
                            text += _editorLogic.GenerateImage(fileName, "", "", "");
                        }
                        else
                        {
                            text += _editorLogic.GenerateLink(AppResources.Editor_LinkText, fileName, "", false, "");
                        }
                        text += "\n";
                    }
                    text += "\n";
                    this.AvalonEditor.SelectedText = text;
                }
            }
        }

        #endregion

        #region Context Menu Click Event Handlers
        /// <summary>
        /// The context menu entries below, apart from Select All, delegate to the matching
        /// MarkdownControl button handlers with null arguments.
        /// </summary>
        private void ContextItemSelectAll_Click(object sender, RoutedEventArgs e)
        {
            AvalonEditor.SelectAll();
        }

        private void ContextItemAbbreviation_Click(object sender, RoutedEventArgs e)
        {
            _control.buttonInsertAbbr_Click(null, null);
        }

        private void ContextItemCopy_Click(object sender, RoutedEventArgs e)
        {
            _control.buttonCopy_Click(null, null);
        }

        private void ContextItemCut_Click(object sender, RoutedEventArgs e)
        {
            _control.buttonCut_Click(null, null);
        }

        private void ContextItemPaste_Click(object sender, RoutedEventArgs e)
        {
            _control.buttonPaste_Click(null, null);
        }

        private void ContextItemInsertImage_Click(object sender, RoutedEventArgs e)
        {
            _control.buttonInsertPic_Click(null, null);
        }

        private void ContextItemInsertLink_Click(object sender, RoutedEventArgs e)
        {
            _control.buttonInsertLink_Click(null, null);
        }


        #endregion

        #region HTML Auto Completion

        /// <summary>
        /// Runs after each text change. Only the first matching case opens a window, and the checks
        /// are tried from tag, to attribute, to value.
        /// </summary>
        private void AutoHTMLCompletion()
        {
            if (IsHTMLTagBeginning())
            {
                ShowCompletionWindowForHTMLTags(true);
            }
            else if (IsAttributeBeginning())
            {
                ShowCompletionWindowForAttributes(true);
            }
            else if (IsAttributeValueBeginning(true))
            {
                ShowCompletionWindowForAttributesValues(true);
            }
        }

        private void ShowCompletionWindowForHTMLTags(bool isFirstLetterEntered)
        {
            // Any open window is closed first, so only one completion window exists.
            ComplitionWindowClose();
            completionWindow = new CompletionWindow(AvalonEditor.TextArea);
            if (isFirstLetterEntered)
            {
                // The triggering letter has already been typed. Moving the start back one
                // character makes it part of the completed segment, so it is filtered on and
                // replaced.
                completionWindow.StartOffset -= 1;
            }
            FillCompletionListWithHTMLTagsData();
            // Without an empty template, a list with no matches shows nothing; TextEntered then
            // closes the window.
            completionWindow.CompletionList.EmptyTemplate = null;
            try
            {
                completionWindow.Show();
                completionWindow.Closed +=
                    delegate
                    {
                        // Resetting the field lets later checks and the null-conditional closes
                        // see that no window is open.
                        completionWindow = null;
                    };
            }
            catch (Exception)
            {

            }
        }

        private void ShowCompletionWindowForAttributes(bool isFirstLetterEntered)
        {
            ComplitionWindowClose();
            // Attribute completion has the same structure as tag completion, but lists the
            // attributes of currentHTMLTag, which the last IsWithinHTMLTag call set.
            completionWindow = new CompletionWindow(AvalonEditor.TextArea);
            if (isFirstLetterEntered)
            {
                completionWindow.StartOffset -= 1;
            }
            FillCompletionListAttributeData(currentHTMLTag);
            completionWindow.CompletionList.EmptyTemplate = null;
            try
            {
                completionWindow.Show();
                completionWindow.Closed +=
                    delegate
                    {
                        completionWindow = null;
                    };
            }
            catch (Exception)
            {

            }
        }

        private void ShowCompletionWindowForAttributesValues(bool isFirstLetterEntered)
        {
            ComplitionWindowClose();
            // Value completion lists the values of currentAttr, which the last
            // IsAttributeValueBeginning call set and GetSourcesFiles may have refilled with node
            // files.
            completionWindow = new CompletionWindow(AvalonEditor.TextArea);
            if (isFirstLetterEntered)
            {
                completionWindow.StartOffset -= 1;
            }
            FillCompletionListValueData(currentAttr);
            completionWindow.CompletionList.EmptyTemplate = null;
            try
            {
                completionWindow.Show();
                completionWindow.Closed +=
                    delegate
                    {
                        completionWindow = null;
                    };
            }
            catch (Exception)
            {

            }
        }

        private bool IsHTMLTagBeginning()
        {
            bool retval = false;
            // Builds the two characters before the caret; it has fewer than two characters when
            // the caret is at offset 0 or 1.
            string twoLetters = LetterBeforeCarret(2) + LetterBeforeCarret(1);
            if (!string.IsNullOrWhiteSpace(twoLetters) && twoLetters.Length >= 2)
            {
                string first = twoLetters.Substring(0, 1);
                string second = twoLetters.Substring(1, 1);
                if (first == "<")
                {
                    // A tag starts with "<" followed by a letter or "!". For example "<d" or "<!"
                    // returns true, while "< " or "<3" returns false.
                    if (char.IsLetter(second[0]) || second == "!")
                    {
                        retval = true;
                    }
                }
            }
            return retval;
        }

        private bool IsAttributeBeginning()
        {
            bool retval = false;
            string letter = LetterBeforeCarret(1);
            // An attribute starts with one letter typed right after a space. For example `<img s`
            // with the caret after "s" qualifies when it lies inside a known tag.
            if (LetterBeforeCarret(2) == " ")
            {
                if (char.IsLetter(letter, 0))
                {
                    retval = IsWithinHTMLTag();
                }
            }
            return retval;
        }

        private bool IsWithinHTMLTag()
        {
            bool retval = false;
            string letter = "";
            int max = 0;
            // Walks left from the caret, looking at no more than 500 characters. A ">" means the
            // caret is outside any tag; a "<" starts a tag lookup.
            for (int i = AvalonEditor.CaretOffset; i > 0; i--)
            {
                max++;
                letter = AvalonEditor.Text.Substring(i - 1, 1);
                if (max > 500)
                {
                    break;
                }
                else if (letter == ">")
                {
                    break;
                }
                else if (letter == "<")
                {
                    // check for htmltag
                    string letterTemp = "";
                    string htmltag = "";
                    // Reads up to 15 characters after "<" until a space. For example `<img src`
                    // yields "img". The `j + 1` guard stops one character before the end of the
                    // text, so the last character of the document is never read.
                    for (int j = i; j < i+15; j++)
                    {
                        if (j + 1 >= AvalonEditor.Text.Length)
                        {
                            break;
                        }
                        letterTemp = AvalonEditor.Text.Substring(j, 1);
                        if (letterTemp == " ")
                        {
                            break;
                        }
                        else
                        {
                            htmltag += letterTemp;
                        }
                    }
                    // A "<" before an unknown name does not end the scan; the loop goes on to the
                    // next "<" further left.
                    currentHTMLTag = autoFillTags.ListOfHTMLTags.Find(e => e.Tag == htmltag);
                    if (currentHTMLTag != null)
                    {
                        retval = true;
                        break;
                    }
                }
            }
            return retval;
        }

        private bool IsAttributeValueBeginning(bool isFirstLetterEntered)
        {
            bool retval = false;
            string letter = "";
            int max = 0;
            int plusLetters = 0;
            if (!isFirstLetterEntered) //check Ctrl+Space special case
            {
                // With Ctrl+Space no value letter has been typed, so every offset checked below
                // shifts one character closer to the caret.
                plusLetters = -1; 

            }
            // Typed case: the caret follows `="x`, so "=" is 3 back and the quote 2 back.
            // Ctrl+Space case: the caret follows `="`, so they are 2 and 1 back.
            if (LetterBeforeCarret(3 + plusLetters) == "=" && LetterBeforeCarret(2 + plusLetters) == "\"")
            {
                if (IsWithinHTMLTag())
                {
                    // Walks left from the "=" to the space before the attribute name, looking at
                    // no more than 25 characters.
                    for (int i = AvalonEditor.CaretOffset - 2 - plusLetters; i > 0; i--)
                    {
                        max++;
                        letter = AvalonEditor.Text.Substring(i - 1, 1);
                        if (max > 25)
                        {
                            break;
                        }
                        else if (letter == " ")
                        {
                            // check for htmlattribute
                            string attr = AvalonEditor.Text.Substring(i, max - 2);
                            // Extracts the attribute name between that space and the "=". For
                            // example `<img src="a` with the caret at 11 starts at i 9; at i 5 the
                            // character before is a space and max is 5, so Substring(5, 3) gives
                            // "src".
                            Console.WriteLine("Attribute: " + attr);
                            currentAttr = autoFillTags.ListOfHTMLAttributes.Find(e => e.Tag == attr);
                            if (currentAttr != null)
                            {
                                // Node files are merged in before the count check, so an attribute
                                // whose only values are file names is offered only when the
                                // selected node has matching files.
                                GetSourcesFiles();
                                if (currentAttr.ValueList.Count > 0)
                                {
                                    retval = true;
                                    break;
                                }
                            }
                        }
                    }
                }

            }
            return retval;
        }

        private void FillCompletionListWithHTMLTagsData()
        {
            if (completionWindow != null)
            {
                List<AutoFillHTMLTag> list = autoFillTags.ListOfHTMLTags;
                var items = completionWindow.CompletionList.CompletionData;
                foreach (var item in list)
                {
                    // Document-level tags (head, body, html and !DOCTYPE) are left out of the
                    // list.
                    if (item.Tag != "head" && item.Tag != "body" && item.Tag != "html" && item.Tag != "!DOCTYPE")
                    {
                        AutoFillData autoFillData = new AutoFillData(item);
                        // Every entry reports completion back here, so the caret can be placed
                        // inside the inserted text.
                        autoFillData.AutoFillCompleted += new AutoFillData.AutoFillCompletedEventHandler(OnAutoFillCompleted);
                        items.Add(autoFillData);
                    }
                }
            }
        }

        private void FillCompletionListAttributeData(AutoFillHTMLTag autoFillHTML)
        {
            if (completionWindow != null)
            {
                if (autoFillHTML != null)
                {
                    List<AutoFillHTMLAttribute> list = autoFillHTML.AttributeList;
                    var items = completionWindow.CompletionList.CompletionData;
                    foreach (var item in list)
                    {
                        AutoFillData autoFillData = new AutoFillData(item);
                        autoFillData.AutoFillCompleted += new AutoFillData.AutoFillCompletedEventHandler(OnAutoFillCompleted);
                        items.Add(autoFillData);
                    }
                }
            }
        }

        private void FillCompletionListValueData(AutoFillHTMLAttribute autoFillAttribute)
        {
            if (completionWindow != null)
            {
                if (autoFillAttribute != null)
                {
                    List<AutoFillAttributeValue> list = autoFillAttribute.ValueList;
                    var items = completionWindow.CompletionList.CompletionData;
                    foreach (var item in list)
                    {
                        AutoFillData autoFillData = new AutoFillData(item);
                        autoFillData.AutoFillCompleted += new AutoFillData.AutoFillCompletedEventHandler(OnAutoFillCompleted);
                        items.Add(autoFillData);
                    }
                }
            }
        }

        private void GetSourcesFiles()
        {
            // Precondition: IsWithinHTMLTag and the attribute lookup have just set currentHTMLTag
            // and currentAttr. File names an earlier node left in the shared list are dropped
            // first.
            currentAttr.ValueList.RemoveAll(v => v.Type == TagType.NodeFileList);
            // A node without files gets no file values; its list keeps only what remains after
            // RemoveAll.
            if (_logic.ProjectData.SelectedNode.Files.Count > 0)
            {
                // Images go to img and input src, and, because && binds tighter than ||, to poster
                // and srcset on any tag.
                List<AutoFillAttributeValue> newList = new List<AutoFillAttributeValue>(_logic.ProjectData.SelectedNode.Files.Count);

                //src images
                if (currentHTMLTag.Tag == "img" && currentAttr.Tag == "src" ||
                    (currentHTMLTag.Tag == "input" && currentAttr.Tag == "src") ||
                    (currentAttr.Tag == "poster" || currentAttr.Tag == "srcset"))
                {
                    foreach (FileNode file in _logic.ProjectData.SelectedNode.Files)
                    {
                        if (FileSystem.IsImage(file.Label))
                        {
                            AutoFillAttributeValue value = new AutoFillAttributeValue(file.Label, TagType.NodeFileList, "");
                            newList.Add(value);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "audio" && currentAttr.Tag == "src")
                {
                    foreach (FileNode file in _logic.ProjectData.SelectedNode.Files)
                    {
                        if (FileSystem.IsAudio(file.Label))
                        {
                            AutoFillAttributeValue value = new AutoFillAttributeValue(file.Label, TagType.NodeFileList, "");
                            newList.Add(value);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "video" && currentAttr.Tag == "src")
                {
                    foreach (FileNode file in _logic.ProjectData.SelectedNode.Files)
                    {
                        if (FileSystem.IsVideo(file.Label))
                        {
                            AutoFillAttributeValue value = new AutoFillAttributeValue(file.Label, TagType.NodeFileList, "");
                            newList.Add(value);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "source" && currentAttr.Tag == "src")
                {
                    foreach (FileNode file in _logic.ProjectData.SelectedNode.Files)
                    {
                        if (FileSystem.IsVideo(file.Label) || FileSystem.IsAudio(file.Label))
                        {
                            AutoFillAttributeValue value = new AutoFillAttributeValue(file.Label, TagType.NodeFileList, "");
                            newList.Add(value);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "a" && currentAttr.Tag == "href")
                {
                    foreach (FileNode file in _logic.ProjectData.SelectedNode.Files)
                    {
                        AutoFillAttributeValue value = new AutoFillAttributeValue(file.Label, TagType.NodeFileList, "");
                        newList.Add(value);
                    }
                }
                if (newList?.Count > 0)
                {
                    // ValueList belongs to the shared attribute object, so the project files
                    // replace its values for every later lookup. When no file matches, the list
                    // keeps its other values.
                    currentAttr.ValueList.Clear();
                    currentAttr.ValueList.AddRange(newList);
                }
            }
        }

        private void ComplitionWindowClose()
        {
            completionWindow?.Close();
        }

        private void OnAutoFillCompleted(object sender, AutoFillEventArgs e)
        {
            completionWindow?.Close();
            // Moves the caret from the end of the inserted text back to the position the
            // completion item asks for. For example, text of length 10 with CarretPos 8 moves the
            // caret 2 characters back, such as between a pair of quotes.
            AvalonEditor.CaretOffset = AvalonEditor.CaretOffset - e.CompletionText.Length + e.CarretPos;
        }

        #endregion
    }
}
