/*
 * Holds three result strings, strRKJG, strRKJGSM and strRZSJ, as plain get/set properties with no
 * parsing; unset values stay null.
 */
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class TransInvoiceResponseData
    {
        private string _strRKJG;
        private string _strRKJGSM;
        private string _strRZSJ;

        public TransInvoiceResponseData()
        {
        }

        #region structure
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
