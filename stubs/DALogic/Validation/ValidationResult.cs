// Stand-in for DALogic.Validation.ValidationResult of the maker's DALogic library (not available):
// the outcome of an IValidator, OK or not, with the message to show when not.
namespace DALogic.Validation
{
    public class ValidationResult
    {
        public bool OK { get; set; }
        public string Msg { get; set; }

        public ValidationResult()
        {
            OK = true;
            Msg = "";
        }

        public ValidationResult(bool ok, string msg)
        {
            OK = ok;
            Msg = msg;
        }
    }
}
