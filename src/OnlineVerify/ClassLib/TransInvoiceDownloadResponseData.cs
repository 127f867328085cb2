/*
 * Holds the strFpDM and strFpHM fields plus the same three result strings as
 * TransInvoiceResponseData. All are plain get/set strings with no parsing, and they stay null
 * until set.
 */
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class TransInvoiceDownloadResponseData
    {
        private string _strFpDM;
        private string _strFpHM;
        private string _strRKJG;
        private string _strRKJGSM;
        private string _strRZSJ;

        public TransInvoiceDownloadResponseData()
        {
        }

        #region structure
        public string strFpDM
        {
            get { return _strFpDM; }
            set { _strFpDM = value; }
        }

        public string strFpHM
        {
            get { return _strFpHM; }
            set { _strFpHM = value; }
        }

        public string strRKJG
        {
            get { return _strRKJG; }
            set { _strRKJG = value; }
        }

        public string strRKJGSM
        {
            get { return _strRKJGSM; }
            set { _strRKJGSM = value; }
        }

        public string strRZSJ
        {
            get { return _strRZSJ; }
            set { _strRZSJ = value; }
        }
        #endregion
    }
}
