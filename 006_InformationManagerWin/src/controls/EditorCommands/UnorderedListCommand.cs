/*
 * Executing this command calls MarkdownControl.buttonList_Click, passing null for both the sender
 * and the event arguments, and ignores its parameter.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class UnorderedListCommand : AEditorCommand {
    public UnorderedListCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.buttonList_Click(null, null);
    }
  }
}
