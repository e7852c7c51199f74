/*
 * Executing this command calls MarkdownControl.btnH4_Click, passing null for the sender and the
 * arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class H4Command : AEditorCommand {
    public H4Command(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.btnH4_Click(null, null);
    }
  }
}
