/*
 * Serializable line item holding a sequence number, several strings, five nullable decimals and
 * two ids. Numbers are nullable, so an unset value is null rather than 0, even though the notes
 * call most of them non-empty. The lengths and 18.8 precision in the notes are not enforced, and
 * nothing computes one amount from the others.
 */
using System;

namespace Pelbevio.eTax.Fpyy.Model
{
    [Serializable()]
    public class FP_ZZSDK_GoodsDetail
    {
        public FP_ZZSDK_GoodsDetail()
        { }

        private int? _sequencenumber;   //非负整数，范围15位长
        private string _name;             //字符串55长，非空 
        private string _ggxh;                 //字符串55长，非空  
        private string _unit;                 //字符串55长，非空 
        private decimal? _quantity;    //数值，18.8位长，非空  
        private decimal? _unitprice;    //数值，18.8位长，非空  
        /// <summary>
        /// Amount is stored apart from Quantity and UnitPrice. If a caller sets quantity 3 and unit
        /// price 2.5, Amount still holds whatever was assigned to it, not 7.5.
        /// </summary>
        private decimal? _amount;       //数值，18.8位长，非空  
        private string _percentage;           //字符串6长，非空  
        private decimal? _taxamount;   //数值，18.8位长，非空  
        private decimal? _saleamount;    //数值，18.8位长，非空 
        private string _innerid;    //字符串55长，非空 

        private string _id;                        //字符串32长，非空  
        private string _zspmdmmc;           //字符串1000长  

        /// <summary>
        /// <para>非负整数，范围15位长</para>
        /// </summary>
        public int? SequenceNumber
        {
            set { _sequencenumber = value; }
            get { return _sequencenumber; }
        }

        /// <summary>
        /// <para>字符串55长，非空 </para>
        /// </summary>
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }

        /// <summary>
        /// <para>字符串55长，非空  </para>
        /// </summary>
        public string GGXH
        {
            set { _ggxh = value; }
            get { return _ggxh; }
        }

        /// <summary>
        /// <para>字符串55长，非空 </para>
        /// </summary>
        public string Unit
        {
            set { _unit = value; }
            get { return _unit; }
        }

        /// <summary>
        /// <para>数值，18.8位长，非空  </para>
        /// </summary>
        public decimal? Quantity
        {
            set { _quantity = value; }
            get { return _quantity; }
        }

        /// <summary>
        /// <para>数值，18.8位长，非空  </para>
        /// </summary>
        public decimal? UnitPrice
        {
            set { _unitprice = value; }
            get { return _unitprice; }
        }

        /// <summary>
        /// <para>数值，18.8位长，非空  </para>
        /// </summary>
        public decimal? Amount
        {
            set { _amount = value; }
            get { return _amount; }
        }


        /// <summary>
        /// <para>字符串6长，非空  </para>
        /// </summary>
        public string Percentage
        {
            // Stored as text, not a number, and its format is not checked. Converting it for tax
            // arithmetic is left to the caller.
            set { _percentage = value; }
            get { return _percentage; }
        }

        /// <summary>
        /// <para>数值，18.8位长，非空  </para>
        /// </summary>
        public decimal? TaxAmount
        {
            set { _taxamount = value; }
            // TaxAmount and SaleAmount are also independent of Amount and Percentage. No sum or
            // rate is applied when any of them is set.
            get { return _taxamount; }
        }

        /// <summary>
        /// <para>数值，18.8位长，非空  </para>
        /// </summary>
        public decimal? SaleAmount
        {
            set { _saleamount = value; }
            get { return _saleamount; }
        }


        /// <summary>
        /// <para>字符串55长，非空 </para>
        /// </summary>
        public string InnerID
        {
            set { _innerid = value; }
            // InnerID and ID are two separate strings, and setting one does not fill the other.
            get { return _innerid; }
        }

        /// <summary>
        /// <para>字符串32长，非空 主键</para>
        /// </summary>
        public string ID
        {
            set { _id = value; }
            // Its note marks this as the primary key, but this class does not check uniqueness.
            get { return _id; }
        }


        /// <summary>
        /// <para>字符串1000长</para>
        /// </summary>
        public string ZSPMDMMC
        {
            set { _zspmdmmc = value; }
            get { return _zspmdmmc; }
        }

    }

}
