/*
 * Executing this command calls MarkdownControl.buttonQuote_Click, passing null for both the sender
 * and the event arguments.
 */
namespace InformationManagerWin.controls.EditorCommands {
  public class QuoteCommand : AEditorCommand {
    public QuoteCommand(MarkdownControl control) : base(control) {}

    public override void Execute(object parameter) {
      _control.buttonQuote_Click(null, null);
    }
  }
}
