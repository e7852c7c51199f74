/*
 * Assembly-internal command whose Execute calls MarkdownControl.buttonCenter_Click with a null
 * sender and null arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  class CenterCommand : AEditorCommand {
    public CenterCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) => _control.buttonCenter_Click(null, null);
  }
}
