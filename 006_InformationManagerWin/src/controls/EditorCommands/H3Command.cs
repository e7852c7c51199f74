/*
 * Executing this command calls MarkdownControl.buttonH3_Click, passing null for the sender and the
 * arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class H3Command : AEditorCommand {
    public H3Command(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) => _control.buttonH3_Click(null, null);
  }
}
