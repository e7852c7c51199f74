// Stand-in for DALogic.IAction of the maker's DALogic library (not available): an action the
// caller hands to a dialog, run when the user asks for it (e.g. "contact support" in ErrorDialog).
namespace DALogic
{
    public interface IAction
    {
        void Execute();
    }
}
