using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DALogic.AutoFillTags;
using InformationManagerLogic.FileOperations;
using ICSharpCode.AvalonEdit.CodeCompletion;
using InformationManagerLogic;
using InformationManagerLogic.Model;
using InformationManagerWin.UILogic;

namespace InformationManagerWin.controls
{
    /// <summary>
    /// Interaction logic for HtmlEditor.xaml
    /// </summary>
    public partial class HtmlEditor : UserControl
    {
        /// <summary>
        /// This is set as a side effect of IsWithinHTMLTag. The attribute list and GetSourcesFiles
        /// read whatever the last scan left here.
        /// </summary>
        private AutoFillHTMLTag currentHTMLTag;
        private AutoFillHTMLAttribute currentAttr;
        private ProjectLogic _logic;
        /// <summary>
        /// This holds the last typed input. PreviewTextInput sets it and AutoFillSpecialLetters
        /// clears it, so a change that was not typed adds no closing letter.
        /// </summary>
        private string lastKey;

        private EditorLogic _editorLogic = new EditorLogic();

        public ProjectLogic Logic
        {
            set { _logic = value; }
        }

        private AutoFillTags autoFillTags = new AutoFillTags();
        private CompletionWindow completionWindow; 

        public HtmlEditor() 
        {
            InitializeComponent();

            AvalonEditor.TextArea.TextEntered += TextArea_TextEntered;
        }

        #region Events

        private void ContextItemCopy_Click(object sender, RoutedEventArgs e)
        {
            AvalonEditor.Copy();
        }

        private void ContextItemCut_Click(object sender, RoutedEventArgs e)
        {
            AvalonEditor.Cut();
        }

        private void ContextItemPaste_Click(object sender, RoutedEventArgs e)
        {
            AvalonEditor.Paste();
        }

        private void ContextItemSelectAll_Click(object sender, RoutedEventArgs e)
        {
            AvalonEditor.SelectAll();
        }

        private void ContextItemAbbreviation_Click(object sender, RoutedEventArgs e)
        {
            // The start is taken before the selection is replaced, so the caret can be placed
            // after the inserted text. A selection starting at 10 and a generated text of 25
            // characters leave the caret at 35. With no selection, the dialog opens with an empty
            // abbreviation.
            int start = AvalonEditor.SelectionStart;

            string w = AvalonEditor.SelectedText;

            Dialogs.AbbrDialog abbr = new Dialogs.AbbrDialog();
            abbr.Abbreviation = w;
            if (abbr.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string text = _editorLogic.GenerateAbbreviation(abbr.Abbreviation, abbr.FullText);
                AvalonEditor.SelectedText = text;
                AvalonEditor.SelectionLength = 0;
                AvalonEditor.CaretOffset = start + text.Length;
            }

        }

        /// <summary>
        /// triggered if the text has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvalonEditor_TextChanged(object sender, EventArgs e)
        {
            AutoHTMLCompletion();
            AutoFillSpecialLetters();
        }

        /// <summary>
        /// fired before the text changes. We need this for finding out which letter was pressed last
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvalonEditor_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            lastKey = e.Text;
        }

        /// <summary>
        /// triggers on every new letter if text has changed and compares letters before carret so
        /// and fill in the closing letter and puts carret into between the letters
        /// </summary>
        private void AutoFillSpecialLetters()
        {
            string nextLetter;
            // At the end of the document there is no next letter, so null is passed instead of
            // reading past the text.
            if (AvalonEditor.CaretOffset >= AvalonEditor.Document.Text.Length)
                nextLetter = null;
            else
                nextLetter = AvalonEditor.Document.GetText(AvalonEditor.CaretOffset, 1);

            string closingLetter = _editorLogic.GetClosingLetter(lastKey, nextLetter);
            // Cleared before the insert, whose own text change comes back here.
            lastKey = null;

            if(!String.IsNullOrEmpty(closingLetter))
            {
                AvalonEditor.Document.Insert(AvalonEditor.CaretOffset, closingLetter);
                // Moving back over the inserted closing letter leaves the caret between the pair.
                AvalonEditor.CaretOffset--;
            }
        }
        #endregion Events

        private void ComplitionWindowClose()
        {
            completionWindow?.Close();
        }

        /// <summary>
        /// closes the completion window and places the caret at the position given by the chosen entry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAutoFillCompleted(object sender, AutoFillEventArgs e)
        {
            completionWindow?.Close();
            // The caret is assumed to sit right after the inserted completion text. For a text of
            // 11 characters and a CarretPos of 5, the caret moves back 6 and ends 5 characters
            // into the insertion.
            AvalonEditor.CaretOffset = AvalonEditor.CaretOffset - e.CompletionText.Length + e.CarretPos;
        }

        /// <summary>
        /// Triggered on multiple enters of a letter to make sure the completionWindow doesn't show up for a huge set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextArea_TextEntered(object sender, TextCompositionEventArgs e)
        {
            // With no window, the null-propagated count compares as false and nothing happens.
            // Otherwise the window closes once typing has filtered its list down to nothing.
            if (completionWindow?.CompletionList.ListBox.Items.Count <= 0)
            {
                completionWindow?.Close();
            }
        }

        /// <summary>
        /// If user pressed ctrl + space and there is no tag beginning show complete html tags else if this is a html tag show attributes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AvalonEditor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl on its own matches, so with Shift or Alt also held the key passes through.
            // The event is marked handled even when no list opens, so Ctrl+Space never inserts a
            // space.
            if (e.KeyboardDevice.Modifiers == ModifierKeys.Control && e.Key == Key.Space)
            {
                string letter1 = LetterBeforeCarret(1);

                if (letter1 == "<")
                    ShowCompletionWindowForHTMLTags(false);
                else if (IsWithinHTMLTag() && letter1 == " ")
                    ShowCompletionWindowForAttributes(false);
                else if (IsAttributeValueBeginning(false))
                    ShowCompletionWindowForAttributesValues(false);

                e.Handled = true;
            }
        }

        /// <summary>
        /// This returns the character num places before the caret. It returns an empty string when
        /// the caret is fewer than num characters from the start, so a caret at 1 with num 2 gives
        /// "".
        /// </summary>
        private string LetterBeforeCarret(int num)
        {
            string letter1 = "";

            int carretOffs = AvalonEditor.CaretOffset;
            if (carretOffs >= num)
                letter1 = AvalonEditor.Text.Substring(carretOffs - num, 1);

            return letter1;
        }

        /// <summary>
        /// set the completion window either if its a beginning of an html tag, attribute or attribute value
        /// </summary>
        private void AutoHTMLCompletion()
        {
            if (IsHTMLTagBeginning())
            {
                ShowCompletionWindowForHTMLTags(true);
            }
            else if (IsAttributeBeginning()) //attribute
            {
                ShowCompletionWindowForAttributes(true);
            }
            else if (IsAttributeValueBeginning(true)) //first letter of attribute value 
            {
                ShowCompletionWindowForAttributesValues(true);
            }
        }

        /// <summary>
        /// Set Data to the ComplationList and show it to user
        /// </summary>
        /// <param name="isFirstLetterEntered"></param>
        private void ShowCompletionWindowForHTMLTags(bool isFirstLetterEntered)
        {
            ComplitionWindowClose();
            completionWindow = new CompletionWindow(AvalonEditor.TextArea);
            // The letter that triggered the list is already in the document. Moving the start back
            // one lets the list filter on that letter and replace it. Ctrl+Space opens with
            // nothing typed and starts at the caret.
            if (isFirstLetterEntered)
                completionWindow.StartOffset -= 1;
            FillCompletionListWithHTMLTagsData();
            completionWindow.CompletionList.EmptyTemplate = null; //Do not show CompletionList when it is empty
            try
            {
                completionWindow.Show();
                // The handler clears the field once the window closes. TextArea_TextEntered and
                // ComplitionWindowClose rely on that for their null checks.
                completionWindow.Closed += new EventHandler((object o, EventArgs e) => completionWindow = null);
            }
            catch (Exception)
            {

            }
        }

        private void ShowCompletionWindowForAttributes(bool isFirstLetterEntered)
        {
            ComplitionWindowClose();
            completionWindow = new CompletionWindow(AvalonEditor.TextArea);
            if (isFirstLetterEntered)
                completionWindow.StartOffset -= 1;

            FillCompletionListAttributeData(currentHTMLTag);
            completionWindow.CompletionList.EmptyTemplate = null; //Do not show CompletionList when it is empty
            try
            {
                completionWindow.Show();
                completionWindow.Closed += new EventHandler((object o, EventArgs e) => completionWindow = null);
            }
            catch (Exception)
            {

            }
        }

        private void ShowCompletionWindowForAttributesValues(bool isFirstLetterEntered)
        {
            ComplitionWindowClose();
            completionWindow = new CompletionWindow(AvalonEditor.TextArea);
            if (isFirstLetterEntered)
                completionWindow.StartOffset -= 1;

            FillCompletionListValueData(currentAttr);
            completionWindow.CompletionList.EmptyTemplate = null; //Do not show CompletionList when it is empty
            try
            {
                completionWindow.Show();
                completionWindow.Closed += new EventHandler((object o, EventArgs e) => completionWindow = null);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// check if the cursor is at the beginning of an html tag, if the scope behind cursor is like <[letter] or <!
        /// </summary>
        /// <returns></returns>
        private bool IsHTMLTagBeginning()
        {
            bool isBegining = false;

            string tagIdentifier = LetterBeforeCarret(2) + LetterBeforeCarret(1);
           
            // Near the start of the document one or both letters are empty, and the length check
            // keeps the Substring calls in range. This matches "<" followed by a letter or "!".
            // "</" does not match.
            if (!String.IsNullOrWhiteSpace(tagIdentifier) && tagIdentifier.Length >= 2)
            {
                string firstLetter = tagIdentifier.Substring(0, 1);
                string secondLetter = tagIdentifier.Substring(1, 1);

                if (firstLetter == "<")
                {
                    if (Char.IsLetter(secondLetter[0]) || secondLetter == "!") //either close tag or normal tag
                    {
                        isBegining = true;
                    }
                }
            }

            return isBegining;
        }

        /// <summary>
        /// Test if there is the beginning of an attribute, and if so why html tags if its at the end of an html tag.
        /// Attribute beginning is when there is a space and a letter before the caret.
        /// </summary>
        /// <returns></returns>
        private bool IsAttributeBeginning()
        {
            bool isBegining = false;

            string letter1 = LetterBeforeCarret(1);
            //Check if there is a space before the start of input and the new letter is a letter
            if (LetterBeforeCarret(2) == " " && Char.IsLetter(letter1, 0))
            {
                isBegining = IsWithinHTMLTag();
            }

            return isBegining;
        }

        /// <summary>
        /// check if the caret is located within an html tag on his actuall position.
        /// First we try to locate the headmarking "<" and check if its a valid tag
        /// </summary>
        /// <returns></returns>
        private bool IsWithinHTMLTag()
        {
            bool isWithinHTMLTag = false;

            string oneLetter = "";
            int counter = 0;
            //trying to find first < of a tag
            for (int letter = AvalonEditor.CaretOffset; letter > 0; letter--)
            {
                counter++;
                oneLetter = AvalonEditor.Text.Substring(letter - 1, 1);

                if (counter > 500 || oneLetter == ">")
                    break;

                if (oneLetter == "<") //one before the caret
                {
                    string curLetter = "";
                    string htmltag = "";
                    // The tag name is read from just after "<" up to a space, at most 15
                    // characters, and must match a known tag exactly. A "<" with an unknown name
                    // leaves currentHTMLTag null, and the scan goes on backwards.
                    for (int i = letter; i < letter + 15; i++)
                    {
                        if (i + 1 >= AvalonEditor.Text.Length) break;
                            curLetter = AvalonEditor.Text.Substring(i, 1);

                        if (curLetter == " ")
                            break;

                        htmltag += curLetter;
                    }

                    currentHTMLTag = autoFillTags.ListOfHTMLTags.Find(e => e.Tag == htmltag);

                    if (currentHTMLTag != null)
                    {
                        isWithinHTMLTag = true;
                        break;
                    }
                }
            }

            return isWithinHTMLTag;
        }

        private bool IsAttributeValueBeginning(bool isFirstLetterEntered)
        {
            bool isAttrVal = false;

            string oneLetter = "";
            int counter = 0;

            int offsetVal = 0;
            // With a typed first letter, the caret is one past the opening quote. With Ctrl+Space
            // it sits right after the quote. The offset aligns both cases on the "=" and quote
            // checks.
            if (!isFirstLetterEntered)
                offsetVal = -1;    

            if (LetterBeforeCarret(3+offsetVal) == "=" && LetterBeforeCarret(2+offsetVal) == "\"" && IsWithinHTMLTag())
            {
                // This walks back from the "=" to the space before the attribute name. For <img
                // src="a with the caret at 11, the space at index 4 is hit when counter is 5, and
                // Substring(5, 3) gives "src". The 25-step limit means names longer than 23
                // characters are not found.
                for (int letter = AvalonEditor.CaretOffset - 2 - offsetVal; letter > 0; letter--)
                {
                    counter++;
                    oneLetter = AvalonEditor.Text.Substring(letter - 1, 1);

                    if (counter > 25)
                        break;

                    if (oneLetter == " ") 
                    {
                        string attr = AvalonEditor.Text.Substring(letter, counter - 2);
                        Console.WriteLine("Attribute: " + attr);
                        currentAttr = autoFillTags.ListOfHTMLAttributes.Find(e => e.Tag == attr);

                        if (currentAttr != null)
                        {
                            try
                            {
                                // Errors while collecting project files are ignored, so the
                                // attribute's existing values are still offered.
                                GetSourcesFiles();
                            }
                            catch (Exception)
                            { }

                            // This is true only when there is at least one value to show.
                            // Otherwise the scan continues to earlier spaces.
                            if (currentAttr.ValueList.Count > 0)
                            {
                                isAttrVal = true;
                                break;
                            }
                        }
                    }
                }
            }

            return isAttrVal;
        }

        /// <summary>
        /// add the data from autoFillTags to the completion list
        /// </summary>
        private void FillCompletionListWithHTMLTagsData()
        {
            if (completionWindow != null)
            {
                IList<ICompletionData> data = completionWindow.CompletionList.CompletionData;
                var autoList = autoFillTags.ListOfHTMLTags;
                foreach (var item in autoList)
                {
                    // The document structure tags head, body, html and !DOCTYPE are never offered.
                    if (item.Tag != "head" && item.Tag != "body" && item.Tag != "html" && item.Tag != "!DOCTYPE")
                    {
                        var itemdata = new AutoFillData(item);
                        itemdata.AutoFillCompleted += new AutoFillData.AutoFillCompletedEventHandler(OnAutoFillCompleted);
                        data.Add(itemdata);
                    }
                }
            }
        }

        /// <summary>
        /// add attribute for a special html tag to the complete list view
        /// </summary>
        /// <param name="autoFillHTML"></param>
        private void FillCompletionListAttributeData(AutoFillHTMLTag autoFillHTML)
        {
            if (completionWindow != null && autoFillHTML != null)
            {
                IList<ICompletionData> data = completionWindow.CompletionList.CompletionData;
                var autoList = autoFillHTML.AttributeList;

                foreach (var item in autoList)
                {
                    var itemdata = new AutoFillData(item);
                    itemdata.AutoFillCompleted += new AutoFillData.AutoFillCompletedEventHandler(OnAutoFillCompleted);
                    data.Add(itemdata);
                }
            }
        }

        private void FillCompletionListValueData(AutoFillHTMLAttribute autoFillAttribute)
        {
            if (completionWindow != null && autoFillAttribute != null)
            {
                IList<ICompletionData> data = completionWindow.CompletionList.CompletionData;
                var autoList = autoFillAttribute.ValueList;

                foreach (var item in autoList)
                {
                    var itemdata = new AutoFillData(item);
                    itemdata.AutoFillCompleted += new AutoFillData.AutoFillCompletedEventHandler(OnAutoFillCompleted);
                    data.Add(itemdata);
                }
            }
        }

        /// <summary>
        /// writes the files into the autocomplete (internal) structure according to the html tags in order to show directly in auto complete lists
        /// </summary>
        private void GetSourcesFiles()
        {
            // This is called only after IsWithinHTMLTag succeeded, so currentHTMLTag and
            // currentAttr are set. With no selected node or no files, the attribute keeps its
            // current values.
            if (_logic?.ProjectData?.SelectedNode == null)
                return;

            if (_logic.ProjectData.SelectedNode.Files.Count > 0)
            {
                var list = new System.Collections.Generic.List<AutoFillAttributeValue>(_logic.ProjectData.SelectedNode.Files.Count);

                // poster and srcset take images on any tag. src is matched per tag, and a href
                // lists every file.
                if ((currentHTMLTag.Tag == "img" && currentAttr.Tag == "src") || (currentHTMLTag.Tag == "input" && currentAttr.Tag == "src") || (currentAttr.Tag == "poster" || currentAttr.Tag == "srcset"))
                {
                    foreach (var file in _logic.ProjectData.SelectedNode.Files)
                    {
                        if (FileSystem.IsImage(file.Label))
                        {
                            var item = new AutoFillAttributeValue(file.Label, TagType.STANDALONE, "");
                            list.Add(item);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "audio" && currentAttr.Tag == "src")
                {
                    foreach (var file in _logic.ProjectData.SelectedNode.Files)
                    {
                        if (FileSystem.IsAudio(file.Label))
                        {
                            var item = new AutoFillAttributeValue(file.Label, TagType.STANDALONE, "");
                            list.Add(item);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "video" && currentAttr.Tag == "src")
                {
                    foreach (var file in _logic.ProjectData.SelectedNode.Files)
                    {
                        if (FileSystem.IsVideo(file.Label))
                        {
                            var item = new AutoFillAttributeValue(file.Label, TagType.STANDALONE, "");
                            list.Add(item);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "source" && currentAttr.Tag == "src")
                {
                    foreach (var file in _logic.ProjectData.SelectedNode.Files)
                    {
                        if (FileSystem.IsVideo(file.Label) || FileSystem.IsAudio(file.Label))
                        {
                            var item = new AutoFillAttributeValue(file.Label, TagType.STANDALONE, "");
                            list.Add(item);
                        }
                    }
                }
                else if (currentHTMLTag.Tag == "a" && currentAttr.Tag == "href")
                {
                    foreach (FileNode file in _logic.ProjectData.SelectedNode.Files)
                    {
                        var item = new AutoFillAttributeValue(file.Label, TagType.STANDALONE, "");
                        list.Add(item);
                    }
                }

                // The values are replaced only when some file matched, so an attribute with no
                // matching files keeps its existing list. The list cleared here belongs to the
                // entry in autoFillTags, so the file names stay there until a later call replaces
                // them.
                if (list?.Count > 0)
                {
                    currentAttr.ValueList.Clear();
                    currentAttr.ValueList.AddRange(list);
                }
            }
        }

    }
}
