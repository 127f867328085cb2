namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SX_TZTX.cs
	/// 功 能： 涉税文书查询数据实体类
	/// 类 名： SX_TZTX
	/// </summary>
	[System.Serializable]
	public class SX_TZTX
	{
		public SX_TZTX()
		{}

		#region Model
		private string _xh;
		private string _wsmc;
		private string _lrrq;
		private string _ydbz;
		private string _ywlsh;
		private string _swjgmc;
		private string _swjgjg;
		private string _nh;
		private string _wh;
		private string _sqrq;
		private string _swsxdm;
        /// <summary>
        /// Every field starts as null.
        /// </summary>
        private string _slbz;
		/// <summary>
		/// WSDM is declared above its backing field _wsdm; C# allows this and it does not change
		/// behaviour.
		/// </summary>
		public string WSDM
		{
			set{ _wsdm=value;}
			get{return _wsdm;}
		}
		private string _wsdm;
		private string _byslly;
		private string _bznr;
		private string _fyjgmc;
		private string _slrq;

		/// <summary>
		/// 序号
		/// </summary>		
		public string XH
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		
		/// <summary>
		/// 文书名称
		/// </summary>		
		public string WSMC
		{
			set{ _wsmc=value;}
			get{return _wsmc;}
		}
		
		/// <summary>
		/// 下传日期
		/// </summary>		
		public string LRRQ
		{
			set{ _lrrq=value;}
			get{return _lrrq;}
		}
		
		/// <summary>
		/// 阅读标识
		/// </summary>		
		public string YDBZ
		{
			set{ _ydbz=value;}
			get{return _ydbz;}
		}
		
		/// <summary>
		/// 业务流水号
		/// </summary>		
		public string YWLSH
		{
			set{ _ywlsh=value;}
			get{return _ywlsh;}
		}
		
		/// <summary>
		/// 税务机关名称
		/// </summary>		
		public string SWJGMC
		{
			set{ _swjgmc=value;}
			get{return _swjgmc;}
		}
		
		/// <summary>
		/// 机关机关代码
		/// </summary>		
		public string SWJGJG
		{
			// The property name SWJGJG does not match its summary, which describes an agency code;
			// the code stored here is whatever the caller puts in.
			set{ _swjgjg=value;}
			get{return _swjgjg;}
		}
		
		/// <summary>
		/// 年号
		/// </summary>		
		public string NH
		{
			set{ _nh=value;}
			get{return _nh;}
		}
		
		/// <summary>
		/// 文号
		/// </summary>		
		public string WH
		{
			set{ _wh=value;}
			get{return _wh;}
		}
		
		/// <summary>
		/// 送达日期
		/// </summary>		
		public string SQRQ
		{
			// The summary calls this the delivery date even though the name suggests an
			// application date; the value is stored as given.
			set{ _sqrq=value;}
			get{return _sqrq;}
		}
		
		/// <summary>
		/// 文书类型代码
		/// </summary>		
		public string SWSXDM
		{
			set{ _swsxdm=value;}
			get{return _swsxdm;}
		}

        /// <summary>
        /// 受理标志
        /// </summary>		
        public string SLBZ
        {
            // The acceptance flag is free text.
            set { _slbz = value; }
            get { return _slbz; }
        }        
        
        /// <summary>
		/// 不予受理理由
		/// </summary>		
		public string BYSLLY
		{
			// The reason for non-acceptance and its remark are independent and are stored as
			// given.
			set{ _byslly=value;}
			get{return _byslly;}
		}
		
		/// <summary>
		/// 不予受理备注内容
		/// </summary>		
		public string BZNR
		{
			set{ _bznr=value;}
			get{return _bznr;}
		}
		
		/// <summary>
		/// 复议机关名称
		/// </summary>		
		public string FYJGMC
		{
			set{ _fyjgmc=value;}
			get{return _fyjgmc;}
		}
		
		/// <summary>
		/// 受理日期
		/// </summary>		
		public string SLRQ
		{
			set{ _slrq=value;}
			get{return _slrq;}
		}
		#endregion Model
	}
}
