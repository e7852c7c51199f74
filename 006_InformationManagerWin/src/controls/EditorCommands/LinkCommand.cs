/*
 * Executing this command calls MarkdownControl.buttonInsertLink_Click, passing null for both the
 * sender and the event arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class LinkCommand : AEditorCommand {
    public LinkCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.buttonInsertLink_Click(null, null);
    }
  }
}
