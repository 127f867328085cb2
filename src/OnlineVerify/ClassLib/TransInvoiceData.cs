/*
 * Carries one invoice's fields as strings into OV_YS_Tax.SaveData, which converts some of them to
 * numbers and dates. Every property is a plain get/set over its backing field with no checks, and
 * unset fields stay null. SaveData reads Length on several of them, so those need at least an
 * empty string before saving.
 */
namespace Pelbevio.eTax.OnlineVerify.ClassLib
{
    public class TransInvoiceData
    {
        #region private field
        private string _strGF;
        private string _strXF;
        private string _strDM;
        private string _strHM;
        private string _strKR;
        private string _strJE;
        private string _strSE;
        private string _strMW;
        private string _strSY;
        private string _strBB;
        private string _strJG;
        private string _strRQ;
        private string _strTXWJ;
        private string _strGD;
        private string _strLRRQ;
        private string _strCZY;
        private string _strLSH;
        private string _strPZH;
        private string _strSL;
        private string _strPC;
        private string _strCarrierID;
        private string _strTaxDepCode;
        private string _strMachineNo;
        private string _strTicketCollectorNo;
        private string _strAgentCode;
        private string _strCJ;
        private string _strRZCS;
        private string _strNSR;
        private string _carcode;
        //加密序列
        private string _jmh;
        public TransInvoiceData()
        {
        }

        #endregion
        /// <summary>
        /// SaveData takes the batch number from its own PC argument, not from this property.
        /// </summary>
        public string StrPC
        {
            get { return _strPC; }
            set { _strPC = value; }
        }
        /// <summary>
        /// SaveData turns non-empty text into a decimal SL and empty text into 0.
        /// </summary>
        public string StrSL
        {
            get { return _strSL; }
            set { _strSL = value; }
        }
        public string StrPZH
        {
            get { return _strPZH; }
            set { _strPZH = value; }
        }
        /// <summary>
        /// Goes through Convert.ToInt32 in SaveData. Text such as 12.5 fails the whole save, while
        /// empty text stores 0.
        /// </summary>
        public string StrLSH
        {
            get { return _strLSH; }
            set { _strLSH = value; }
        }
        public string StrCZY
        {
            get { return _strCZY; }
            set { _strCZY = value; }
        }
        public string StrNSR
        {
            get { return _strNSR; }
            set { _strNSR = value; }
        }
        #region structure

        /// <summary>
        /// SaveData stores this in SHRNSR and strXF in FHRNSR.
        /// </summary>
        public string strGF
        {
            get { return _strGF; }
            set { _strGF = value; }
        }

        public string strXF
        {
            get { return _strXF; }
            set { _strXF = value; }
        }

        public string strDM
        {
            get { return _strDM; }
            set { _strDM = value; }
        }

        public string strHM
        {
            get { return _strHM; }
            set { _strHM = value; }
        }

        /// <summary>
        /// SaveData parses strJE and strSE as decimals under the current culture when they are
        /// non-empty; empty text stores 0.
        /// </summary>
        public string strJE
        {
            get { return _strJE; }
            set { _strJE = value; }
        }

        public string strSE
        {
            get { return _strSE; }
            set { _strSE = value; }
        }

        public string strKR
        {
            get { return _strKR; }
            set { _strKR = value; }
        }

        public string strMW
        {
            get { return _strMW; }
            set { _strMW = value; }
        }

        public string strSY
        {
            get { return _strSY; }
            set { _strSY = value; }
        }

        public string strBB
        {
            get { return _strBB; }
            set { _strBB = value; }
        }

        public string strJG
        {
            get { return _strJG; }
            set { _strJG = value; }
        }

        /// <summary>
        /// SaveData copies this to RZRQ, but it reads Length first, so null fails the save.
        /// </summary>
        public string strRQ
        {
            get { return _strRQ; }
            set { _strRQ = value; }
        }

        public string strTXWJ
        {
            get { return _strTXWJ; }
            set { _strTXWJ = value; }
        }

        /// <summary>
        /// Parsed with Convert.ToDateTime only when non-empty. Empty text leaves the entry date
        /// unset.
        /// </summary>
        public string strLRRQ
        {
            get { return _strLRRQ; }
            set { _strLRRQ = value; }
        }

        /// <summary>
        /// SaveData stores this in FpKind, while the model's GD column is set to an empty string.
        /// </summary>
        public string strGD
        {
            get { return _strGD; }
            set { _strGD = value; }
        }

        public string strCarrierID
        {
            get { return _strCarrierID; }
            set { _strCarrierID = value; }
        }
        public string strTaxDepCode
        {
            get { return _strTaxDepCode; }
            set { _strTaxDepCode = value; }
        }
        public string strMachineNo
        {
            get { return _strMachineNo; }
            set { _strMachineNo = value; }
        }
        public string strTicketCollectorNo
        {
            get { return _strTicketCollectorNo; }
            set { _strTicketCollectorNo = value; }
        }
        public string strAgentCode
        {
            get { return _strAgentCode; }
            set { _strAgentCode = value; }
        }
        public string strCJ
        {
            get { return _strCJ; }
            set { _strCJ = value; }
        }
        public string strRZCS
        {
            get { return _strRZCS; }
            set { _strRZCS = value; }
        }
        public string CarCode
        {
            get { return _carcode; }
            set { _carcode = value; }
        }
        /// <summary>
        /// Copied unchanged to the model's JMH by SaveData.
        /// </summary>
        public string JMH
        {
            get { return _jmh; }
            set { _jmh = value; }
        }
        #endregion
    }
}
