using System;
namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// TS_CW_GDXX_KJFZ:实体类
	/// </summary>
	[Serializable]
	public class TS_CW_GDXX_KJFZ
	{
		public TS_CW_GDXX_KJFZ()
		{}
		#region Model
		private string _bsnd;
		private int _bxh;
		private int _lc;
		private string _v1;
		private string _v2;
		private string _v3;
		private string _v4;
		private string _v5;
		private string _v6;
		private string _v7;
		private string _v8;
		private string _v9;
		/// <summary>
		/// BSND
		/// </summary>
		public string BSND
		{
			set{ _bsnd=value;}
			get{return _bsnd;}
		}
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
		/// V1
		/// </summary>
		public string V1
		{
			set{ _v1=value;}
			get{return _v1;}
		}
		/// <summary>
		/// V2
		/// </summary>
		public string V2
		{
			set{ _v2=value;}
			get{return _v2;}
		}
		/// <summary>
		/// V3
		/// </summary>
		public string V3
		{
			set{ _v3=value;}
			get{return _v3;}
		}
		/// <summary>
		/// V4
		/// </summary>
		public string V4
		{
			set{ _v4=value;}
			get{return _v4;}
		}
		/// <summary>
		/// V5
		/// </summary>
		public string V5
		{
			set{ _v5=value;}
			get{return _v5;}
		}
		/// <summary>
		/// V6
		/// </summary>
		public string V6
		{
			set{ _v6=value;}
			get{return _v6;}
		}
		/// <summary>
		/// V7
		/// </summary>
		public string V7
		{
			set{ _v7=value;}
			get{return _v7;}
		}
		/// <summary>
		/// V8
		/// </summary>
		public string V8
		{
			set{ _v8=value;}
			get{return _v8;}
		}
		/// <summary>
		/// V9
		/// </summary>
		public string V9
		{
			set{ _v9=value;}
			get{return _v9;}
		}
		#endregion Model
	}
}
