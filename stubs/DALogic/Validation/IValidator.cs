// Stand-in for DALogic.Validation.IValidator of the maker's DALogic library (not available):
// something that checks a value, used by LanleBex.Dialogs.InputDialog.
namespace DALogic.Validation
{
    public interface IValidator
    {
        ValidationResult Validate(object obj);
    }
}
