using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_000000_1:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_000000_1
	{
		public OD_SD_A_N_000000_1()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _chcb207;
		private int _csgj107;
		private int _cyrs104;
		private int _czjw108;
		private string _gdzc206;
		private string _hznsqy101;
		private int _hzss208;
		private int _jwzz106;
		private int _jzbwb204;
		private string _kjda202;
		private string _kjhs203;
		private int _kjzc205;
		private int _sblx;
		private string _sds209;
		private string _ssgs109;
		private string _sshy103;
		private string _sydkj201;
		private decimal _zczb102;
		private decimal _zcze105;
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
		/// CHCB207
		/// </summary>
		public string CHCB207
		{
			set{ _chcb207=value;}
			get{return _chcb207;}
		}
		/// <summary>
		/// CSGJ107
		/// </summary>
		public int CSGJ107
		{
			set{ _csgj107=value;}
			get{return _csgj107;}
		}
		/// <summary>
		/// CYRS104
		/// </summary>
		public int CYRS104
		{
			set{ _cyrs104=value;}
			get{return _cyrs104;}
		}
		/// <summary>
		/// CZJW108
		/// </summary>
		public int CZJW108
		{
			set{ _czjw108=value;}
			get{return _czjw108;}
		}
		/// <summary>
		/// GDZC206
		/// </summary>
		public string GDZC206
		{
			set{ _gdzc206=value;}
			get{return _gdzc206;}
		}
		/// <summary>
		/// HZNSQY101
		/// </summary>
		public string HZNSQY101
		{
			set{ _hznsqy101=value;}
			get{return _hznsqy101;}
		}
		/// <summary>
		/// HZSS208
		/// </summary>
		public int HZSS208
		{
			set{ _hzss208=value;}
			get{return _hzss208;}
		}
		/// <summary>
		/// JWZZ106
		/// </summary>
		public int JWZZ106
		{
			set{ _jwzz106=value;}
			get{return _jwzz106;}
		}
		/// <summary>
		/// JZBWB204
		/// </summary>
		public int JZBWB204
		{
			set{ _jzbwb204=value;}
			get{return _jzbwb204;}
		}
		/// <summary>
		/// KJDA202
		/// </summary>
		public string KJDA202
		{
			set{ _kjda202=value;}
			get{return _kjda202;}
		}
		/// <summary>
		/// KJHS203
		/// </summary>
		public string KJHS203
		{
			set{ _kjhs203=value;}
			get{return _kjhs203;}
		}
		/// <summary>
		/// KJZC205
		/// </summary>
		public int KJZC205
		{
			set{ _kjzc205=value;}
			get{return _kjzc205;}
		}
		/// <summary>
		/// SBLX
		/// </summary>
		public int SBLX
		{
			set{ _sblx=value;}
			get{return _sblx;}
		}
		/// <summary>
		/// SDS209
		/// </summary>
		public string SDS209
		{
			set{ _sds209=value;}
			get{return _sds209;}
		}
		/// <summary>
		/// SSGS109
		/// </summary>
		public string SSGS109
		{
			set{ _ssgs109=value;}
			get{return _ssgs109;}
		}
		/// <summary>
		/// SSHY103
		/// </summary>
		public string SSHY103
		{
			set{ _sshy103=value;}
			get{return _sshy103;}
		}
		/// <summary>
		/// SYDKJ201
		/// </summary>
		public string SYDKJ201
		{
			set{ _sydkj201=value;}
			get{return _sydkj201;}
		}
		/// <summary>
		/// ZCZB102
		/// </summary>
		public decimal ZCZB102
		{
			set{ _zczb102=value;}
			get{return _zczb102;}
		}
		/// <summary>
		/// ZCZE105
		/// </summary>
		public decimal ZCZE105
		{
			set{ _zcze105=value;}
			get{return _zcze105;}
		}
		#endregion Model

	}
}
