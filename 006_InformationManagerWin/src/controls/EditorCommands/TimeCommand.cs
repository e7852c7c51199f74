/*
 * Executing this command calls MarkdownControl.buttonTime_Click, passing null for both the sender
 * and the event arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class TimeCommand : AEditorCommand {
    public TimeCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.buttonTime_Click(null, null);
    }
  }
}
