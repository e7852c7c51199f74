/*
 * Executing this command calls MarkdownControl.buttonH2_Click, passing null for the sender and the
 * arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class H2Command : AEditorCommand {
    public H2Command(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) => _control.buttonH2_Click(null, null);
  }
}
