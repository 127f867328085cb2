using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_CPY_KCBGB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_CPY_KCBGB
	{
		public OD_XF_CPY_KCBGB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _gjcpqckc;
		private decimal _gjcpqmkc;
		private decimal _gjcpyly;
		private decimal _jkxj;
		private decimal _jkypzwrk;
		private decimal _jkypzyrk;
		private decimal _jkyrkwpz;
		private decimal _shxj;
		private decimal _shypzwrk;
		private decimal _shypzyrk;
		private decimal _shyrkwpz;
		private decimal _wgxj;
		private decimal _wgypzwrk;
		private decimal _wgypzyrk;
		private decimal _wgyrkwpz;
		private decimal _zccpqmkc;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// LC
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// GJCPQCKC
		/// </summary>
		public decimal GJCPQCKC
		{
			set{ _gjcpqckc=value;}
			get{return _gjcpqckc;}
		}
		/// <summary>
		/// GJCPQMKC
		/// </summary>
		public decimal GJCPQMKC
		{
			set{ _gjcpqmkc=value;}
			get{return _gjcpqmkc;}
		}
		/// <summary>
		/// GJCPYLY
		/// </summary>
		public decimal GJCPYLY
		{
			set{ _gjcpyly=value;}
			get{return _gjcpyly;}
		}
		/// <summary>
		/// JKXJ
		/// </summary>
		public decimal JKXJ
		{
			set{ _jkxj=value;}
			get{return _jkxj;}
		}
		/// <summary>
		/// JKYPZWRK
		/// </summary>
		public decimal JKYPZWRK
		{
			set{ _jkypzwrk=value;}
			get{return _jkypzwrk;}
		}
		/// <summary>
		/// JKYPZYRK
		/// </summary>
		public decimal JKYPZYRK
		{
			set{ _jkypzyrk=value;}
			get{return _jkypzyrk;}
		}
		/// <summary>
		/// JKYRKWPZ
		/// </summary>
		public decimal JKYRKWPZ
		{
			set{ _jkyrkwpz=value;}
			get{return _jkyrkwpz;}
		}
		/// <summary>
		/// SHXJ
		/// </summary>
		public decimal SHXJ
		{
			set{ _shxj=value;}
			get{return _shxj;}
		}
		/// <summary>
		/// SHYPZWRK
		/// </summary>
		public decimal SHYPZWRK
		{
			set{ _shypzwrk=value;}
			get{return _shypzwrk;}
		}
		/// <summary>
		/// SHYPZYRK
		/// </summary>
		public decimal SHYPZYRK
		{
			set{ _shypzyrk=value;}
			get{return _shypzyrk;}
		}
		/// <summary>
		/// SHYRKWPZ
		/// </summary>
		public decimal SHYRKWPZ
		{
			set{ _shyrkwpz=value;}
			get{return _shyrkwpz;}
		}
		/// <summary>
		/// WGXJ
		/// </summary>
		public decimal WGXJ
		{
			set{ _wgxj=value;}
			get{return _wgxj;}
		}
		/// <summary>
		/// WGYPZWRK
		/// </summary>
		public decimal WGYPZWRK
		{
			set{ _wgypzwrk=value;}
			get{return _wgypzwrk;}
		}
		/// <summary>
		/// WGYPZYRK
		/// </summary>
		public decimal WGYPZYRK
		{
			set{ _wgypzyrk=value;}
			get{return _wgypzyrk;}
		}
		/// <summary>
		/// WGYRKWPZ
		/// </summary>
		public decimal WGYRKWPZ
		{
			set{ _wgyrkwpz=value;}
			get{return _wgyrkwpz;}
		}
		/// <summary>
		/// ZCCPQMKC
		/// </summary>
		public decimal ZCCPQMKC
		{
			set{ _zccpqmkc=value;}
			get{return _zccpqmkc;}
		}
		#endregion Model

	}
}
