/*
 * Executing this command calls MarkdownControl.buttonOrderedList_Click, passing null for both the
 * sender and the event arguments, and ignores its parameter.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class OrderedListCommand : AEditorCommand {
    public OrderedListCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.buttonOrderedList_Click(null, null);
    }
  }
}
