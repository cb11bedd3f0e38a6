/*
 * Carries a single error message string and has no JSON attributes.
 */
namespace Flow.Data.Models {
    public class RequestError {
        public string Message { get; set; }
    }
}
