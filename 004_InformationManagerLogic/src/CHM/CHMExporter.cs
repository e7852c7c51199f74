/*
 * Builds a compiled HTML Help file from the project tree. DoExport empties a fixed folder under
 * the temp directory, copies the site's support files and theme into it, loads the project,
 * contents and index templates, and generates the output for the node tree from the page template.
 * It then fills the placeholders in the three templates from the export settings and the node
 * tree, writes them next to the pages and runs the external help compiler on the project file. The
 * template strings are fields shared by these steps, so LoadTemplates must run before any
 * placeholder is replaced.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using DALogic;
using DALogic.FileLogic;
using DALogic.Language;
using InformationManagerLogic.DesignConfigLogic;
using InformationManagerLogic.Model;
using InformationManagerLogic.Tasks;

namespace InformationManagerLogic.CHM
{
	/// <summary>
	/// Export data and files to a HTML Help 1.0 file, .chm
	/// </summary>
	public class CHMExporter : Export.ABaseExporter
	{
		/// <summary>
		/// Names under which the filled templates are written into the export folder; the project
		/// file's full path is the single argument passed to the compiler.
		/// </summary>
		private const string PROJECT_FILE = "chm_project.hhp";
		private const string TOC_FILE = "toc.hhc";
		private const string INDEX_FILE = "index.hhk";

		/// <summary>
		/// The settings object belongs to the project data, so the constructor's write of the
		/// output path is visible on the project as well.
		/// </summary>
		private CHMExportData _exportData;

		/// <summary>
		/// These three start empty and receive template text with &lt;!--name--&gt; placeholders;
		/// replacing before LoadTemplates would leave empty files.
		/// </summary>
		private string _projectFileString = "";
		private string _toc = "";
		private string _index = "";

		private string _template = "";

		/// <summary>
		/// Set only after the compiler has run, to help.chm inside the export folder.
		/// </summary>
		private string _tempCHMFileName = "";

		public CHMExporter(bool reportProgress, bool supportsCancellation, ProjectData data, string path)
			: base(reportProgress, supportsCancellation, data, path)
		{
			_exportData = data.ChmExportData;
			// This path is later substituted for the <!--outputfile--> placeholder of the project
			// file.
			_exportData.ExportFileName = path;
		}

		public override void DoExport()
		{
			// Must come first, because it sets _exportPath, which every later copy and write uses.
			CreateTempFolder();

			ReportProgress(0, InformationManagerLogic.LogicRes.Exporter_CopyBootstrap);
			DoNotifiyProgress(5, LogicRes.Exporter_CopyBootstrap);
			CopyBootstrapFiles();

			BootstrapThemeLogic.CopyTheme(_exportData.ThemeName, _exportPath);

			/////////////
			// EXPORT ALL THE NODES
			/////////////

			ReportProgress(7, InformationManagerLogic.LogicRes.Exporter_ExportFiles);
			DoNotifiyProgress(10, LogicRes.Exporter_ExportFiles);

			// The guard skips the division for an empty tree; with recorded progress 10 and 30
			// entities each entity gets 90 / 30 = 3 points, while 200 entities give 0 through
			// integer division.
			int entities = CountEntities(_project.Root);
			if (entities > 0)
			{
				progressDiff = (100 - _exportProgress.exportProgress) / entities;
			}
			ReportProgress(20, InformationManagerLogic.LogicRes.CHMExporter_LoadingTemplates);

			// Must precede generation, since _template is passed to it and the other three strings
			// are filled in afterwards.
			LoadTemplates();

			ReportProgress(30, InformationManagerLogic.LogicRes.CHMExporter_GeneratingFiles);

			// Generate all the nodes, TOC, Index
			GenerateOutputEntity(_project.Root, _template);

			// A cancelled export compiles no partial help file and announces no success.
			if (CancellationPending)
			{
				return;
			}

			// Create the project file
			ReportProgress(75, InformationManagerLogic.LogicRes.CHMExporter_CreatingMetaData);
			CreateProjectData();

			// Setup the Index
			string index = "<UL>" + Environment.NewLine;
			index += CreateIndexFile(_project.Root);
			index = index + "</UL>" + Environment.NewLine;
			_index = _index.Replace("<!--content-->", index);

			// Setup the TOC
			string toc = "";
			// With AddRoot the tree root becomes a top entry labelled with the export title and
			// all top-level pages nest under it; otherwise they form the outermost list
			// themselves.
			if (_exportData.AddRoot)
			{
				toc += CreateNodeHtml(_project.Root, _exportData.Title);
				toc = toc + "<UL>" + Environment.NewLine;
			}
			toc += CreateTOC(_project.Root);
			if (_exportData.AddRoot)
			{
				toc = toc + "</UL>" + Environment.NewLine;
			}
			_toc = _toc.Replace("<!--content-->", toc);

			// Write out project files.
			WriteFiles();

			// Run the help compiler.
			ReportProgress(80, InformationManagerLogic.LogicRes.CHMExporter_RunningHelpCompiler);
			RunCompiler();

			ReportProgress(100, InformationManagerLogic.LogicRes.CHMExporter_HelpCompileDone);
		}

		/// <summary>
		/// Replaces each placeholder of the project template; a placeholder missing from the
		/// template is simply left out, and one appearing twice is filled at both places.
		/// </summary>
		private void CreateProjectData()
		{
			// Format project data
			_projectFileString = _projectFileString.Replace("<!--outputfile-->", _exportData.ExportFileName);
			// Language tools
			DALogic.Language.LanguageTools languageTools = new DALogic.Language.LanguageTools();
			string language = "";
			try
			{
				// Any exception from the lookup, such as an index outside the list, is swallowed,
				// and the language placeholder is replaced by an empty string.
				language = languageTools.GetLanguageIDItemList()[_exportData.Language].ToString();
			}
			catch { }
			_projectFileString = _projectFileString.Replace("<!--lang-->", language);
			_projectFileString = _projectFileString.Replace("<!--title-->", _exportData.Title);
			_projectFileString = _projectFileString.Replace("<!--startpage-->", string.IsNullOrEmpty(_exportData.StartPage) ? "index.html" : _exportData.StartPage);
			// The width and height placeholders receive the right and bottom edges, not the sizes:
			// left 100 and width 800 give 900.
			int outputWidth = _exportData.WindowLeft + _exportData.WindowWidth;
			int outputHeight = _exportData.WindowTop + _exportData.WindowHeight;
			_projectFileString = _projectFileString.Replace("<!--top-->", _exportData.WindowTop.ToString());
			_projectFileString = _projectFileString.Replace("<!--left-->", _exportData.WindowLeft.ToString());
			_projectFileString = _projectFileString.Replace("<!--width-->", outputWidth.ToString());
			_projectFileString = _projectFileString.Replace("<!--height-->", outputHeight.ToString());
			string fullTextSearch = _exportData.AddFullTextSearch ? "Yes" : "No";
			_projectFileString = _projectFileString.Replace("<!--fulltextsearch-->", fullTextSearch);
			int windowsOptions = CHMConstants.HHWIN_PROP_TRI_PANE | CHMConstants.HHWIN_PROP_AUTO_SYNC | CHMConstants.HHWIN_PROP_CHANGE_TITLE;
			windowsOptions = _exportData.AddFullTextSearch ? windowsOptions | CHMConstants.HHWIN_PROP_TAB_SEARCH : windowsOptions;
			_projectFileString = _projectFileString.Replace("<!--options-->", string.Format("0x{0:X}", windowsOptions));
			// Starts with no buttons, so with every option off the placeholder becomes 0x0.
			int buttonsOptions = 0;
			buttonsOptions = _exportData.ButtonHideShow ? buttonsOptions | CHMConstants.HHWIN_BUTTON_EXPAND : buttonsOptions;
			buttonsOptions = _exportData.ButtonBack ? buttonsOptions | CHMConstants.HHWIN_BUTTON_BACK : buttonsOptions;
			buttonsOptions = _exportData.ButtonForward ? buttonsOptions | CHMConstants.HHWIN_BUTTON_FORWARD : buttonsOptions;
			buttonsOptions = _exportData.ButtonHome ? buttonsOptions | CHMConstants.HHWIN_BUTTON_HOME : buttonsOptions;
			buttonsOptions = _exportData.ButtonRefresh ? buttonsOptions | CHMConstants.HHWIN_BUTTON_REFRESH : buttonsOptions;
			buttonsOptions = _exportData.ButtonOptions ? buttonsOptions | CHMConstants.HHWIN_BUTTON_OPTIONS : buttonsOptions;
			buttonsOptions = _exportData.ButtonStop ? buttonsOptions | CHMConstants.HHWIN_BUTTON_STOP : buttonsOptions;
			buttonsOptions = _exportData.ButtonPrint ? buttonsOptions | CHMConstants.HHWIN_BUTTON_PRINT : buttonsOptions;
			_projectFileString = _projectFileString.Replace("<!--buttons-->", String.Format("0x{0:X}", buttonsOptions));
		}

		/// <summary>
		/// Run the HTML Help compiler.
		/// </summary>
		private void RunCompiler()
		{
			// Without a compiler at the configured path nothing is compiled, and the export fails.
			if (File.Exists(AppSettings.HelpCompilerPath))
			{
				string filename = Path.Combine(_exportPath, PROJECT_FILE);

				// The compiler's standard output is passed on as the progress message text.
				string result = ProcessHelper.RunProcessStdOut(AppSettings.HelpCompilerPath, filename);
				ReportProgress(70, result);

				_tempCHMFileName = Path.Combine(_exportPath, "help.chm");
			}
			else
			{
				// The message is the resource text with the configured path appended.
				throw new FileNotFoundException(LogicRes.CHMExporter_HelpCompilerNotFound + AppSettings.HelpCompilerPath, AppSettings.HelpCompilerPath);
			}
		}

		/// <summary>
		/// Write files to disk
		/// </summary>
		private void WriteFiles()
		{
			// Write project file
			TextFiles.SaveTextFile(Path.Combine(_exportPath, PROJECT_FILE), _projectFileString, Encoding.Default);
			// Write index file
			TextFiles.SaveTextFile(Path.Combine(_exportPath, INDEX_FILE), _index, Encoding.Default);
			// Write TOC file
			TextFiles.SaveTextFile(Path.Combine(_exportPath, TOC_FILE), _toc, Encoding.Default);
		}

		/// <summary>
		/// Create temp folder for exporting chm
		/// </summary>
		private void CreateTempFolder()
		{
			//delete directory first
			string exportPath =  Path.Combine(FileOperations.FileSystem.GetTempFolder(), "im_chm_export");
			// Assigned before the delete so later steps use this folder even when deletion fails.
			_exportPath = exportPath;
			if (Directory.Exists(exportPath))
			{
				try
				{
					// A failed delete is ignored; files from an earlier export may then remain,
					// and CreateDirectory on an existing folder does nothing.
					FileOperations.FileSystem.DeleteDirectory(exportPath);
				}
				catch { }
			
			}
			Directory.CreateDirectory(exportPath);
		}

		/// <summary>
		/// Load the template files ie the html files, use to create the main templates and the index and toc files
		/// </summary>
		private void LoadTemplates()
		{
			// Paths are relative to the application's folder.
			_projectFileString = TextFiles.OpenAppTextFile(@"res\chm\chm_project.hhp");
			_toc = TextFiles.OpenAppTextFile(@"res\chm\toc.hhc");
			_index = TextFiles.OpenAppTextFile(@"res\chm\index.hhk");

			ChmTemplateController templateController = new ChmTemplateController();
			_template = templateController.GetTemplate();
		}

		/// <summary>
		/// The whole export runs inside the background task's work handler, so exceptions such as a
		/// missing compiler leave through it.
		/// </summary>
		protected override void BaseBackgroundTask_DoWork(object sender, DoWorkEventArgs e)
		{
			DoExport();
		}

		/// <summary>
		/// Each non-draft node yields one entry per keyword plus one for its label, all linking to
		/// the same page, followed by the entries of its descendants.
		/// </summary>
		private string CreateIndexFile(DirectoryNode node)
		{
			string indexFile = "";

			// A draft page is not exported, so it and its children get no index entries.
			if (node.NodeSettings.IsDraft())
			{
				return indexFile;
			}

			if (node.NodeSettings.MetaSettings.Keywords != null
				&& node.NodeSettings.MetaSettings.Keywords != "")
			{
				// Splits on commas and semicolons and drops empty pieces but keeps spaces: "alpha;
				// beta,,gamma" gives "alpha", " beta" and "gamma".
				string[] keys = node.NodeSettings.MetaSettings.Keywords.Split(new string[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string key in keys)
				{
					indexFile += CreateNodeHtml(node, key);
				}
			}

			// The root has no label, and an entry without a name breaks the compiled index.
			if (node.Label != "")
			{
				indexFile += CreateNodeHtml(node, node.Label);
			}

			foreach (DirectoryNode nodeChild in node.Children)
			{
				indexFile += CreateIndexFile(nodeChild);
			}
			return indexFile;
		}

		/// <summary>
		/// The node passed in gets no entry of its own; drafts are skipped together with their
		/// whole subtree.
		/// </summary>
		private string CreateTOC(DirectoryNode node)
		{
			string toc = "";
			foreach (DirectoryNode child in node.Children)
			{
				if (!child.NodeSettings.IsDraft())
				{
					toc += CreateNodeHtml(child, child.Label);
					// A child whose children are all drafts still receives an empty UL pair.
					if (child.Children.Count > 0)
					{
						toc = toc + "<UL>" + Environment.NewLine;
						toc += CreateTOC(child);
						toc = toc + "</UL>" + Environment.NewLine;
					}
				}
			}

			return toc;
		}

		private static string CreateNodeHtml(DirectoryNode n, string label)
		{
			// Backslashes become forward slashes, so "docs\intro.html" is linked as
			// "docs/intro.html".
			string link = Export.ExportHelper.GetLinkFromRoot(n);
			link = link.Replace(@"\", "/");
			string str = "";
			// Each entry is a list item holding a sitemap object whose Name parameter is the shown
			// text and whose Local parameter is the page link.
			str = str + "<LI><OBJECT type=\"text/sitemap\">" + Environment.NewLine;
			// The label is escaped, so a quote or angle bracket in it stays inside the value.
			label = label.Replace("&", "&amp;").Replace("\"", "&quot;").Replace("<", "&lt;").Replace(">", "&gt;");
			str = str + "<param name=\"Name\" value=\"" + label + "\">" + Environment.NewLine;
			str = str + "<param name=\"Local\" value=\"" + link + "\">" + Environment.NewLine;
			str = str + "</OBJECT>" + Environment.NewLine;
			return str;
		}
	}
}
