/*
 * Holds one payment notice detail record as plain properties. Its key is an int SequenceNumber
 * rather than the RowSerial/LineNumber pair used by the other models. Unlike those models it has
 * no [Serializable] attribute, so binary serialization of the runtime refuses it. RefundDate and
 * ConfirmationTime are strings, so no date format is enforced.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// PaymentNoticeDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class PaymentNoticeDetail
	{
		public PaymentNoticeDetail()
		{}
		#region Model
		private int _xh;
		private string _jkshm;
		private string _dkdwsbh;
		/// <summary>
		/// SKJE is a non-nullable decimal, so it reads 0 when never set. An absent amount therefore
		/// cannot be told apart from a real zero.
		/// </summary>
		private decimal _skje;
		private string _tfrq;
		private string _jhjglx;
		private string _bflx;
		private string _dblx;
		private string _qrsj;
		private string _qrtj;
		public int SequenceNumber
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		public string PaymentVoucherNumber
		{
			set{ _jkshm=value;}
			get{return _jkshm;}
		}
		public string PayerIdentifier
		{
			set{ _dkdwsbh=value;}
			get{return _dkdwsbh;}
		}
		public decimal SKJE
		{
			set{ _skje=value;}
			get{return _skje;}
		}
		public string RefundDate
		{
			set{ _tfrq=value;}
			get{return _tfrq;}
		}
		public string PriceAdjustmentType
		{
			set{ _jhjglx=value;}
			get{return _jhjglx;}
		}
		public string AdjustmentCategory
		{
			set{ _bflx=value;}
			get{return _bflx;}
		}
		public string GuaranteeType
		{
			set{ _dblx=value;}
			get{return _dblx;}
		}
		public string ConfirmationTime
		{
			set{ _qrsj=value;}
			get{return _qrsj;}
		}
		public string ConfirmationMethod
		{
			set{ _qrtj=value;}
			get{return _qrtj;}
		}
		#endregion Model

	}
}
