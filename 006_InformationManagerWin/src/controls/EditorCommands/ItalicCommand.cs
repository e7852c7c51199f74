/*
 * Executing this command calls MarkdownControl.buttonItalic_Click, passing null for both the
 * sender and the event arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class ItalicCommand : AEditorCommand {
    public ItalicCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) => _control.buttonItalic_Click(null, null);
  }
}
