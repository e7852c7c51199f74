/*
 * Executing this command calls MarkdownControl.buttonBold_Click with a null sender and null event
 * arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class BoldCommand : AEditorCommand {
    public BoldCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.buttonBold_Click(null, null);
    }
  }
}
