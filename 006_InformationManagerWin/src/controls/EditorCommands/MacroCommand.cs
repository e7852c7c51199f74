/*
 * Executing this command calls MarkdownControl.toolButtonMacro_Click, passing null for both the
 * sender and the event arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class MacroCommand : AEditorCommand {
    public MacroCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.toolButtonMacro_Click(null, null);
    }
  }
}
