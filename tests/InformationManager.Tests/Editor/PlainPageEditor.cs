using System.Collections.Generic;
using InformationManagerLogic.Model;
using InformationManagerWin.controls;

namespace InformationManager.Tests.Editor
{
    /// <summary>
    /// The page editor the main window gets in tests: the Markdown editor hosts WPF, which Mono
    /// lacks, so this one keeps the page text and records what the window asks of it.
    /// </summary>
    internal class PlainPageEditor : AEditorControl
    {
        public string PageText = "";
        public int Caret;
        public bool EditorEnabled;
        public bool ToolbarEnabled;
        public bool TimerActive;
        public int SelectionUpdates;
        public readonly List<string> InsertedLinks = new List<string>();

        /// <summary>
        /// It stands in for the Markdown editor, which the window keeps for a Markdown project.
        /// </summary>
        public PlainPageEditor()
        {
            EditorType = NodeSettings.EditorType.Markdown;
        }

        public override void SetText(string s) { PageText = s; }

        public override string GetText() { return PageText; }

        public override void SetCaret(int caret) { Caret = caret; }

        public override void EnableEditor(bool enabled) { EditorEnabled = enabled; }

        public override void EnableToolbar(bool enabled) { ToolbarEnabled = enabled; }

        public override void ActivateCountTimer(bool activate) { TimerActive = activate; }

        public override void UpdateNodeSelection() { SelectionUpdates++; }

        public override void InsertLink(FileNode fileNode) { InsertedLinks.Add(fileNode.Label); }
    }
}
