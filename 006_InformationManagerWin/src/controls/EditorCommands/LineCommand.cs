/*
 * Executing this command calls MarkdownControl.buttonInsertLine_Click, passing null for both the
 * sender and the event arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class LineCommand : AEditorCommand {
    public LineCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.buttonInsertLine_Click(null, null);
    }
  }
}
