/*
 * Holds subject and body of a feedback message that the ApoFeedbackForm edits. IsValid is true
 * once both are filled.
 */
namespace MiniWebShop.BusinessObjects
{
    public class FeedbackContainer
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public bool IsValid
        {
            get { return !string.IsNullOrWhiteSpace(Subject) && !string.IsNullOrWhiteSpace(Body); }
        }
    }
}
