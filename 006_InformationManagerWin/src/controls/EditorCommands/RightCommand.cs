/*
 * Assembly-internal command whose Execute calls MarkdownControl.buttonRight_Click with a null
 * sender and null arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  class RightCommand : AEditorCommand {
    public RightCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) => _control.buttonRight_Click(null, null);
  }
}
