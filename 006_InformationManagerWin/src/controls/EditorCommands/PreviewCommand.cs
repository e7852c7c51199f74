/*
 * Executing this command calls MarkdownControl.buttonPreview_Click, passing null for both the
 * sender and the event arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class PreviewCommand : AEditorCommand {
    public override void Execute(object parameter) {
      _control.buttonPreview_Click(null, null);
    }

    public PreviewCommand(MarkdownControl control) : base(control) {}
  }
}
