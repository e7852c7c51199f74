/*
 * Executing this command calls MarkdownControl.buttonCode_Click, passing null for both the sender
 * and the event arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class CodeCommand : AEditorCommand {
    public CodeCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.buttonCode_Click(null, null);
    }
  }
}
