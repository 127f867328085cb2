namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// CX_SBXX.cs
	/// 类 名： CX_SBXX
	/// </summary>
	[System.Serializable]
	public class CX_SBXX
	{
		public CX_SBXX()
		{}
		#region Model
		/// <summary>
		/// Every field is a string that starts as null.
		/// </summary>
		private string _pzxh;
		private string _pzzldm;
		private string _sbrq;
		private string _ybtse;
		private string _sbfs;
		/// <summary>
		/// 凭证序号
		/// </summary>		
		public string PZXH
		{
			set{ _pzxh=value;}
			get{return _pzxh;}
		}
		/// <summary>
		/// 凭证种类代码
		/// </summary>		
		public string PZZLDM
		{
			set{ _pzzldm=value;}
			get{return _pzzldm;}
		}
		/// <summary>
		/// 申报日期
		/// </summary>		
		public string SBRQ
		{
			set{ _sbrq=value;}
			get{return _sbrq;}
		}
		/// <summary>
		/// 应补退税额
		/// </summary>		
		public string YBTSE
		{
			// The amount is text; to do arithmetic on it a caller must parse it, for example with
			// decimal.Parse, and must handle null, empty and malformed values.
			set{ _ybtse=value;}
			get{return _ybtse;}
		}
		/// <summary>
		/// 申报方式
		/// </summary>		
		public string SBFS
		{
			set{ _sbfs=value;}
			get{return _sbfs;}
		}
		#endregion Model

	}
}
