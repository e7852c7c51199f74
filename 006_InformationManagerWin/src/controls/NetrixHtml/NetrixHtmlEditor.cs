/*
 * Hosts a WYSIWYG HTML editor for the selected project node, with tabs for visual editing, raw
 * body code, meta settings and a rendered preview. SetText wraps and cleans incoming HTML, adds a
 * base tag for the node folder and loads it into the visual editor, or into the code editor when
 * that tab is active. GetText reads the document back and strips the head contents. Tab switches
 * carry the body between the visual editor and the code editor through the shared _document, which
 * keeps the head and body apart. Toolbar buttons, shortcut keys, context menus and table-designer
 * events all act on the visual editor. The word-count timer and preview also read from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DALogic;
using GuruComponents.Netrix;
using GuruComponents.Netrix.Events;
using GuruComponents.Netrix.HtmlFormatting;
using GuruComponents.Netrix.TableDesigner;
using GuruComponents.Netrix.WebEditing;
using GuruComponents.Netrix.WebEditing.Elements;
using GuruComponents.Netrix.WebEditing.Elements.Html5;
using InformationManagerLogic;
using InformationManagerLogic.Export.Macro;
using InformationManagerLogic.FileOperations;
using InformationManagerLogic.HtmlEditor;
using InformationManagerLogic.Model;
using InformationManagerWin.EditorDialogs;
using InformationManagerWin.Generator;
using InformationManagerWin.UILogic;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Utils.Observer;
using IElement = GuruComponents.Netrix.WebEditing.Elements.IElement;
using Timer = System.Windows.Forms.Timer;

namespace InformationManagerWin.controls.NetrixHtml
{
	public class NetrixHtmlEditor : AEditorControl, IImagePasteCallback
	{
		/// <summary>
		/// Re-entrancy guard shared by UpdateEditorToolbar, CboFont_TextChanged and
		/// updateFontSize_Action, so that programmatic combo-box updates are not handled as user
		/// choices.
		/// </summary>
		private bool _isUpdating;
		/// <summary>
		/// These indices match the order in which InitializeComponent adds the tab pages (editor,
		/// code, meta, preview), so reordering the pages changes their meaning.
		/// </summary>
		private const int TAB_EDITOR = 0;
		private const int TAB_CODE = 1;
		private const int TAB_META = 2;
		private const int TAB_PREVIEW = 3;
		private LanleBex.FontControls.ToolStripFontComboBox cboFont;
		private DirectoryNode _node;
		private TableDesigner _tableDesigner;
		private TableDesignerProperties _tableDesignProperties;
		/// <summary>
		/// Cells currently selected in the table designer; null when there is no cell selection,
		/// which switches the alignment and background handlers to the current element or plain
		/// text formatting.
		/// </summary>
		private IElement[] _selectedTableCells;
		/// <summary>
		/// Holds the HTML split into head and body; the code tab edits only Body, and
		/// GetHTMLDocument rebuilds the full page from the stored head.
		/// </summary>
		private EditorHtmlDocument _document;
		private System.ComponentModel.IContainer components;
		private ToolStrip toolStripFormat;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton buttonBold;
		private ToolStripButton buttonItalic;
		private ToolStripButton buttonUnderLine;
		private ToolStripButton buttonStrike;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton buttonLeft;
		private ToolStripButton buttonCenter;
		private ToolStripButton buttonFullAlign;
		private ToolStripButton buttonRight;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton buttonUnorderedList;
		private ToolStripButton buttonOrderedList;
		private HTMLEditorLogic _uiLogic = new HTMLEditorLogic();
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton buttonSuperScript;
		private ToolStripButton buttonSubscript;
		private ToolStripSeparator toolStripSeparator5;
		private TabPage tabPageEditor;
		private GuruComponents.Netrix.HtmlEditor htmlEditor;
		private TabPage tabPageCode;
		private TabPage tabPageMeta;
		private ToolStripButton buttonH1;
		private ToolStripButton buttonH2;
		private ToolStripButton btnH3;
		private ToolStripButton btnH4;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripButton buttonCode;
		private ToolStripButton buttonPre;
		private ToolStripButton buttonFormatNormal;
		private ToolStripButton buttonIndent;
		private ToolStripButton buttonOutdent;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStrip toolStripFormat2;
		private ToolStripButton buttonInsertLine;
		private ToolStripButton buttonInsertLink;
		private ToolStripButton buttonInsertPic;
		private ToolStripButton buttonTime;
		private ToolStripButton toolButtonInsertFile;
		private ToolStripButton toolStripButtonBootstrap;
		private ToolStripSeparator toolStripSeparator8;
		private ContextMenuStrip contextMenuEditor;
		private ToolStripMenuItem undoToolStripMenuItem;
		private ToolStripMenuItem cutToolStripMenuItem;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripButton buttonFontColor;
		private ToolStripButton buttonMark;
		private ToolStripSeparator toolStripSeparator10;
		private ColorDialog colorDialogText;
		private ToolStripButton buttonMarkYellow;
		private ColorDialog colorDialogBGColor;
		private HtmlEditorControl htmlCode;
		private MetatagControl metatagControl;
		private Label labelTitle;
		private GroupBox groupBoxArticleSettings;
		private CheckBox checkBoxDraft;
		private ToolStripButton buttonUndo;
		private ToolStripButton buttonRedo;
		/// <summary>
		/// Shared formatter options; GetFormattedHtml overwrites their fields on every call, so the
		/// initializer here matters only before the first call.
		/// </summary>
		private GuruComponents.Netrix.HtmlFormatting.IHtmlFormatterOptions _formatterOptions = new HtmlFormatterOptions { PreserveWhitespace = true };
		private HtmlCleaner _cleaner = new HtmlCleaner();
		/// <summary>
		/// Element under the caret as last reported by HtmlElementChanged; the link dialog, the
		/// normal-format reset and the cell functions read it.
		/// </summary>
		private IElement _currentElement;
		/// <summary>
		/// Starts at -1 so that the first tab change is not taken as leaving the code tab.
		/// </summary>
		private int _lastTabIndex = -1;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem toolstripButtonRedo;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem buttonContextInsertImage;
		private ToolStripMenuItem insertLinkToolStripMenuItem;
		private ToolStripMenuItem hTMLSnippetsToolStripMenuItem;
		private ToolStripMenuItem abbreviationabbrToolStripMenuItem;
		private SearchControl searchControl;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripButton buttoSearch;
		private ToolStripButton toolButtonMacro;
		private TabPage tabPagePreview;
		private ToolStripButton buttonPreview;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripButton buttonCut;
		private ToolStripButton buttonCopy;
		private ToolStripButton buttonPaste;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripButton buttonInsertTable;
		private ToolStripButton buttonInsertRow;
		private ToolStripButton buttonInsertCol;
		private ToolStripButton buttonDeleteRow;
		private ToolStripButton buttonDeleteCol;
		private ToolStripButton buttonMergeCells;
		private ToolStripButton buttonMergeDown;
		private ToolStripButton buttonMergeUp;
		private ToolStripButton buttonMergeLeft;
		private ToolStripButton buttonMergeRight;
		private ToolStripButton buttonSplitCellHorizontal;
		private ToolStripButton buttonSplitCellVertical;
		private ToolStripButton buttonCellBackgroundColor;
		private ColorDialog colorDialogCellBackground;
		private ToolStripButton buttonAddCaption;
		private ToolStripButton buttonRemoveCaption;
		private ToolStripLabel labelCurrentElement;
		private ToolStripButton buttonClearBackgroundColor;
		private ToolStripButton buttonEditTable;
		private Timer timerWordCount;
		private ToolStripButton toolbuttonKdb;
		private ToolStripButton pastePlainText;
		/// <summary>
		/// True when the visual editor has finished loading; SetText clears it and
		/// ReadyStateComplete sets it again.
		/// </summary>
		private bool _documentReady = true;
		private ToolStripComboBox cboFontSize;
		public TabControl tabControl;
		private ContextMenuStrip contextMenuTable;
		private ToolStripMenuItem insertRowToolStripMenuItem;
		private ToolStripMenuItem insertRowBelowToolStripMenuItem;
		private ToolStripMenuItem addColumnLeftToolStripMenuItem;
		private ToolStripMenuItem addColumnRightToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem deleteRowToolStripMenuItem;
		private ToolStripMenuItem deleteColumnToolStripMenuItem;
		private ToolStripButton buttonInsertHtmlCode;
		private ToolStripButton buttonImportHtml;
		private OpenFileDialog importHtmlDialog;
		private WebView2 webBrowserPreview;

		public override InformationManagerLogic.ProjectLogic Logic
		{
			// Passes the logic object on to the code editor control, which has no logic of its own
			// until this is set.
			set
			{
				this._logic = value;
				this.htmlCode.Logic = this._logic;
			}
			get
			{
				return _logic;
			}
		}

		/// <summary>
		/// Builds the designer controls, adds the font combo box, sets up the table designer and
		/// scales toolbar icons for high-DPI displays.
		/// </summary>
		public NetrixHtmlEditor()
		{
			InitializeComponent();

			// These base-class fields are used by the shared UpdateCommonControls and
			// UpdateCommonModel methods that UpdateNodeSelection and UpdateModel call.
			EditorType = NodeSettings.EditorType.OnlineEditor;
			_metatagControl = this.metatagControl;
			_labelTitle = this.labelTitle;
			_checkBoxDraft = this.checkBoxDraft;

			_tableDesigner = new TableDesigner();
			cboFont = new LanleBex.FontControls.ToolStripFontComboBox();
			cboFont.AutoSize = false;
			cboFont.Width = 200;
			// Both events go to the same handler, so a single selection in the list can apply the
			// font family twice.
			cboFont.TextChanged += this.CboFont_TextChanged;
			cboFont.SelectedIndexChanged += this.CboFont_TextChanged;
			this.cboFontSize.AutoSize = false;
			this.cboFontSize.Width = 50;
			// InitializeComponent enables the timer; it stays off until ActivateCountTimer turns
			// it on.
			this.timerWordCount.Enabled = false;
			// Inserted at index 0, so the font family combo box sits before the font size combo
			// box on the second toolbar.
			this.toolStripFormat2.Items.Insert(0, cboFont);
			UpdateEditorToolbar();
			
			_document = new EditorHtmlDocument();
			
			// Image pastes handled inside the editor panel come back through PasteImage on this
			// control.
			htmlEditor.PanelEditContainer.ImagePasteCallback = this;
            webBrowserPreview.GoBack();

			EnableTableToolbar(false);
			// Configures cell selection and TAB handling inside tables, then the designer is
			// attached with these properties, its Active flag is cleared and it is activated again
			// through SetActive.
			_tableDesignProperties = new TableDesignerProperties {AdvancedParameters = true, WithCellSelection = true, StaticBehavior = true, Active = true, ProcessTABKey = true};
			_tableDesigner.SetTableDesigner(htmlEditor, _tableDesignProperties);
			_tableDesigner.GetTableDesigner(htmlEditor).Active = false;
			_tableDesigner.SetActive(htmlEditor,true);

			// These handlers keep the table toolbar state and _selectedTableCells in step with the
			// caret position in tables.
			_tableDesigner.TableBecomesActive += _tableDesigner_TableBecomesActive;
			_tableDesigner.TableBecomesInactive += _tableDesigner_TableBecomesInactive;
			_tableDesigner.TableCellSelection += _tableDesigner_TableCellSelection;
			_tableDesigner.TableCellSelectionRemoved += _tableDesigner_TableCellSelectionRemoved;
			_tableDesigner.ShowContextMenu += _tableDesigner_ShowContextMenu;

			// Lets TAB reach the editor; htmlEditor_KeyDown turns it into an indent outside tables
			// and leaves it to the table designer inside them.
			htmlEditor.HandleTAB = true;

			// check the display scaling and adjust toolbar icon size accordingly
			using (var graphics = this.CreateGraphics())
			{
				// round to the nearest 50%, then convert to decimal scale factor
				var scale = ((int)Math.Floor(Math.Max(graphics.DpiX, graphics.DpiY) / 96d * 100d) / 50 * 50) / 100.0;
				// Worked values: at 144 DPI the percentage is 150, 150 / 50 * 50 gives 150 and the
				// scale 1.5; at 120 DPI the percentage is 125, integer division by 50 gives 2,
				// times 50 is 100, so the scale is 1.0 and the icons keep their size.
				if (scale > 1)
				{
					this.toolStripFormat.ImageScalingSize = new Size((int)(this.toolStripFormat.ImageScalingSize.Width * scale), (int)(this.toolStripFormat.ImageScalingSize.Height * scale));
					// AutoSize is switched off after enlarging the image size, so the toolbars
					// keep the layout size set elsewhere instead of growing with the icons.
					this.toolStripFormat.AutoSize = false;
					this.toolStripFormat2.ImageScalingSize = new Size((int)(this.toolStripFormat2.ImageScalingSize.Width * scale), (int)(this.toolStripFormat2.ImageScalingSize.Height * scale));
					this.toolStripFormat2.AutoSize = false;
				}
			}
		}

		private void _tableDesigner_ShowContextMenu(object sender, ShowContextMenuEventArgs e)
		{
		}

		/// <summary>
		/// Chooses the table menu when the caret is inside a table and the general editing menu
		/// otherwise, both opened at the current screen cursor position.
		/// </summary>
		private void htmlEditor_ShowContextMenu(object sender, ShowContextMenuEventArgs e)
		{
			var pos = Cursor.Position;
			if (_tableDesigner.IsInTable(htmlEditor))
				contextMenuTable.Show(pos);
			else
				contextMenuEditor.Show(pos);
		}

		private void _tableDesigner_TableCellSelectionRemoved(TableCellSelectionEventArgs e)
		{
			_selectedTableCells = null;
		}

		private void _tableDesigner_TableCellSelection(TableCellSelectionEventArgs e)
		{
			// Stores the selected cells so that formatting, alignment and cell color buttons can
			// apply to all of them.
			_selectedTableCells = e.TableCellCollection;
		}

		void _tableDesigner_TableBecomesInactive(TableEventArgs e)
		{
			EnableTableToolbar(false);
			_selectedTableCells = null;
		}

		/// <summary>
		/// Entering or leaving a table discards any earlier cell selection, so stale cells from
		/// another table are not formatted.
		/// </summary>
		void _tableDesigner_TableBecomesActive(TableEventArgs e)
		{
			EnableTableToolbar(true);
			_selectedTableCells = null;
		}

		/// <summary>
		/// The insert-table button is not in this list, so a new table can be inserted whether or
		/// not the caret is in a table.
		/// </summary>
		private void EnableTableToolbar(bool enable)
		{
			buttonInsertRow.Enabled = enable;
			buttonDeleteRow.Enabled = enable;
			buttonInsertCol.Enabled = enable;
			buttonDeleteCol.Enabled = enable;
			buttonMergeCells.Enabled = enable;
			buttonMergeDown.Enabled = enable;
			buttonMergeUp.Enabled = enable;
			buttonMergeLeft.Enabled = enable;
			buttonMergeRight.Enabled = enable;
			buttonSplitCellHorizontal.Enabled = enable;
			buttonSplitCellVertical.Enabled = enable;
			buttonAddCaption.Enabled = enable;
			buttonRemoveCaption.Enabled = enable;
			buttonCellBackgroundColor.Enabled = enable;
			buttonClearBackgroundColor.Enabled = enable;
			this.buttonEditTable.Enabled = enable;
		}

		private void InsertImageFromClipboard()
		{
			// Opens the image dialog; the dialog itself supplies the file name, and after OK the
			// project data observers are told that files changed so the file list refreshes.
			var insertImageDlg = new InsertImageDialog();
			if (insertImageDlg.ShowDialog() == DialogResult.OK)
			{
				this.InsertImage(insertImageDlg.FileName, insertImageDlg.AlternateText, insertImageDlg.Title, insertImageDlg.Caption);
				// Notify change for file list update
				ProjectLogic.Instance.ProjectData.NotifyObservers(new Notification(Notification.Type.FILE_CHANGE));
			}
		}


		/// <summary>
		/// Adds a link to the application's bootstrap.css so the visual editor renders with the
		/// same styles; called after every document load.
		/// </summary>
		private void LinkStyleSheet()
		{
			// Prüfen ob Stylsheet Link schon vorhanden ist
			var htmlDoc = GetFormattedHtml();

			// Both quoted and unquoted forms of the id are checked, because the formatted output
			// may write the attribute either way; if the link is present, all linked stylesheets
			// are cleared before it is added again, which stops the link from being added twice.
			if (htmlDoc.Contains("id=LinkedStyleSheet") || htmlDoc.Contains("id=\"LinkedStyleSheet\""))
			{
				htmlEditor.DocumentStructure.LinkedStylesheets.Clear();
			}

			var htmlEditorStylePath = InformationManagerLogic.GlobalFunctions.GetApplicationPath();
			htmlEditorStylePath = Path.Combine(htmlEditorStylePath, @"res\htmleditor\bootstrap.css");

			var element = htmlEditor.CreateElement("LINK") as LinkElement;
			element.rel = "Stylesheet";
			element.media = LinkElementMedia.Screen;
			element.type = "text/css";
			element.href = htmlEditorStylePath;
			// A missing CSS file only shows a message; the link element is still added with the
			// same path.
			if (!File.Exists(htmlEditorStylePath))
			{
				MessageBox.Show("CSS file missing");
			}
			element.ID = "LinkedStyleSheet";

			htmlEditor.DocumentStructure.LinkedStylesheets.Add(element);
		}

		private void buttonCut_Click(object sender, EventArgs e)
		{
			htmlEditor.Cut();

		}

		private void buttonBold_Click(object sender, EventArgs e)
		{
			// Both steps run: the editor toggles bold on the text selection, and the tag is also
			// applied to every selected table cell when there is a cell selection.
			htmlEditor.TextFormatting.ToggleBold();
			_uiLogic.ApplyTagToTableCellSelection(_selectedTableCells, "b");
		}

		private void buttonItalic_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.ToggleItalics();
			_uiLogic.ApplyTagToTableCellSelection(_selectedTableCells, "em");
		}

		private void buttonUnderLine_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.ToggleUnderline();
			_uiLogic.ApplyTagToTableCellSelection(_selectedTableCells, "u");
		}

		private void buttonStrike_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.ToggleStrikethrough();
			_uiLogic.ApplyTagToTableCellSelection(_selectedTableCells, "strike");
		}

		private void buttonLeft_Click(object sender, EventArgs e)
		{
			// A table cell selection takes precedence; the cells get the align value, and the
			// paragraph alignment is used only when no cells are selected.
			if (_selectedTableCells != null && _selectedTableCells.Length > 0)
			{
				_uiLogic.ApplyAlignToCell(_selectedTableCells, "left");
			}
			else
			{
				htmlEditor.TextFormatting.SetAlignment(Alignment.Left);
			}
		}

		private void buttonCenter_Click(object sender, EventArgs e)
		{
			if (_selectedTableCells != null && _selectedTableCells.Length > 0)
			{
				_uiLogic.ApplyAlignToCell(_selectedTableCells, "center");
			}
			else
			{
				htmlEditor.TextFormatting.SetAlignment(Alignment.Center);
			}
		}

		private void buttonFullAlign_Click(object sender, EventArgs e)
		{
			if (_selectedTableCells != null && _selectedTableCells.Length > 0)
			{
				_uiLogic.ApplyAlignToCell(_selectedTableCells, "justify");
			}
			else
			{
				htmlEditor.TextFormatting.SetAlignment(Alignment.Justify);
			}
		}

		private void buttonRight_Click(object sender, EventArgs e)
		{
			if (_selectedTableCells != null && _selectedTableCells.Length > 0)
			{
				_uiLogic.ApplyAlignToCell(_selectedTableCells, "right");
			}
			else
			{
				htmlEditor.TextFormatting.SetAlignment(Alignment.Right);
			}
		}

		private void buttonUnorderedList_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.SetHtmlFormat(HtmlFormat.UnorderedList);
		}

		private void buttonOrderedList_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.SetHtmlFormat(HtmlFormat.OrderedList);
		}

		private void buttonCopy_Click(object sender, EventArgs e)
		{
			htmlEditor.Copy();
		}

		private void buttonPaste_Click(object sender, EventArgs e)
		{
			this.DoPaste();
		}

		/// <summary>
		/// With plain false the editor's own paste is used; with plain true the clipboard text is
		/// escaped and inserted as literal text. Text on the clipboard wins over an image when both
		/// are present.
		/// </summary>
		private void DoPaste(bool plain = false)
		{
			
			if (Clipboard.ContainsText())
			{
				if (plain == false)
				{
					htmlEditor.Paste();					
				} else
				{
					try
					{
						string cpText = Clipboard.GetText();
						// Angle brackets are escaped first so that the <br> tags added on the next
						// step are not escaped themselves.
						cpText = cpText.Replace("<", "&lt;");
						cpText = cpText.Replace(">", "&gt;");

						// Only CRLF pairs become line breaks; a lone LF is left as it is.
						cpText = cpText.Replace("\r\n", "<br>\r\n");

						// Leerzeichen
						cpText = cpText.Replace(" ", "&nbsp;");

						// TABs
						cpText = cpText.Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;");

						// Worked example: "a b\tc" becomes "a&nbsp;b&nbsp;&nbsp;&nbsp;&nbsp;c",
						// since spaces are replaced before tabs and the tab replacement therefore
						// adds four fresh &nbsp; entities.
						htmlEditor.Document.InsertHtml(cpText);
					}
					catch (Exception ex)
					{
						// A failed plain paste only writes the message to the console; nothing is
						// inserted.
						Console.WriteLine(ex.Message);
					}
				}
			}
			else if (Clipboard.ContainsImage())
			{
				// The dialog opened here does not read the clipboard itself; the user picks the
				// file in it.
				this.InsertImageFromClipboard();
			}
		}


		private void buttonSuperScript_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.ToggleSuperscript();
		}

		private void buttonSubscript_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.ToggleSubscript();
		}

		/// <summary>
		/// Expects a non-null string, since it calls Trim on it; when no node is selected, the body
		/// is cleared and nothing is loaded into either editor.
		/// </summary>
		public override void SetText(string s)
		{
			// Reset here and set back to true in htmlEditor_ReadyStateComplete, or at once when no
			// node is selected and nothing loads. GetText polls this flag so it does not read a
			// half-loaded document.
			this._documentReady = false;
			_node = ProjectLogic.Instance.ProjectData.SelectedNode;

			if (_node == null)
			{
				_document.Body = "";
				this._documentReady = true;
				return;
			}

			// An empty document, or one whose whole content is a single-line h1 element, is
			// wrapped in a minimal html, head and body skeleton; the pattern has no Singleline
			// option, so an h1 spanning lines is not wrapped.
			if (s.Trim().Equals("") || Regex.IsMatch(s, @"\A<h1>.*</h1>\z"))
			{
				// leeres Dokument oder DocType-Tag ist nicht vorhanden
				s = "<html>\r\n<head>\r\n</head>\r\n<body>" + s + "\r\n</body>\r\n</html>";
			}

			// Inner-Head Tag löschen, wenn vorhanden
			s = RemoveInnerHead(s);

			// The base tag is added after the head is emptied, so the base tag is the only head
			// content that reaches the editor.
			s = ApplyBaseTag(s);

            // In the code tab only the body text goes into the code editor; the visual editor
            // keeps its old content until the user switches back to it.
            if (tabControl.SelectedIndex == TAB_CODE)
            {
                _document.SetHTML(s);
                htmlCode.htmlEditor.AvalonEditor.Text = _document.Body;
            }
            else
            {
                // LoadHtml is asynchronous; _documentReady stays false until
                // htmlEditor_ReadyStateComplete runs for this load.
                htmlEditor.LoadHtml(s);
                htmlEditor.IsFileBasedDocument = true;
                EnableTableToolbar(_tableDesigner.IsInTable(htmlEditor));
            }

            // Wird benötigt für die Base-URI bei relativen links zu einer bestehenden Datei
            var node = ProjectLogic.Instance.ProjectData.SelectedNode;
			// Setting the editor URL to the node's save file gives relative links and images a
			// base location in the node folder.
			htmlEditor.Url = TreeHelper.GetFullPathForNode(node,node.GetSaveFileName());
		}

		/// <summary>
		/// Reads the full document from whichever side is active: the code tab combines the code
		/// editor body with the stored head, and any other tab takes the formatted visual editor
		/// HTML.
		/// </summary>
		public override string GetText()
		{
			string output = "";

			if (tabControl.SelectedIndex == TAB_CODE)
			{
				String tmpBody = htmlCode.htmlEditor.AvalonEditor.Text;
				_document.Body = tmpBody;
				output = _document.GetHTMLDocument();
			}
			else
			{
				// Waits at most 100 × 50 ms = 5 seconds for a pending load, pumping messages so
				// that ReadyStateComplete can run; after that the HTML is read regardless.
				for (int i = 0; i < 100 && !this._documentReady; ++i)
				{
					Thread.Sleep(50);
					Application.DoEvents();
				}
				output = GetFormattedHtml();
			}

			// Inner-Head Tag löschen, wenn vorhanden
			output = RemoveInnerHead(output);

			// Because RemoveInnerHead runs on the output, the base tag and the stylesheet link
			// added for editing are not part of the returned text.
			return output;
		}

		/// <summary>
		/// Replaces every existing base tag with one pointing at the node folder. Example: a node
		/// path C:\p\n gives &lt;base href="C:\p\n\"&gt; inserted right after each exact lowercase
		/// "&lt;head&gt;"; a head written in another case gets no base tag.
		/// </summary>
		private string ApplyBaseTag(string s)
		{
			// erst die base-Tags entfernen
			s = RemoveBaseTags(s);

			string url = TreeHelper.GetFullPathForNode(_node);
			string tag = "<head>" + "\n" + "\t" + "<base href=\"" + url + "\\\">" + "\n";
			s = s.Replace("<head>", tag);

			return s;
		}

		/// <summary>
		/// Removes every occurrence of "&lt;base href=" up to and including the next "&gt;",
		/// restarting the search from the start of the string after each removal.
		/// </summary>
		private string RemoveBaseTags(string s)
		{
			bool tagFound = true;

			while (tagFound)
			{
				int posInTag = s.IndexOf("<base href=");

				if (posInTag != -1)
				{
					int endTag = s.IndexOf(@">", posInTag);
					s = s.Remove(posInTag, (endTag - posInTag) + 1);
				}
				else
				{
					tagFound = false;
				}
			}
			return s;
		}

		/// <summary>
		/// Inner-Head Tag löschen, wenn vorhanden
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		private string RemoveInnerHead(string code)
		{
			// Singleline lets the dot match line breaks and the greedy .* runs from the first
			// <head> to the last </head>, so the whole head is replaced by an empty one, whatever
			// case the tags use.
			return Regex.Replace(code, @"<head>.*</head>", "<head>" + Environment.NewLine + "</head>", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Singleline);
		}

		public override void ResetTab()
		{
			this.tabControl.SelectedIndex = TAB_EDITOR;
		}

		public override void UpdateNodeSelection()
		{
			UpdateCommonControls();
		}

		public override void UpdateModel()
		{
			UpdateCommonModel();
		}

		private void checkBoxDraft_CheckedChanged(object sender, EventArgs e)
		{
			UpdateModel();
		}

		private void metatagControl_MetatagControlChanged(object sender, EventArgs e)
		{
			UpdateModel();
		}

		public override void Focus()
		{
			htmlEditor.Focus();
		}

		public override void EnableToolbar(bool enabled)
		{
			this.toolStripFormat.Enabled = enabled;
			this.toolStripFormat2.Enabled = enabled;
		}

		public override void EnableEditor(bool enabled)
		{
			this.htmlEditor.Enabled = enabled;
		}

		public override void SetCaret(int caret)
		{
			// Not used
		}

		public override void ResetSearchControl()
		{
			SearchControl.reset();
		}

		public override SearchControl SearchControl => this.searchControl;

		/// <summary>
		/// Images are inserted as img elements with the file label as src; any other file becomes a
		/// link whose href and text are both the label.
		/// </summary>
		public override void InsertLink(FileNode n)
		{
			if (FileSystem.IsImage(n.Label))
			{
				InsertImage(n.Label, "");
			} else
			{
				InsertHyperlink(n.Label, n.Label);
			}
		}

		void InsertHyperlink(string href, string label)
		{
			// The editor returns null when it cannot create a link, and then nothing is set.
			var element = (AnchorElement)htmlEditor.Document.InsertHyperlink();
			if (element != null)
			{
				element.href = href;
				element.InnerText = label;
			}
		}

		private void buttonH1_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.SetHtmlFormat(HtmlFormat.Heading1);
		}

		private void buttonH2_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.SetHtmlFormat(HtmlFormat.Heading2);
		}

		private void btnH3_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.SetHtmlFormat(HtmlFormat.Heading3);
		}

		private void btnH4_Click(object sender, EventArgs e)
		{
			this.htmlEditor.TextFormatting.SetHtmlFormat(HtmlFormat.Heading4);
		}

		private void buttonCode_Click(object sender, EventArgs e)
		{
			htmlEditor.Document.InsertCode();
		}

		private void toolbuttonKdb_Click(object sender, EventArgs e)
		{
			htmlEditor.Document.InsertKeyboard();
		}

		private void buttonFormatNormal_Click(object sender, EventArgs e)
		{
			// Block formats and inline formats are cleared through both the tag-based and the
			// CSS-based formatting objects before the selection itself is rewritten.
			htmlEditor.TextFormatting.SetHtmlFormat(HtmlFormat.Normal);
			htmlEditor.TextFormatting.RemoveInlineFormat();
			htmlEditor.TextFormatting.RemoveParagraphFormat();
			htmlEditor.CssTextFormatting.SetHtmlFormat(HtmlFormat.Normal);
			htmlEditor.CssTextFormatting.RemoveInlineFormat();
			htmlEditor.CssTextFormatting.RemoveParagraphFormat();

			// Fix: Remove double line breaks
			var html = htmlEditor.Selection.Html;
			if (html != null)
			{
				// Paragraph ends and line breaks are marked with #br# so that they survive tag
				// stripping. Example: "<p>a</p><p>b</p>" becomes "a#br#b#br#", then "ab" with
				// markers, and finally "a<br>b<br>".
				html = html.Replace("</p>", "#br#");
				html = html.Replace("</P>", "#br#");
				html = html.Replace("<br>", "#br#");
				html = html.Replace("<BR>", "#br#");
				html = HtmlStripper.RemoveTags(html);
				html = html.Replace("#br#", "<br>");
				this.htmlEditor.Document.InsertHtml(html);
			}
			// Also clears the inline style of the element under the caret, if any.
			this._currentElement?.SetStyle("");
		}

		private void buttonQuote_Click(object sender, EventArgs e)
		{
			htmlEditor.Document.InsertPreformatted();
		}

		private void buttonIndent_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.Indent();
		}

		private void buttonOutdent_Click(object sender, EventArgs e)
		{
			htmlEditor.TextFormatting.UnIndent();
		}

		private void buttonInsertLine_Click(object sender, EventArgs e)
		{
			InsertElement("HR");
		}


		/// <summary>
		/// Creates an element by tag name and inserts it at the caret; any failure is swallowed and
		/// null is returned.
		/// </summary>
		private IElement InsertElement(string element)
		{
			try
			{
				IElement newEl =
					 htmlEditor.CreateElement(element);
				htmlEditor.InsertElementAtCaret(newEl);
				return newEl;
			}
			catch
			{
			}

			return null;
		}

		public override void InsertComment(string text)
		{
			htmlEditor.InsertTextAtCaret(text);
		}

		private void buttonTime_Click(object sender, EventArgs e)
		{
			this.htmlEditor.InsertTextAtCaret(this._editorLogic.GenerateDateString());
		}

		private void undoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			htmlEditor.Undo();
		}

		private void buttonFontUp_Click(object sender, EventArgs e)
		{
			htmlEditor.IncreaseFontSize();
		}

		private void buttonFontDown_Click(object sender, EventArgs e)
		{
			htmlEditor.DecreaseFontSize();
		}
		private void buttonFontColor_Click(object sender, EventArgs e)
		{
			if (colorDialogText.ShowDialog() == DialogResult.OK)
			{
				var color = colorDialogText.Color;
				// Keeps the red, green and blue values of the chosen color and sets its alpha to 0
				// before handing it to the editor.
				color = Color.FromArgb(0, color);
				htmlEditor.TextFormatting.ForeColor = color;
			}
		}

		private void CboFont_TextChanged(object sender, EventArgs e)
		{
			// UpdateEditorToolbar's own sync of the combo to the caret font is no user choice.
			if (_isUpdating) return;
			// The entry "Standard" maps to an empty family name, which is passed to SetFontFamily;
			// any other text is used as the family name.
			if (this.cboFont.Text == "Standard")
			{
				this.htmlEditor.SetFontFamily("");
			}
			else
			{
				this.htmlEditor.SetFontFamily(cboFont.Text);
			}
			// Focus goes back to the editor so typing continues in the document after choosing a
			// font.
			htmlEditor.Focus();
		}

		private void setBackgroundColor_Click(object sender, EventArgs e)
		{
			if (colorDialogBGColor.ShowDialog() == DialogResult.OK)
			{
				SetBackgroundColor(colorDialogBGColor.Color);
			}
		}

		private void buttonMarkYellow_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(Color.Yellow);
		}

		private void SetBackgroundColor(Color c)
		{
			c = Color.FromArgb(0, c);
			this.htmlEditor.TextFormatting.BackColor = c;
		}

		/// <summary>
		/// Synchronises the two editors on tab changes: leaving the code tab loads its body into
		/// the visual editor, and entering the code or preview tab first refreshes the code editor
		/// from the visual editor through ShowPreview.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._lastTabIndex == TAB_CODE)
			{
				_document.Body = this.htmlCode.htmlEditor.AvalonEditor.Text;
				this.htmlEditor.LoadHtml(this._document.GetHTMLDocument());
			}

			switch (tabControl.SelectedIndex)
			{
				case TAB_EDITOR:
					// Coming from the meta tab nothing was edited, so no reload happens; from any
					// other tab the code editor body, which ShowPreview filled on the way out, is
					// loaded again.
					if (this._lastTabIndex != TAB_META)
					{
						_document.Body = this.htmlCode.htmlEditor.AvalonEditor.Text;
						htmlEditor.LoadHtml(_document.GetHTMLDocument());
					}
					this._lastTabIndex = TAB_EDITOR;
					this.toolStripFormat.Enabled = true;
					this.toolStripFormat2.Enabled = true;
					EnableTableToolbar(_tableDesigner.IsInTable(htmlEditor));
					break;
				case TAB_META:
					_lastTabIndex = TAB_META;
					this.toolStripFormat.Enabled = false;
					this.toolStripFormat2.Enabled = false;
					break;
				case TAB_CODE:
					_lastTabIndex = TAB_CODE;
					// The code editor is cleared here and then refilled by ShowPreview through
					// UpdateFromEditor with the current formatted body.
					this.htmlCode.htmlEditor.AvalonEditor.Text = "";
					ShowPreview();
					this.toolStripFormat.Enabled = false;
					this.toolStripFormat2.Enabled = false;
					break;
				case TAB_PREVIEW:
					_lastTabIndex = TAB_PREVIEW;
					this.htmlCode.htmlEditor.AvalonEditor.Text = "";
					ShowPreview();
					this.toolStripFormat.Enabled = false;
					this.toolStripFormat2.Enabled = false;
					break;

			}

		}

		/// <summary>
		/// Mutates the shared _formatterOptions on every call. The formatter output is always passed
		/// through _cleaner.
		/// </summary>
		private string GetFormattedHtml()
		{
			// Options are set on every call, so any other change to _formatterOptions does not
			// affect the result; output lines are indented by 5 and wrapped at 200 characters.
			this._formatterOptions.PreserveWhitespace = true;
			this._formatterOptions.MakeXhtml = false;
			this._formatterOptions.IndentSize = 5;
			this._formatterOptions.MaxLineLength = 200;
			var htmlFormated = htmlEditor.GetFormattedHtml(this._formatterOptions);
			// The cleaner runs on every formatted result before it is returned to GetText, the
			// preview, the word count or LinkStyleSheet.
			htmlFormated = _cleaner.Clean(htmlFormated);
			return htmlFormated;
		}

		public string GetRawHtml()
		{
			return htmlEditor.GetRawHtml();
		}

		/// <summary>
		/// Runs after each LoadHtml finishes: the stylesheet link is attached again, an active
		/// preview tab is refreshed, and only then is the document marked ready for GetText.
		/// </summary>
		private void htmlEditor_ReadyStateComplete(object sender, EventArgs e)
		{
			// init
			htmlEditor.Selection.SelectionChanged += Selection_SelectionChanged;

			LinkStyleSheet();

			if (tabControl.SelectedIndex == TAB_PREVIEW)
			{
				ShowPreview();
			}
			this._documentReady = true;
		}

		private void Selection_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}

		private void htmlEditor_EnabledChanged(object sender, EventArgs e)
		{
		}


		private void htmlEditor_HtmlElementChanged(object sender, HtmlElementChangedEventArgs e)
		{
			// Tracks the element under the caret and shows its description in the toolbar label,
			// refreshing the font controls while an element is current.
			this._currentElement = e.CurrentElement;

			if (this._currentElement != null)
			{
				labelCurrentElement.Text = this._currentElement.ToString();
				UpdateEditorToolbar();
			}
			else
				labelCurrentElement.Text = "";
		}


		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			LinkStyleSheet();
		}


		private void htmlEditor_ContentChanged(object sender, EventArgs e)
		{
			UpdateEditorToolbar();
		}

		/// <summary>
		/// Reflects the caret's font family and size in the combo boxes; the guard flag stops the
		/// combo change events from writing these values back into the document.
		/// </summary>
		private void UpdateEditorToolbar()
		{
			if (_isUpdating) return;
			_isUpdating = true;

			this.cboFont.SelectFont(htmlEditor.TextFormatting.FontName);
			try
			{
				// Any failure in reading or converting the CSS font size is ignored and the size
				// box keeps its previous text.
				this.cboFontSize.Text = Convert.ToInt32(htmlEditor.CssTextFormatting.CssFontSize.Value).ToString();
			}
			catch { }
		   
			_isUpdating = false;
		}

		private void htmlEditor_KeyPress(object sender, KeyPressEventArgs e)
		{

		}

		private void buttonInsertLink_Click(object sender, EventArgs e)
		{
			// A URL on the clipboard pre-fills the dialog; otherwise the dialog opens with only
			// the selected node.
			string url = MainForm.GetURLFromClipboard();

			EditorDialogs.LinkDialog dlg;
			if (!string.IsNullOrEmpty(url))
			{
				dlg = new EditorDialogs.LinkDialog(ProjectLogic.Instance.ProjectData.SelectedNode, url);
			}
			else
			{
				dlg = new EditorDialogs.LinkDialog(ProjectLogic.Instance.ProjectData.SelectedNode);
			}

			if (this._currentElement != null)
			{
				// When the caret is in a link, the dialog is filled with that link's href, target,
				// title and rel so the user edits it instead of starting empty.
				if (this._currentElement is AnchorElement element)
				{
					dlg.Link = element.href;
					if (element.target == "_blank")
						dlg.Blank = true;
					dlg.Title = element.title;
					dlg.Rel = element.rel;
				}
			}

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// On OK a hyperlink is inserted or applied at the selection; target is set only
				// when Blank is checked and rel only when it is not empty, so unchecked or empty
				// values leave those attributes as they are.
				var hyperlink = this.htmlEditor.Document.InsertHyperlink();
				if (hyperlink != null)
				{
					AnchorElement anchor = (AnchorElement)hyperlink;
					anchor.href = dlg.Link;
					anchor.title = dlg.Title;
					if (dlg.Blank)
						anchor.target = "_blank";
					if (dlg.Rel != "")
						anchor.rel = dlg.Rel;
				}
			}
		}

		// Bearbeiten eines Hyperlink-Tags
		private void htmlEditor_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (_currentElement != null)
			{
				// Only a double-click on a link opens the link dialog; other elements are ignored.
				if (_currentElement is AnchorElement)
				{
					buttonInsertLink_Click(null, null);
				}
			}
		}

		private void toolStripButtonBootstrap_Click(object sender, EventArgs e)
		{
			var dlg = new BootstrapGeneratorDlg();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				string code = dlg.HtmlCode;
				this.htmlEditor.Document.InsertHtml(code);
			}
		}

		private void buttonInsertPic_Click(object sender, EventArgs e)
		{
			String selection = htmlEditor.SelectedText;
			var dlg = new EditorDialogs.ImageDialog(ProjectLogic.Instance.ProjectData.SelectedNode, selection);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				this.InsertImage(dlg.Link, dlg.AlternateText, dlg.TitleText, dlg.CaptionText);
			}
		}

		/// <summary>
		/// Inserts an image at the caret; with a non-blank caption, a figure with role group and a
		/// figcaption is also inserted, and the image is moved to the start of the figure with the
		/// caption at its end.
		/// </summary>
		private void InsertImage(string link, string alternate, string title = "", string caption = "")
		{
			ImageElement img = (ImageElement)this.htmlEditor.Document.InsertImage();

			img.src = link;
			img.alt = alternate;
			// An empty title leaves the title attribute unset rather than writing an empty one.
			if (title != "")
				img.title = title;

			if (!String.IsNullOrWhiteSpace(caption))
			{
				FigureElement fig = (FigureElement)htmlEditor.Document.InsertFigure();
				FigCaptionElement figCaption = (FigCaptionElement)htmlEditor.Document.InsertFigureCaption();
				figCaption.InnerText = caption;
				fig.role = "group";
				fig.InsertAdjacentElement(InsertWhere.AfterBegin, img);
				fig.InsertAdjacentElement(InsertWhere.BeforeEnd, figCaption);
			}
		}

		private void AbbreviationabbrToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string selected = htmlEditor.SelectedText;
			var dlg = new InformationManagerWin.Dialogs.AbbrDialog();
			dlg.Abbreviation = selected;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The selected text is cut first, so the new abbr element takes its place; its
				// visible text comes from the dialog.
				htmlEditor.Cut();

				var elem = htmlEditor.Document.InsertAbbreviation();
				AbbreviationElement ae = (AbbreviationElement) elem;

				ae.title = dlg.FullText;
				ae.InnerText = dlg.Abbreviation;

			}
		}

		private void buttonUndo_Click(object sender, EventArgs e)
		{
			htmlEditor.Undo();
		}

		private void buttonRedo_Click(object sender, EventArgs e)
		{
			htmlEditor.Redo();
		}

		/// <summary>
		/// Called through IImagePasteCallback when an image is pasted in the editor panel.
		/// </summary>
		public void PasteImage()
		{
			this.InsertImageFromClipboard();
		}

		private void htmlEditor_DragEnter(object sender, DragEventArgs e)
		{
			// Fix F24HC-742
			// Drag and Drop über Dateiliste ist als List<string> parametrisiert, Drag and Drop einer Datei als File
			if (e.Data.GetDataPresent(typeof(List<string>)) || e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		private void htmlEditor_DragDrop(object sender, DragEventArgs e)
		{
			// Fix F24HC-742
			bool isInternal = false;		// war die Datei bereits im Projekt
			string[] files = null;
			// When both formats are present, the Explorer file list is used.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				// Drag&Drop von der Explorer-Oberfläche
				files = (string[])e.Data.GetData(DataFormats.FileDrop);
			}
			else if (e.Data.GetDataPresent(typeof(List<string>)))
			{
				// Drag&Drop von der Projekt-Dateiliste
				files = ((List<string>)e.Data.GetData(typeof(List<string>))).ToArray();
				isInternal = true;
			}

			if (files != null && files.Length > 0)
			{
				string newFileName = "";

				// Each dropped file is inserted in turn at the caret, as an image or as a link
				// according to its final name.
				foreach (string file in files)
				{
					newFileName = Path.GetFileName(file);

					// Files from outside the project are first copied into it; internal files are
					// used by name only, since they are already in the node folder.
					if (!isInternal)
					{
						// With OptimizeFileNames on and special characters in the name, the file
						// is added under an optimized name, and that new name is the one inserted
						// into the document.
						if (StringUtils.HasSpecialChars(Path.GetFileName(file)) && ProjectLogic.Instance.ProjectData.GeneralSettings.OptimizeFileNames)
						{
							newFileName = OptimizeFileNameLogic.OptimizeFileNameAndAdd(file, _logic);
						}
						else
						{
							// Wichtig: Datei direkt hinzufügen, d.h. nicht beim übernehmen mit dem Editor-Inhalt
							newFileName = _logic.AddFile(file, false);
						}
					}

					if (FileSystem.IsImage(newFileName))
					{
						this.InsertImage(newFileName, "");
					}
					else
					{
						this.InsertHyperlink(newFileName, newFileName);
					}
				}
			}
		}

		/// <summary>
		/// Opens the search bar in find mode rather than replace mode.
		/// </summary>
		private void buttoSearch_Click(object sender, EventArgs e)
		{
			SearchControl.IsReplace = false;
			SearchControl.Visible = true;
			SearchControl.Focus();
		}

		private void searchControl_SearchTextChanged(object sender, EventArgs e)
		{
			// Each change of the search text starts a new search with the trimmed text, while the
			// replace handlers use the text untrimmed.
			htmlEditor.Find(SearchControl.SearchText.Trim(), true, false, true);
		}

		private void searchControl_ClickFindNextButton(object sender, EventArgs e)
		{
			htmlEditor.Find(SearchControl.SearchText.Trim(), true, false, false);
		}

		private void searchControl_ClickReplaceAllButton(object sender, EventArgs e)
		{
			htmlEditor.Replace(SearchControl.SearchText, SearchControl.ReplaceText, true, false, true);
		}

		private void searchControl_ClickReplaceNextButton(object sender, EventArgs e)
		{
			htmlEditor.ReplaceNext(SearchControl.SearchText, SearchControl.ReplaceText, true, false, true);
			// After replacing one match, it moves on to the next match so repeated clicks step
			// through the document.
			searchControl_ClickFindNextButton(sender, e);
		}

		private void toolButtonMacro_Click(object sender, EventArgs e)
		{
			var dlg = new EditorDialogs.MacroDialog(EditorDialogs.MacroDialog.MODE.EDITOR);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The chosen macro's tag is turned into HTML before it is inserted at the caret.
				htmlEditor.Document.InsertHtml(MacroProcessor.ConvertToHtmlMakro(dlg.SelectedMacro.GetTag()));
			}
		}

		/// <summary>
		/// Syncs _document and the code editor from the visual editor, generates a preview file
		/// from the body and shows it in the embedded WebView2 browser.
		/// </summary>
		private void ShowPreview()
		{
			UpdateFromEditor();

			var url = _logic.GeneratePreview(_document.Body, NodeSettings.EditorType.OnlineEditor);

            var retried = false;
            while (true)
            {
                try
                {
					// Setting Source may throw; the loop then waits 500 ms on the UI thread and
					// tries once more.
					webBrowserPreview.Source = new System.Uri(url);

                }
                catch (Exception)
                {
                    // One retry after 500 ms; a second failure ends the loop.
                    if (retried) break;
                    retried = true;
                    System.Threading.Thread.Sleep(500);
                    continue;
                }

                break;
            }
		}

		/// <summary>
		/// The formatted HTML is split by SetHTML, so only the body reaches the code editor while
		/// the head stays in _document.
		/// </summary>
		private void UpdateFromEditor()
		{
			_document.SetHTML(GetFormattedHtml());
			this.htmlCode.htmlEditor.AvalonEditor.Text = _document.Body;
		}

		private void buttonPreview_Click(object sender, EventArgs e)
		{
			// Uses the body stored in _document as last synced by the timer, a preview or a tab
			// change, not a fresh read of the visual editor, and hands the generated preview to
			// the system's default handler.
			Process.Start(_logic.GeneratePreview(_document.Body, NodeSettings.EditorType.OnlineEditor));
		}

		private void insertTableButton_Click(object sender, EventArgs e)
		{
			var dlg = new InsertTableDlg();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The generator's CSS classes go into both the CssClass property and the class
				// attribute, and its inline style is applied to the new table.
				var tableObj = htmlEditor.Document.InsertTable(dlg.Generator.Rows, dlg.Generator.Columns, "");
				var ta = (TableElement) tableObj;
				ta.CssClass = dlg.Generator.GetCSS();
				ta.@class = dlg.Generator.GetCSS();
				ta.SetStyle(dlg.Generator.GetStyle());
				// Force immediate activation
				_tableDesigner.NotifyReadyStateCompleted(htmlEditor);
			}
		}

		/// <summary>
		/// Runs a table designer command; exceptions such as those from commands that do not apply
		/// at the caret are swallowed and the document stays unchanged.
		/// </summary>
		private void InvokeEditorTableCommand(CommandID cmd)
		{
			try
			{
				htmlEditor.InvokeCommand(cmd);
			}catch{}
		}

		private void buttonInsertRow_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.InsertTableRowAfter);
		}

		private void buttonDeleteRow_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.DeleteTableRow);
		}

		private void buttonInsertCol_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.InsertTableColumnAfter);
		}

		private void buttonDeleteCol_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.DeleteTableColumn);
		}

		private void buttonMergeCells_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.MergeCellsPreserveContent);

		}

		private void buttonMergeDown_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.MergeDown);
		}

		private void buttonMergeUp_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.MergeUp);
		}

		private void buttonMergeLeft_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.MergeLeft);
		}

		private void buttonMergeRight_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.MergeRight);
		}

		private void buttonSplitCellHorizontal_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.SplitHorizontal);
		}

		private void buttonSplitCellVertical_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(_tableDesigner.Commands.SplitVertical);
		}

		private void buttonAddCaption_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(_tableDesigner.Commands.AddCaption);
		}

		private void buttonRemoveCaption_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(_tableDesigner.Commands.RemoveCaption);
		}

		/// <summary>
		/// Only a table cell under the caret leads to its table; any other current element gives
		/// null, and then tableEdit_Click does nothing.
		/// </summary>
		private TableElement GetTableFromSelectedCell()
		{
			if (_currentElement is TableCellElement)
			{
				return (_currentElement as TableCellElement).Table;
			}

			return null;
		}

		private void buttonCellBackgroundColor_Click(object sender, EventArgs e)
		{
			var result = this.colorDialogCellBackground.ShowDialog();

			if (result == DialogResult.OK)
			{
				// Selected cells take precedence over the single cell under the caret; elements in
				// the selection that are not table cells are skipped.
				if (_selectedTableCells != null && _selectedTableCells.Length > 0)
				{
					foreach (var cell in _selectedTableCells)
					{
						if (cell is TableCellElement)
							(cell as TableCellElement).bgColor = colorDialogCellBackground.Color;
					}
				}
				else
				{
					if (_currentElement is TableCellElement)
						(_currentElement as TableCellElement).bgColor = colorDialogCellBackground.Color;
				}
			}

		}

		/// <summary>
		/// Removes the bgcolor attribute rather than setting a neutral color, so cells fall back to
		/// their stylesheet background.
		/// </summary>
		private void clearCellBackground_Click(object sender, EventArgs e)
		{
			if (_selectedTableCells != null && _selectedTableCells.Length > 0)
			{
				foreach (var cell in _selectedTableCells)
				{
					if (cell is TableCellElement)
						(cell as TableCellElement).RemoveAttribute("bgcolor");
				}
			}
			else
			{
				if (_currentElement is TableCellElement)
					(_currentElement as TableCellElement).RemoveAttribute("bgcolor");
			}
		}

		private void tableEdit_Click(object sender, EventArgs e)
		{
			var table = GetTableFromSelectedCell();
			if ( table != null )
			{
                InsertTableDlg dlg = new InsertTableDlg();
				string cssClass = "";
				string cssStyle = "";

                if (table.@class != null)
                    cssClass = table.@class;

                if (table.style != null)
                        cssStyle = table.style;

                // The dialog opens in edit mode with the table's current class and style, both
                // treated as empty when absent; on OK both are replaced with the generator's
                // values.
                dlg.EditMode = true;
                dlg.SetEditData(cssClass, cssStyle);

                var result = dlg.ShowDialog();
				if (result == DialogResult.OK)
				{
					table.@class = dlg.Generator.GetCSS();
					table.style = dlg.Generator.GetStyle();
				}

			}

		}

		/// <summary>
		/// Runs every 500 ms while enabled; each tick also refreshes _document from the visual
		/// editor, which is where buttonPreview_Click and GetText in the code tab get their body.
		/// </summary>
		private void timerWordCount_Tick(object sender, EventArgs e)
		{
			_document.SetHTML(this.GetFormattedHtml());
			var text = HtmlStripper.RemoveTags(_document.Body);
			int count = StringUtils.CountWords(text);
			// Sets SelectedWordCount to -1 and stores the total count of words in the stripped
			// body.
			ProjectLogic.Instance.ProjectData.SelectedWordCount = -1;
			ProjectLogic.Instance.ProjectData.WordCount = count;
		}

		public override void ActivateCountTimer(bool activate)
		{
			timerWordCount.Enabled = activate;
		}

		private void htmlEditor_KeyDown(object sender, KeyEventArgs e)
		{

			// Ctrl+Shift combinations are checked before the plain Ctrl ones, so Ctrl+Shift+U
			// makes a list instead of underlining and Ctrl+Shift+L inserts code instead of
			// aligning left.
			if (e.Control && e.Shift && e.KeyCode == Keys.U)
			{
				this.buttonUnorderedList_Click(null, null);
				return;
			}
			if (e.Control && e.Shift && e.KeyCode == Keys.O)
			{
				this.buttonOrderedList_Click(null, null);
				return;
			}
			if (e.Control && e.Shift && e.KeyCode == Keys.N)
			{
				buttonFormatNormal_Click(null, null);
				return;
			}
			if (e.Control && e.Shift && e.KeyCode == Keys.V)
			{
				this.pastePlainText_Click(null, null);
				return;
			}
			if (e.Control && e.Shift && e.KeyCode == Keys.Q)
			{
				buttonQuote_Click(null, null);
				return;
			}
			if (e.Control && e.Shift && e.KeyCode == Keys.L)
			{
				buttonCode_Click(null, null);
				return;
			}
			if (e.Control && e.Shift && e.KeyCode == Keys.OemMinus)
			{
				buttonInsertLine_Click(null, null);
				return;
			}

			// TAB indents only outside tables; inside a table the key is left to the table
			// designer, which was set up to handle it.
			if (e.KeyCode == Keys.Tab && !this._tableDesigner.IsInTable(this.htmlEditor))
			{
				buttonIndent_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.D1)
			{
				buttonH1_Click(null, null);
				return;
			}
			if (e.Control && e.KeyCode == Keys.D2)
			{
				buttonH2_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.D3)
			{
				btnH3_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.D4)
			{
				btnH4_Click(null, null);
				return;
			}
			if (e.Control && e.KeyCode == Keys.B)
			{
				buttonBold_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.I)
			{
				buttonItalic_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.U)
			{
				buttonUnderLine_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.K)
			{
				buttonInsertLink_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.L)
			{
				buttonLeft_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.R)
			{
				buttonRight_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.E)
			{
				buttonCenter_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.G)
			{
				buttonInsertPic_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.T)
			{
				buttonTime_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.M)
			{
				toolButtonMacro_Click(null, null);
				return;
			}

			if (e.Control && e.KeyCode == Keys.F)
			{
				buttoSearch_Click(null, null);
				return;
			}

		}

		private void pastePlainText_Click(object sender, EventArgs e)
		{
			this.DoPaste(true);
		}

		/// <summary>
		/// Applies the size typed or chosen in the size box; text that is not an integer throws in
		/// the conversion and is ignored.
		/// </summary>
		private void updateFontSize_Action(object sender, EventArgs e)
		{
			if (_isUpdating) return;
			_isUpdating = true;
			try
			{
				int newSize = Convert.ToInt32(this.cboFontSize.Text);
				// With a selection, the size goes onto it as a CSS font size in pixels.
				if (htmlEditor.Selection.Length > 0)
				{
					// Wenn etwas ausgewählt ist
					htmlEditor.CssTextFormatting.ApplyCssFontSize(htmlEditor.Selection, newSize.ToString() + "px");
				}
				else
				{
					// Wenn nichts ausgewählt ist
					string tag = "<span style=\"font-size: " + newSize.ToString() + "px;\">" + "&nbsp;</span>";
					// With no selection, a sized span holding one &nbsp; is inserted. Left then
					// Delete move the caret into the span and remove the placeholder, so the text
					// typed next takes the size.
					htmlEditor.Document.InsertHtml(tag, true);

					// Example for size 14: <span style="font-size: 14px;">&nbsp;</span> is
					// inserted, LEFT moves the caret in front of the &nbsp; and DELETE removes it,
					// leaving an empty 14px span at the caret.
					System.Windows.Forms.SendKeys.Send("{LEFT}");
					System.Windows.Forms.SendKeys.Send("{DELETE}");
				}
				// The guard flag is reset after the handler finishes, so the size box text change
				// it causes is not handled again.
				htmlEditor.Focus();
			}
			catch { }
			_isUpdating = false;
		}

		private void contextMenuTable_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{

		}

		private void insertRowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.InsertTableRow);
		}

		private void insertRowBelowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.InsertTableRowAfter);
		}

		private void addColumnLeftToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.InsertTableColumn);
		}

		private void addColumnRightToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InvokeEditorTableCommand(this._tableDesigner.Commands.InsertTableColumnAfter);
		}

		/// <summary>
		/// Copies a chosen file into the node folder and inserts a plain link to it; if a file with
		/// that name is already in the node, the user must confirm before it is replaced.
		/// </summary>
		private void toolButtonInsertFile_Click(object sender, EventArgs e)
		{
			var dlg = new OpenFileDialog();
			dlg.Filter = GUIConsts.ALL_FILES_FILTER;
			dlg.RestoreDirectory = true;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				var node = ProjectLogic.Instance.ProjectData.SelectedNode;
				string file =  Path.GetFileName(dlg.FileName);
				if (TreeHelper.FileExistsInNode(node, file))
				{
					if (MessageBox.Show(AppResources.MarkdownControl_FileAlreadyExistsMsg, AppResources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						return;
				}

				FileSystem.CopyFileToNodeFolder(node, dlg.FileName, true);
				// The link uses only the file name, relative to the node folder that the base tag
				// and editor URL point at.
				string link = @"<a href=""" + file + @""">" + file + "</a>";

				// Notify change for file list update
				ProjectLogic.Instance.ProjectData.NotifyObservers(new Notification(Notification.Type.FILE_CHANGE));

				htmlEditor.Document.InsertHtml(link);
			}
		}

		private void buttonInsertHtmlCode_Click(object sender, EventArgs e)
		{
			var dlg = new InformationManagerWin.Dialogs.InsertCodeDialog();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The dialog's code is inserted at the caret as HTML.
				string code = dlg.GetCode();
				this.htmlEditor.Document.InsertHtml(code);
			}
		}

		private void buttonImportHtml_Click(object sender, EventArgs e)
		{
			if (this.importHtmlDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					string filePath = this.importHtmlDialog.FileName;
					if (File.Exists(filePath))
					{
						var import = new HtmlImporter();
						// The importer receives the current node; an empty or null result inserts
						// nothing, and any exception is swallowed.
						var content = import.LoadDocument(filePath, _node);
						if (content != null && content != "")
						{
							// The imported content replaces the stored body and is also inserted
							// at the caret.
							this._document.Body = content;
							this.htmlEditor.Document.InsertHtml(content);
						}
					}
				}
				catch (Exception)
				{
				}
			}
		}

		// Webviewcontrol2
		private async void NetrixHtmlEditor_Load(object sender, EventArgs e)
		{
			await InitializeAsync();
		}

		public async Task InitializeAsync()
		{
			// common/tempfolder muss bereits bei der Installation erstellt/gesetzt sein
			string userDataFolder = Path.Combine(Path.GetTempPath(), "DA-HelpCreator");

			this.webBrowserPreview.CreationProperties = new CoreWebView2CreationProperties()
			{
				UserDataFolder = userDataFolder
			};

			await this.webBrowserPreview.EnsureCoreWebView2Async();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which holds the context menus and the word-count
			// timer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and wires all controls; note that the editor's Click event also runs
		/// htmlEditor_ContentChanged, and that the timer is enabled here with a 500 ms interval
		/// before the constructor turns it off.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetrixHtmlEditor));
            GuruComponents.Netrix.NetrixServiceProvider netrixServiceProvider1 = new GuruComponents.Netrix.NetrixServiceProvider();
            this.toolStripFormat = new System.Windows.Forms.ToolStrip();
            this.buttonH1 = new System.Windows.Forms.ToolStripButton();
            this.buttonH2 = new System.Windows.Forms.ToolStripButton();
            this.btnH3 = new System.Windows.Forms.ToolStripButton();
            this.btnH4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonFormatNormal = new System.Windows.Forms.ToolStripButton();
            this.buttonCode = new System.Windows.Forms.ToolStripButton();
            this.buttonPre = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonBold = new System.Windows.Forms.ToolStripButton();
            this.buttonItalic = new System.Windows.Forms.ToolStripButton();
            this.buttonUnderLine = new System.Windows.Forms.ToolStripButton();
            this.buttonStrike = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonLeft = new System.Windows.Forms.ToolStripButton();
            this.buttonCenter = new System.Windows.Forms.ToolStripButton();
            this.buttonFullAlign = new System.Windows.Forms.ToolStripButton();
            this.buttonRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonIndent = new System.Windows.Forms.ToolStripButton();
            this.buttonOutdent = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonUnorderedList = new System.Windows.Forms.ToolStripButton();
            this.buttonOrderedList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSuperScript = new System.Windows.Forms.ToolStripButton();
            this.buttonSubscript = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonInsertLine = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertLink = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertPic = new System.Windows.Forms.ToolStripButton();
            this.buttonTime = new System.Windows.Forms.ToolStripButton();
            this.toolButtonInsertFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBootstrap = new System.Windows.Forms.ToolStripButton();
            this.toolButtonMacro = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.buttoSearch = new System.Windows.Forms.ToolStripButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageEditor = new System.Windows.Forms.TabPage();
            this.searchControl = new InformationManagerWin.controls.SearchControl();
            this.htmlEditor = new GuruComponents.Netrix.HtmlEditor();
            this.tabPageCode = new System.Windows.Forms.TabPage();
            this.htmlCode = new InformationManagerWin.controls.HtmlEditorControl();
            this.tabPageMeta = new System.Windows.Forms.TabPage();
            this.metatagControl = new InformationManagerWin.controls.MetatagControl();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupBoxArticleSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxDraft = new System.Windows.Forms.CheckBox();
            this.tabPagePreview = new System.Windows.Forms.TabPage();
            this.webBrowserPreview = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.contextMenuEditor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstripButtonRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonContextInsertImage = new System.Windows.Forms.ToolStripMenuItem();
            this.insertLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTMLSnippetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abbreviationabbrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripFormat2 = new System.Windows.Forms.ToolStrip();
            this.cboFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonFontColor = new System.Windows.Forms.ToolStripButton();
            this.buttonMarkYellow = new System.Windows.Forms.ToolStripButton();
            this.buttonMark = new System.Windows.Forms.ToolStripButton();
            this.toolbuttonKdb = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonUndo = new System.Windows.Forms.ToolStripButton();
            this.buttonRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonCut = new System.Windows.Forms.ToolStripButton();
            this.buttonCopy = new System.Windows.Forms.ToolStripButton();
            this.buttonPaste = new System.Windows.Forms.ToolStripButton();
            this.pastePlainText = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertHtmlCode = new System.Windows.Forms.ToolStripButton();
            this.buttonImportHtml = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonInsertTable = new System.Windows.Forms.ToolStripButton();
            this.buttonEditTable = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertRow = new System.Windows.Forms.ToolStripButton();
            this.buttonDeleteRow = new System.Windows.Forms.ToolStripButton();
            this.buttonInsertCol = new System.Windows.Forms.ToolStripButton();
            this.buttonDeleteCol = new System.Windows.Forms.ToolStripButton();
            this.buttonMergeCells = new System.Windows.Forms.ToolStripButton();
            this.buttonMergeDown = new System.Windows.Forms.ToolStripButton();
            this.buttonMergeUp = new System.Windows.Forms.ToolStripButton();
            this.buttonMergeLeft = new System.Windows.Forms.ToolStripButton();
            this.buttonMergeRight = new System.Windows.Forms.ToolStripButton();
            this.buttonSplitCellHorizontal = new System.Windows.Forms.ToolStripButton();
            this.buttonSplitCellVertical = new System.Windows.Forms.ToolStripButton();
            this.buttonAddCaption = new System.Windows.Forms.ToolStripButton();
            this.buttonRemoveCaption = new System.Windows.Forms.ToolStripButton();
            this.buttonCellBackgroundColor = new System.Windows.Forms.ToolStripButton();
            this.buttonClearBackgroundColor = new System.Windows.Forms.ToolStripButton();
            this.labelCurrentElement = new System.Windows.Forms.ToolStripLabel();
            this.colorDialogText = new System.Windows.Forms.ColorDialog();
            this.colorDialogBGColor = new System.Windows.Forms.ColorDialog();
            this.colorDialogCellBackground = new System.Windows.Forms.ColorDialog();
            this.timerWordCount = new System.Windows.Forms.Timer(this.components);
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertRowBelowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addColumnLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addColumnRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importHtmlDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolStripFormat.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageEditor.SuspendLayout();
            this.tabPageCode.SuspendLayout();
            this.tabPageMeta.SuspendLayout();
            this.groupBoxArticleSettings.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.webBrowserPreview)).BeginInit();
            this.contextMenuEditor.SuspendLayout();
            this.toolStripFormat2.SuspendLayout();
            this.contextMenuTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripFormat
            // 
            this.toolStripFormat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonH1,
            this.buttonH2,
            this.btnH3,
            this.btnH4,
            this.toolStripSeparator5,
            this.buttonFormatNormal,
            this.buttonCode,
            this.buttonPre,
            this.toolStripSeparator4,
            this.buttonBold,
            this.buttonItalic,
            this.buttonUnderLine,
            this.buttonStrike,
            this.toolStripSeparator1,
            this.buttonLeft,
            this.buttonCenter,
            this.buttonFullAlign,
            this.buttonRight,
            this.toolStripSeparator2,
            this.buttonIndent,
            this.buttonOutdent,
            this.toolStripSeparator7,
            this.buttonUnorderedList,
            this.buttonOrderedList,
            this.toolStripSeparator3,
            this.buttonSuperScript,
            this.buttonSubscript,
            this.toolStripSeparator6,
            this.buttonInsertLine,
            this.buttonInsertLink,
            this.buttonInsertPic,
            this.buttonTime,
            this.toolButtonInsertFile,
            this.toolStripButtonBootstrap,
            this.toolButtonMacro,
            this.toolStripSeparator8,
            this.buttonPreview,
            this.toolStripSeparator11,
            this.buttoSearch});
            resources.ApplyResources(this.toolStripFormat, "toolStripFormat");
            this.toolStripFormat.Name = "toolStripFormat";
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
            this.btnH3.Click += new System.EventHandler(this.btnH3_Click);
            // 
            // btnH4
            // 
            this.btnH4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnH4, "btnH4");
            this.btnH4.Name = "btnH4";
            this.btnH4.Click += new System.EventHandler(this.btnH4_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // buttonFormatNormal
            // 
            this.buttonFormatNormal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonFormatNormal, "buttonFormatNormal");
            this.buttonFormatNormal.Name = "buttonFormatNormal";
            this.buttonFormatNormal.Click += new System.EventHandler(this.buttonFormatNormal_Click);
            // 
            // buttonCode
            // 
            this.buttonCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCode, "buttonCode");
            this.buttonCode.Name = "buttonCode";
            this.buttonCode.Click += new System.EventHandler(this.buttonCode_Click);
            // 
            // buttonPre
            // 
            this.buttonPre.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonPre, "buttonPre");
            this.buttonPre.Name = "buttonPre";
            this.buttonPre.Click += new System.EventHandler(this.buttonQuote_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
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
            // buttonUnderLine
            // 
            this.buttonUnderLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonUnderLine, "buttonUnderLine");
            this.buttonUnderLine.Name = "buttonUnderLine";
            this.buttonUnderLine.Click += new System.EventHandler(this.buttonUnderLine_Click);
            // 
            // buttonStrike
            // 
            this.buttonStrike.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonStrike, "buttonStrike");
            this.buttonStrike.Name = "buttonStrike";
            this.buttonStrike.Click += new System.EventHandler(this.buttonStrike_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // buttonLeft
            // 
            this.buttonLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonLeft, "buttonLeft");
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            // 
            // buttonCenter
            // 
            this.buttonCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCenter, "buttonCenter");
            this.buttonCenter.Name = "buttonCenter";
            this.buttonCenter.Click += new System.EventHandler(this.buttonCenter_Click);
            // 
            // buttonFullAlign
            // 
            this.buttonFullAlign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonFullAlign, "buttonFullAlign");
            this.buttonFullAlign.Name = "buttonFullAlign";
            this.buttonFullAlign.Click += new System.EventHandler(this.buttonFullAlign_Click);
            // 
            // buttonRight
            // 
            this.buttonRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // buttonIndent
            // 
            this.buttonIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonIndent, "buttonIndent");
            this.buttonIndent.Name = "buttonIndent";
            this.buttonIndent.Click += new System.EventHandler(this.buttonIndent_Click);
            // 
            // buttonOutdent
            // 
            this.buttonOutdent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonOutdent, "buttonOutdent");
            this.buttonOutdent.Name = "buttonOutdent";
            this.buttonOutdent.Click += new System.EventHandler(this.buttonOutdent_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // buttonUnorderedList
            // 
            this.buttonUnorderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonUnorderedList, "buttonUnorderedList");
            this.buttonUnorderedList.Name = "buttonUnorderedList";
            this.buttonUnorderedList.Click += new System.EventHandler(this.buttonUnorderedList_Click);
            // 
            // buttonOrderedList
            // 
            this.buttonOrderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonOrderedList, "buttonOrderedList");
            this.buttonOrderedList.Name = "buttonOrderedList";
            this.buttonOrderedList.Click += new System.EventHandler(this.buttonOrderedList_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // buttonSuperScript
            // 
            this.buttonSuperScript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSuperScript, "buttonSuperScript");
            this.buttonSuperScript.Name = "buttonSuperScript";
            this.buttonSuperScript.Click += new System.EventHandler(this.buttonSuperScript_Click);
            // 
            // buttonSubscript
            // 
            this.buttonSubscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSubscript, "buttonSubscript");
            this.buttonSubscript.Name = "buttonSubscript";
            this.buttonSubscript.Click += new System.EventHandler(this.buttonSubscript_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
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
            // toolButtonMacro
            // 
            resources.ApplyResources(this.toolButtonMacro, "toolButtonMacro");
            this.toolButtonMacro.Name = "toolButtonMacro";
            this.toolButtonMacro.Click += new System.EventHandler(this.toolButtonMacro_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // buttoSearch
            // 
            this.buttoSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttoSearch, "buttoSearch");
            this.buttoSearch.Name = "buttoSearch";
            this.buttoSearch.Click += new System.EventHandler(this.buttoSearch_Click);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageEditor);
            this.tabControl.Controls.Add(this.tabPageCode);
            this.tabControl.Controls.Add(this.tabPageMeta);
            this.tabControl.Controls.Add(this.tabPagePreview);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageEditor
            // 
            this.tabPageEditor.Controls.Add(this.searchControl);
            this.tabPageEditor.Controls.Add(this.htmlEditor);
            resources.ApplyResources(this.tabPageEditor, "tabPageEditor");
            this.tabPageEditor.Name = "tabPageEditor";
            this.tabPageEditor.UseVisualStyleBackColor = true;
            // 
            // searchControl
            // 
            resources.ApplyResources(this.searchControl, "searchControl");
            this.searchControl.BackColor = System.Drawing.SystemColors.Control;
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
            // htmlEditor
            // 
            this.htmlEditor.AllowDrop = true;
            this.htmlEditor.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.htmlEditor, "htmlEditor");
            this.htmlEditor.DockToolbar = System.Windows.Forms.DockStyle.Top;
            this.htmlEditor.FlatScrollBars = true;
            this.htmlEditor.HtmlFormatterOptions = ((GuruComponents.Netrix.HtmlFormatting.IHtmlFormatterOptions)(resources.GetObject("htmlEditor.HtmlFormatterOptions")));
            this.htmlEditor.IsFileBasedDocument = false;
            this.htmlEditor.MenuStripVisible = false;
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.Proxy = null;
            this.htmlEditor.ScriptEnabled = false;
            this.htmlEditor.ServiceProvider = netrixServiceProvider1;
            this.htmlEditor.ShowHorizontalRuler = false;
            this.htmlEditor.ShowVerticalRuler = false;
            this.htmlEditor.StatusStripVisible = false;
            this.htmlEditor.TempFile = "";
            this.htmlEditor.ToolbarVisible = false;
            this.htmlEditor.UserAgent = null;
            this.htmlEditor.DragDrop += new System.Windows.Forms.DragEventHandler(this.htmlEditor_DragDrop);
            this.htmlEditor.DragEnter += new System.Windows.Forms.DragEventHandler(this.htmlEditor_DragEnter);
            this.htmlEditor.ContentChanged += new System.EventHandler(this.htmlEditor_ContentChanged);
            this.htmlEditor.ShowContextMenu += new GuruComponents.Netrix.Events.ShowContextMenuEventHandler(this.htmlEditor_ShowContextMenu);
            this.htmlEditor.HtmlElementChanged += new GuruComponents.Netrix.Events.HtmlElementChangedHandler(this.htmlEditor_HtmlElementChanged);
            this.htmlEditor.ReadyStateComplete += new System.EventHandler(this.htmlEditor_ReadyStateComplete);
            this.htmlEditor.EnabledChanged += new System.EventHandler(this.htmlEditor_EnabledChanged);
            this.htmlEditor.Click += new System.EventHandler(this.htmlEditor_ContentChanged);
            this.htmlEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.htmlEditor_KeyDown);
            this.htmlEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.htmlEditor_KeyPress);
            this.htmlEditor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.htmlEditor_MouseDoubleClick);
            // 
            // tabPageCode
            // 
            this.tabPageCode.Controls.Add(this.htmlCode);
            resources.ApplyResources(this.tabPageCode, "tabPageCode");
            this.tabPageCode.Name = "tabPageCode";
            this.tabPageCode.UseVisualStyleBackColor = true;
            // 
            // htmlCode
            // 
            resources.ApplyResources(this.htmlCode, "htmlCode");
            this.htmlCode.Logic = null;
            this.htmlCode.Name = "htmlCode";
            // 
            // tabPageMeta
            // 
            this.tabPageMeta.Controls.Add(this.metatagControl);
            this.tabPageMeta.Controls.Add(this.labelTitle);
            this.tabPageMeta.Controls.Add(this.groupBoxArticleSettings);
            resources.ApplyResources(this.tabPageMeta, "tabPageMeta");
            this.tabPageMeta.Name = "tabPageMeta";
            this.tabPageMeta.UseVisualStyleBackColor = true;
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
            // contextMenuEditor
            // 
            this.contextMenuEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripMenuItem1,
            this.undoToolStripMenuItem,
            this.toolstripButtonRedo,
            this.toolStripMenuItem3,
            this.buttonContextInsertImage,
            this.insertLinkToolStripMenuItem,
            this.hTMLSnippetsToolStripMenuItem});
            this.contextMenuEditor.Name = "contextMenuEditor";
            resources.ApplyResources(this.contextMenuEditor, "contextMenuEditor");
            // 
            // cutToolStripMenuItem
            // 
            resources.ApplyResources(this.cutToolStripMenuItem, "cutToolStripMenuItem");
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // undoToolStripMenuItem
            // 
            resources.ApplyResources(this.undoToolStripMenuItem, "undoToolStripMenuItem");
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // toolstripButtonRedo
            // 
            resources.ApplyResources(this.toolstripButtonRedo, "toolstripButtonRedo");
            this.toolstripButtonRedo.Name = "toolstripButtonRedo";
            this.toolstripButtonRedo.Click += new System.EventHandler(this.buttonRedo_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // buttonContextInsertImage
            // 
            resources.ApplyResources(this.buttonContextInsertImage, "buttonContextInsertImage");
            this.buttonContextInsertImage.Name = "buttonContextInsertImage";
            this.buttonContextInsertImage.Click += new System.EventHandler(this.buttonInsertPic_Click);
            // 
            // insertLinkToolStripMenuItem
            // 
            resources.ApplyResources(this.insertLinkToolStripMenuItem, "insertLinkToolStripMenuItem");
            this.insertLinkToolStripMenuItem.Name = "insertLinkToolStripMenuItem";
            this.insertLinkToolStripMenuItem.Click += new System.EventHandler(this.buttonInsertLink_Click);
            // 
            // hTMLSnippetsToolStripMenuItem
            // 
            this.hTMLSnippetsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abbreviationabbrToolStripMenuItem});
            this.hTMLSnippetsToolStripMenuItem.Name = "hTMLSnippetsToolStripMenuItem";
            resources.ApplyResources(this.hTMLSnippetsToolStripMenuItem, "hTMLSnippetsToolStripMenuItem");
            // 
            // abbreviationabbrToolStripMenuItem
            // 
            this.abbreviationabbrToolStripMenuItem.Name = "abbreviationabbrToolStripMenuItem";
            resources.ApplyResources(this.abbreviationabbrToolStripMenuItem, "abbreviationabbrToolStripMenuItem");
            this.abbreviationabbrToolStripMenuItem.Click += new System.EventHandler(this.AbbreviationabbrToolStripMenuItem_Click);
            // 
            // toolStripFormat2
            // 
            this.toolStripFormat2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cboFontSize,
            this.toolStripSeparator9,
            this.buttonFontColor,
            this.buttonMarkYellow,
            this.buttonMark,
            this.toolbuttonKdb,
            this.toolStripSeparator10,
            this.buttonUndo,
            this.buttonRedo,
            this.toolStripSeparator12,
            this.buttonCut,
            this.buttonCopy,
            this.buttonPaste,
            this.pastePlainText,
            this.buttonInsertHtmlCode,
            this.buttonImportHtml,
            this.toolStripSeparator13,
            this.buttonInsertTable,
            this.buttonEditTable,
            this.buttonInsertRow,
            this.buttonDeleteRow,
            this.buttonInsertCol,
            this.buttonDeleteCol,
            this.buttonMergeCells,
            this.buttonMergeDown,
            this.buttonMergeUp,
            this.buttonMergeLeft,
            this.buttonMergeRight,
            this.buttonSplitCellHorizontal,
            this.buttonSplitCellVertical,
            this.buttonAddCaption,
            this.buttonRemoveCaption,
            this.buttonCellBackgroundColor,
            this.buttonClearBackgroundColor,
            this.labelCurrentElement});
            resources.ApplyResources(this.toolStripFormat2, "toolStripFormat2");
            this.toolStripFormat2.Name = "toolStripFormat2";
            // 
            // cboFontSize
            // 
            this.cboFontSize.Items.AddRange(new object[] {
            resources.GetString("cboFontSize.Items"),
            resources.GetString("cboFontSize.Items1"),
            resources.GetString("cboFontSize.Items2"),
            resources.GetString("cboFontSize.Items3"),
            resources.GetString("cboFontSize.Items4"),
            resources.GetString("cboFontSize.Items5"),
            resources.GetString("cboFontSize.Items6"),
            resources.GetString("cboFontSize.Items7"),
            resources.GetString("cboFontSize.Items8"),
            resources.GetString("cboFontSize.Items9"),
            resources.GetString("cboFontSize.Items10"),
            resources.GetString("cboFontSize.Items11"),
            resources.GetString("cboFontSize.Items12"),
            resources.GetString("cboFontSize.Items13"),
            resources.GetString("cboFontSize.Items14"),
            resources.GetString("cboFontSize.Items15"),
            resources.GetString("cboFontSize.Items16")});
            this.cboFontSize.Name = "cboFontSize";
            resources.ApplyResources(this.cboFontSize, "cboFontSize");
            this.cboFontSize.TextChanged += new System.EventHandler(this.updateFontSize_Action);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // buttonFontColor
            // 
            this.buttonFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonFontColor, "buttonFontColor");
            this.buttonFontColor.Name = "buttonFontColor";
            this.buttonFontColor.Click += new System.EventHandler(this.buttonFontColor_Click);
            // 
            // buttonMarkYellow
            // 
            this.buttonMarkYellow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonMarkYellow, "buttonMarkYellow");
            this.buttonMarkYellow.Name = "buttonMarkYellow";
            this.buttonMarkYellow.Click += new System.EventHandler(this.buttonMarkYellow_Click);
            // 
            // buttonMark
            // 
            this.buttonMark.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonMark, "buttonMark");
            this.buttonMark.Name = "buttonMark";
            this.buttonMark.Click += new System.EventHandler(this.setBackgroundColor_Click);
            // 
            // toolbuttonKdb
            // 
            this.toolbuttonKdb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolbuttonKdb, "toolbuttonKdb");
            this.toolbuttonKdb.Name = "toolbuttonKdb";
            this.toolbuttonKdb.Click += new System.EventHandler(this.toolbuttonKdb_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // buttonUndo
            // 
            this.buttonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonUndo, "buttonUndo");
            this.buttonUndo.Name = "buttonUndo";
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            // 
            // buttonRedo
            // 
            this.buttonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonRedo, "buttonRedo");
            this.buttonRedo.Name = "buttonRedo";
            this.buttonRedo.Click += new System.EventHandler(this.buttonRedo_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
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
            // pastePlainText
            // 
            this.pastePlainText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pastePlainText, "pastePlainText");
            this.pastePlainText.Name = "pastePlainText";
            this.pastePlainText.Click += new System.EventHandler(this.pastePlainText_Click);
            // 
            // buttonInsertHtmlCode
            // 
            this.buttonInsertHtmlCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertHtmlCode, "buttonInsertHtmlCode");
            this.buttonInsertHtmlCode.Name = "buttonInsertHtmlCode";
            this.buttonInsertHtmlCode.Click += new System.EventHandler(this.buttonInsertHtmlCode_Click);
            // 
            // buttonImportHtml
            // 
            this.buttonImportHtml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonImportHtml, "buttonImportHtml");
            this.buttonImportHtml.Name = "buttonImportHtml";
            this.buttonImportHtml.Click += new System.EventHandler(this.buttonImportHtml_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // buttonInsertTable
            // 
            this.buttonInsertTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertTable, "buttonInsertTable");
            this.buttonInsertTable.Name = "buttonInsertTable";
            this.buttonInsertTable.Click += new System.EventHandler(this.insertTableButton_Click);
            // 
            // buttonEditTable
            // 
            this.buttonEditTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonEditTable, "buttonEditTable");
            this.buttonEditTable.Name = "buttonEditTable";
            this.buttonEditTable.Click += new System.EventHandler(this.tableEdit_Click);
            // 
            // buttonInsertRow
            // 
            this.buttonInsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertRow, "buttonInsertRow");
            this.buttonInsertRow.Name = "buttonInsertRow";
            this.buttonInsertRow.Click += new System.EventHandler(this.buttonInsertRow_Click);
            // 
            // buttonDeleteRow
            // 
            this.buttonDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonDeleteRow, "buttonDeleteRow");
            this.buttonDeleteRow.Name = "buttonDeleteRow";
            this.buttonDeleteRow.Click += new System.EventHandler(this.buttonDeleteRow_Click);
            // 
            // buttonInsertCol
            // 
            this.buttonInsertCol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonInsertCol, "buttonInsertCol");
            this.buttonInsertCol.Name = "buttonInsertCol";
            this.buttonInsertCol.Click += new System.EventHandler(this.buttonInsertCol_Click);
            // 
            // buttonDeleteCol
            // 
            this.buttonDeleteCol.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonDeleteCol, "buttonDeleteCol");
            this.buttonDeleteCol.Name = "buttonDeleteCol";
            this.buttonDeleteCol.Click += new System.EventHandler(this.buttonDeleteCol_Click);
            // 
            // buttonMergeCells
            // 
            this.buttonMergeCells.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonMergeCells, "buttonMergeCells");
            this.buttonMergeCells.Name = "buttonMergeCells";
            this.buttonMergeCells.Click += new System.EventHandler(this.buttonMergeCells_Click);
            // 
            // buttonMergeDown
            // 
            this.buttonMergeDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonMergeDown, "buttonMergeDown");
            this.buttonMergeDown.Name = "buttonMergeDown";
            this.buttonMergeDown.Click += new System.EventHandler(this.buttonMergeDown_Click);
            // 
            // buttonMergeUp
            // 
            this.buttonMergeUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonMergeUp, "buttonMergeUp");
            this.buttonMergeUp.Name = "buttonMergeUp";
            this.buttonMergeUp.Click += new System.EventHandler(this.buttonMergeUp_Click);
            // 
            // buttonMergeLeft
            // 
            this.buttonMergeLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonMergeLeft, "buttonMergeLeft");
            this.buttonMergeLeft.Name = "buttonMergeLeft";
            this.buttonMergeLeft.Click += new System.EventHandler(this.buttonMergeLeft_Click);
            // 
            // buttonMergeRight
            // 
            this.buttonMergeRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonMergeRight, "buttonMergeRight");
            this.buttonMergeRight.Name = "buttonMergeRight";
            this.buttonMergeRight.Click += new System.EventHandler(this.buttonMergeRight_Click);
            // 
            // buttonSplitCellHorizontal
            // 
            this.buttonSplitCellHorizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSplitCellHorizontal, "buttonSplitCellHorizontal");
            this.buttonSplitCellHorizontal.Name = "buttonSplitCellHorizontal";
            this.buttonSplitCellHorizontal.Click += new System.EventHandler(this.buttonSplitCellHorizontal_Click);
            // 
            // buttonSplitCellVertical
            // 
            this.buttonSplitCellVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonSplitCellVertical, "buttonSplitCellVertical");
            this.buttonSplitCellVertical.Name = "buttonSplitCellVertical";
            this.buttonSplitCellVertical.Click += new System.EventHandler(this.buttonSplitCellVertical_Click);
            // 
            // buttonAddCaption
            // 
            this.buttonAddCaption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonAddCaption, "buttonAddCaption");
            this.buttonAddCaption.Name = "buttonAddCaption";
            this.buttonAddCaption.Click += new System.EventHandler(this.buttonAddCaption_Click);
            // 
            // buttonRemoveCaption
            // 
            this.buttonRemoveCaption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonRemoveCaption, "buttonRemoveCaption");
            this.buttonRemoveCaption.Name = "buttonRemoveCaption";
            this.buttonRemoveCaption.Click += new System.EventHandler(this.buttonRemoveCaption_Click);
            // 
            // buttonCellBackgroundColor
            // 
            this.buttonCellBackgroundColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonCellBackgroundColor, "buttonCellBackgroundColor");
            this.buttonCellBackgroundColor.Name = "buttonCellBackgroundColor";
            this.buttonCellBackgroundColor.Click += new System.EventHandler(this.buttonCellBackgroundColor_Click);
            // 
            // buttonClearBackgroundColor
            // 
            this.buttonClearBackgroundColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.buttonClearBackgroundColor, "buttonClearBackgroundColor");
            this.buttonClearBackgroundColor.Name = "buttonClearBackgroundColor";
            this.buttonClearBackgroundColor.Click += new System.EventHandler(this.clearCellBackground_Click);
            // 
            // labelCurrentElement
            // 
            this.labelCurrentElement.Name = "labelCurrentElement";
            resources.ApplyResources(this.labelCurrentElement, "labelCurrentElement");
            // 
            // colorDialogCellBackground
            // 
            this.colorDialogCellBackground.AnyColor = true;
            this.colorDialogCellBackground.Color = System.Drawing.Color.Silver;
            this.colorDialogCellBackground.FullOpen = true;
            // 
            // timerWordCount
            // 
            this.timerWordCount.Enabled = true;
            this.timerWordCount.Interval = 500;
            this.timerWordCount.Tick += new System.EventHandler(this.timerWordCount_Tick);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertRowToolStripMenuItem,
            this.insertRowBelowToolStripMenuItem,
            this.addColumnLeftToolStripMenuItem,
            this.addColumnRightToolStripMenuItem,
            this.toolStripMenuItem2,
            this.deleteRowToolStripMenuItem,
            this.deleteColumnToolStripMenuItem});
            this.contextMenuTable.Name = "contextMenuTable";
            resources.ApplyResources(this.contextMenuTable, "contextMenuTable");
            this.contextMenuTable.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuTable_Closing);
            // 
            // insertRowToolStripMenuItem
            // 
            this.insertRowToolStripMenuItem.Name = "insertRowToolStripMenuItem";
            resources.ApplyResources(this.insertRowToolStripMenuItem, "insertRowToolStripMenuItem");
            this.insertRowToolStripMenuItem.Click += new System.EventHandler(this.insertRowToolStripMenuItem_Click);
            // 
            // insertRowBelowToolStripMenuItem
            // 
            this.insertRowBelowToolStripMenuItem.Name = "insertRowBelowToolStripMenuItem";
            resources.ApplyResources(this.insertRowBelowToolStripMenuItem, "insertRowBelowToolStripMenuItem");
            this.insertRowBelowToolStripMenuItem.Click += new System.EventHandler(this.insertRowBelowToolStripMenuItem_Click);
            // 
            // addColumnLeftToolStripMenuItem
            // 
            this.addColumnLeftToolStripMenuItem.Name = "addColumnLeftToolStripMenuItem";
            resources.ApplyResources(this.addColumnLeftToolStripMenuItem, "addColumnLeftToolStripMenuItem");
            this.addColumnLeftToolStripMenuItem.Click += new System.EventHandler(this.addColumnLeftToolStripMenuItem_Click);
            // 
            // addColumnRightToolStripMenuItem
            // 
            this.addColumnRightToolStripMenuItem.Name = "addColumnRightToolStripMenuItem";
            resources.ApplyResources(this.addColumnRightToolStripMenuItem, "addColumnRightToolStripMenuItem");
            this.addColumnRightToolStripMenuItem.Click += new System.EventHandler(this.addColumnRightToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // deleteRowToolStripMenuItem
            // 
            this.deleteRowToolStripMenuItem.Name = "deleteRowToolStripMenuItem";
            resources.ApplyResources(this.deleteRowToolStripMenuItem, "deleteRowToolStripMenuItem");
            this.deleteRowToolStripMenuItem.Click += new System.EventHandler(this.buttonDeleteRow_Click);
            // 
            // deleteColumnToolStripMenuItem
            // 
            this.deleteColumnToolStripMenuItem.Name = "deleteColumnToolStripMenuItem";
            resources.ApplyResources(this.deleteColumnToolStripMenuItem, "deleteColumnToolStripMenuItem");
            this.deleteColumnToolStripMenuItem.Click += new System.EventHandler(this.buttonDeleteCol_Click);
            // 
            // importHtmlDialog
            // 
            resources.ApplyResources(this.importHtmlDialog, "importHtmlDialog");
            // 
            // NetrixHtmlEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.toolStripFormat2);
            this.Controls.Add(this.toolStripFormat);
            this.Name = "NetrixHtmlEditor";
            this.Load += new System.EventHandler(this.NetrixHtmlEditor_Load);
            this.toolStripFormat.ResumeLayout(false);
            this.toolStripFormat.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageEditor.ResumeLayout(false);
            this.tabPageCode.ResumeLayout(false);
            this.tabPageMeta.ResumeLayout(false);
            this.tabPageMeta.PerformLayout();
            this.groupBoxArticleSettings.ResumeLayout(false);
            this.groupBoxArticleSettings.PerformLayout();
            this.tabPagePreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.webBrowserPreview)).EndInit();
            this.contextMenuEditor.ResumeLayout(false);
            this.toolStripFormat2.ResumeLayout(false);
            this.toolStripFormat2.PerformLayout();
            this.contextMenuTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
