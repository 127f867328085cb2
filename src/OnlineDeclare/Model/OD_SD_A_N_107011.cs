using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_107011:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_107011
	{
		public OD_SD_A_N_107011()
		{}
		#region Model
		private int _bxh;
		private decimal _bqsqy;
		private string _btzqy;
		private DateTime _btzqylrfp;
		private decimal _cbtzqych;
		private decimal _chhjstz;
		private decimal _fddbtzqy;
		private decimal _hj;
		private decimal _jstzbl;
		private decimal _qdzc;
		private decimal _shcqcb;
		private decimal _tzbl;
		private decimal _tzcb;
		private string _tzxz;
		private decimal _yjdgs;
		private decimal _yqddgx;
		private decimal _yqrdgx;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// BQSQY
		/// </summary>
		public decimal BQSQY
		{
			set{ _bqsqy=value;}
			get{return _bqsqy;}
		}
		/// <summary>
		/// BTZQY
		/// </summary>
		public string BTZQY
		{
			set{ _btzqy=value;}
			get{return _btzqy;}
		}
		/// <summary>
		/// BTZQYLRFP
		/// </summary>
		public DateTime BTZQYLRFP
		{
			set{ _btzqylrfp=value;}
			get{return _btzqylrfp;}
		}
		/// <summary>
		/// CBTZQYCH
		/// </summary>
		public decimal CBTZQYCH
		{
			set{ _cbtzqych=value;}
			get{return _cbtzqych;}
		}
		/// <summary>
		/// CHHJSTZ
		/// </summary>
		public decimal CHHJSTZ
		{
			set{ _chhjstz=value;}
			get{return _chhjstz;}
		}
		/// <summary>
		/// FDDBTZQY
		/// </summary>
		public decimal FDDBTZQY
		{
			set{ _fddbtzqy=value;}
			get{return _fddbtzqy;}
		}
		/// <summary>
		/// HJ
		/// </summary>
		public decimal HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// JSTZBL
		/// </summary>
		public decimal JSTZBL
		{
			set{ _jstzbl=value;}
			get{return _jstzbl;}
		}
		/// <summary>
		/// QDZC
		/// </summary>
		public decimal QDZC
		{
			set{ _qdzc=value;}
			get{return _qdzc;}
		}
		/// <summary>
		/// SHCQCB
		/// </summary>
		public decimal SHCQCB
		{
			set{ _shcqcb=value;}
			get{return _shcqcb;}
		}
		/// <summary>
		/// TZBL
		/// </summary>
		public decimal TZBL
		{
			set{ _tzbl=value;}
			get{return _tzbl;}
		}
		/// <summary>
		/// TZCB
		/// </summary>
		public decimal TZCB
		{
			set{ _tzcb=value;}
			get{return _tzcb;}
		}
		/// <summary>
		/// TZXZ
		/// </summary>
		public string TZXZ
		{
			set{ _tzxz=value;}
			get{return _tzxz;}
		}
		/// <summary>
		/// YJDGS
		/// </summary>
		public decimal YJDGS
		{
			set{ _yjdgs=value;}
			get{return _yjdgs;}
		}
		/// <summary>
		/// YQDDGX
		/// </summary>
		public decimal YQDDGX
		{
			set{ _yqddgx=value;}
			get{return _yqddgx;}
		}
		/// <summary>
		/// YQRDGX
		/// </summary>
		public decimal YQRDGX
		{
			set{ _yqrdgx=value;}
			get{return _yqrdgx;}
		}
		#endregion Model

	}
}
