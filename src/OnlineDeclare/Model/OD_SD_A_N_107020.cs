using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_107020:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_107020
	{
		public OD_SD_A_N_107020()
		{}
		#region Model
		private int _bxh;
		private decimal _jmsde;
		private decimal _nstze;
		private decimal _xgsf;
		private decimal _xmcb;
		private decimal _xmsde;
		private decimal _xmsr;
		private decimal _yftqjfy;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// JMSDE
		/// </summary>
		public decimal JMSDE
		{
			set{ _jmsde=value;}
			get{return _jmsde;}
		}
		/// <summary>
		/// NSTZE
		/// </summary>
		public decimal NSTZE
		{
			set{ _nstze=value;}
			get{return _nstze;}
		}
		/// <summary>
		/// XGSF
		/// </summary>
		public decimal XGSF
		{
			set{ _xgsf=value;}
			get{return _xgsf;}
		}
		/// <summary>
		/// XMCB
		/// </summary>
		public decimal XMCB
		{
			set{ _xmcb=value;}
			get{return _xmcb;}
		}
		/// <summary>
		/// XMSDE
		/// </summary>
		public decimal XMSDE
		{
			set{ _xmsde=value;}
			get{return _xmsde;}
		}
		/// <summary>
		/// XMSR
		/// </summary>
		public decimal XMSR
		{
			set{ _xmsr=value;}
			get{return _xmsr;}
		}
		/// <summary>
		/// YFTQJFY
		/// </summary>
		public decimal YFTQJFY
		{
			set{ _yftqjfy=value;}
			get{return _yftqjfy;}
		}
		#endregion Model

	}
}
