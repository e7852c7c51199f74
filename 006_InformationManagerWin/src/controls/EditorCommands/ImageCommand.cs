/*
 * Executing this command calls MarkdownControl.buttonInsertPic_Click, passing null for both the
 * sender and the event arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class ImageCommand : AEditorCommand {
    public ImageCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.buttonInsertPic_Click(null, null);
    }
  }
}
