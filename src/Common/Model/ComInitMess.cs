/*
 * Carries a yes/no result flag next to a message string; both start as false and empty rather than
 * null.
 */
namespace Pelbevio.eTax.Common.Model
{
    public class ComInitMess
    {
        private bool _flag = false;
        public bool Flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        private string _messageinfo = string.Empty;
        public string MessageInfo
        {
            get { return _messageinfo; }
            set { _messageinfo = value; }
        }
    }
}
