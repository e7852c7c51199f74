/*
 * Base for ICommand objects that keep the MarkdownControl given to their constructor, so that each
 * subclass's Execute can call into it; CanExecute always reports true.
 */
using System;
using System.Windows.Input;

namespace InformationManagerWin.controls.EditorCommands {
  public abstract class AEditorCommand : ICommand {
    protected MarkdownControl _control;
    public abstract void Execute(object parameter);
    public event EventHandler CanExecuteChanged;
    public AEditorCommand(MarkdownControl control) {
      this._control = control;
    }

    public bool CanExecute(object parameter) => true;
  }
}
