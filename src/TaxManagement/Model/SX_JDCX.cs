namespace Pelbevio.eTax.TaxManagement.Model
{
	/// <summary>
	/// SX_JDCX.cs
	/// 类 名： SX_JDCX
	/// </summary>
	[System.Serializable]
	public class SX_JDCX
	{
		/// <summary>
		/// All fields start as null, and none is parsed or range-checked.
		/// </summary>
		public SX_JDCX()
		{}
		#region Model
		private string _xh;
		private string _sxdl;
		private string _sxzl;
		private string _sxxl;
		private string _sqrq;
		private string _blxx;
		private string _zs;
		private string _ywlsh;
		/// <summary>
		/// 序号
		/// </summary>		
		public string XH
		{
			set{ _xh=value;}
			get{return _xh;}
		}
		/// <summary>
		/// 事项大类
		/// </summary>		
		public string SXDL
		{
			set{ _sxdl=value;}
			get{return _sxdl;}
		}
		/// <summary>
		/// 事项子类
		/// </summary>		
		public string SXZL
		{
			set{ _sxzl=value;}
			get{return _sxzl;}
		}
		/// <summary>
		/// 事项小类
		/// </summary>		
		public string SXXL
		{
			set{ _sxxl=value;}
			get{return _sxxl;}
		}
		/// <summary>
		/// 申请日期
		/// </summary>		
		public string SQRQ
		{
			// The date is kept as text, so sorting by this property sorts strings, and that
			// matches date order only when every value uses the same fixed-width format.
			set{ _sqrq=value;}
			get{return _sqrq;}
		}
		/// <summary>
		/// 办理信息
		/// </summary>		
		public string BLXX
		{
			set{ _blxx=value;}
			get{return _blxx;}
		}
		/// <summary>
		/// 状态
		/// </summary>		
		public string ZS
		{
			// The status is free text; no set of allowed values is enforced here.
			set{ _zs=value;}
			get{return _zs;}
		}
		/// <summary>
		/// 业务流水号
		/// </summary>		
		public string YWLSH
		{
			set{ _ywlsh=value;}
			get{return _ywlsh;}
		}
		#endregion Model

	}
}
