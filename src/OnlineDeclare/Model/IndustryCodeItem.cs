/*
 * Pairs a string Code with a string Name and an integer SequenceNo, forming one entry of an
 * industry code list.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Model
{
    [Serializable]
    public class IndustryCodeItem
    {
        private string _dm;
        private string _mc;
        /// <summary>
        /// SequenceNo starts at 0, while Code and Name stay null until assigned; nothing enforces
        /// uniqueness of codes or sequence numbers.
        /// </summary>
        private int _xh = 0;
        public IndustryCodeItem()
        { }
        #region Model
        public int SequenceNo
        {
            set { _xh = value; }
            get { return _xh; }
        }
        public string Code
        {
            set { _dm = value; }
            get { return _dm; }
        }
        public string Name
        {
            set { _mc = value; }
            get { return _mc; }
        }
        #endregion Model

    }
}
