/*
 * Holds subject and body of a feedback message that the ApoFeedbackForm edits. IsValid is true
 * once both are filled.
 */
using System.ComponentModel;

namespace MiniWebShop.BusinessObjects
{
    public class FeedbackContainer : INotifyPropertyChanged
    {
        private string _Subject;
        private string _Body;

        public string Subject
        {
            get { return _Subject; }
            set { _Subject = value; RaisePropertyChanged("Subject"); }
        }

        public string Body
        {
            get { return _Body; }
            set { _Body = value; RaisePropertyChanged("Body"); }
        }

        public bool IsValid
        {
            get { return !string.IsNullOrWhiteSpace(Subject) && !string.IsNullOrWhiteSpace(Body); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsValid"));
        }
    }
}
