/*
 * Executing this command calls MarkdownControl.buttonH1_Click, passing null for the sender and the
 * arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class H1Command : AEditorCommand {
    public H1Command(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) => _control.buttonH1_Click(null, null);
  }
}
