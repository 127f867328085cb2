using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_108000:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_108000
	{
		public OD_SD_A_N_108000()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _aja1;
		private decimal _aja2;
		private decimal _ajad;
		private decimal _ajx;
		private decimal _bngjw;
		private decimal _bnkdmjw;
		private decimal _djjnks;
		private decimal _djjnkshd;
		private string _gjdq;
		private decimal _jwsddmhj;
		private decimal _jwsddmxe;
		private decimal _jwsdkd;
		private decimal _jwsdns;
		private decimal _jwsdynse;
		private decimal _jwsqsd;
		private decimal _jwynssd;
		private decimal _mbjwyq;
		private decimal _sl;
		private decimal _wcgjwsd;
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
		/// AJA1
		/// </summary>
		public decimal AJA1
		{
			set{ _aja1=value;}
			get{return _aja1;}
		}
		/// <summary>
		/// AJA2
		/// </summary>
		public decimal AJA2
		{
			set{ _aja2=value;}
			get{return _aja2;}
		}
		/// <summary>
		/// AJAD
		/// </summary>
		public decimal AJAD
		{
			set{ _ajad=value;}
			get{return _ajad;}
		}
		/// <summary>
		/// AJX
		/// </summary>
		public decimal AJX
		{
			set{ _ajx=value;}
			get{return _ajx;}
		}
		/// <summary>
		/// BNGJW
		/// </summary>
		public decimal BNGJW
		{
			set{ _bngjw=value;}
			get{return _bngjw;}
		}
		/// <summary>
		/// BNKDMJW
		/// </summary>
		public decimal BNKDMJW
		{
			set{ _bnkdmjw=value;}
			get{return _bnkdmjw;}
		}
		/// <summary>
		/// DJJNKS
		/// </summary>
		public decimal DJJNKS
		{
			set{ _djjnks=value;}
			get{return _djjnks;}
		}
		/// <summary>
		/// DJJNKSHD
		/// </summary>
		public decimal DJJNKSHD
		{
			set{ _djjnkshd=value;}
			get{return _djjnkshd;}
		}
		/// <summary>
		/// GJDQ
		/// </summary>
		public string GJDQ
		{
			set{ _gjdq=value;}
			get{return _gjdq;}
		}
		/// <summary>
		/// JWSDDMHJ
		/// </summary>
		public decimal JWSDDMHJ
		{
			set{ _jwsddmhj=value;}
			get{return _jwsddmhj;}
		}
		/// <summary>
		/// JWSDDMXE
		/// </summary>
		public decimal JWSDDMXE
		{
			set{ _jwsddmxe=value;}
			get{return _jwsddmxe;}
		}
		/// <summary>
		/// JWSDKD
		/// </summary>
		public decimal JWSDKD
		{
			set{ _jwsdkd=value;}
			get{return _jwsdkd;}
		}
		/// <summary>
		/// JWSDNS
		/// </summary>
		public decimal JWSDNS
		{
			set{ _jwsdns=value;}
			get{return _jwsdns;}
		}
		/// <summary>
		/// JWSDYNSE
		/// </summary>
		public decimal JWSDYNSE
		{
			set{ _jwsdynse=value;}
			get{return _jwsdynse;}
		}
		/// <summary>
		/// JWSQSD
		/// </summary>
		public decimal JWSQSD
		{
			set{ _jwsqsd=value;}
			get{return _jwsqsd;}
		}
		/// <summary>
		/// JWYNSSD
		/// </summary>
		public decimal JWYNSSD
		{
			set{ _jwynssd=value;}
			get{return _jwynssd;}
		}
		/// <summary>
		/// MBJWYQ
		/// </summary>
		public decimal MBJWYQ
		{
			set{ _mbjwyq=value;}
			get{return _mbjwyq;}
		}
		/// <summary>
		/// SL
		/// </summary>
		public decimal SL
		{
			set{ _sl=value;}
			get{return _sl;}
		}
		/// <summary>
		/// WCGJWSD
		/// </summary>
		public decimal WCGJWSD
		{
			set{ _wcgjwsd=value;}
			get{return _wcgjwsd;}
		}
		#endregion Model

	}
}
