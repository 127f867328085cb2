using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_SD_A_N_107042:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_SD_A_N_107042
	{
		public OD_SD_A_N_107042()
		{}
		#region Model
		private int _bxh;
		private decimal _csrj21;
		private decimal _csrj22;
		private decimal _jcdl10;
		private decimal _jcdl6;
		private decimal _jcdl7;
		private decimal _jcdl8;
		private decimal _jcdl81;
		private decimal _jcdl9;
		private string _jcdlsc;
		private string _jcdlsj;
		private decimal _jmsze;
		private string _jsjxx;
		private decimal _qd3;
		private decimal _qdldht11;
		private decimal _qrs111;
		private decimal _qrs121;
		private decimal _qrs14;
		private decimal _qrs16;
		private decimal _qy1;
		private DateTime _qyclrq;
		private decimal _qynsr23;
		private decimal _qynsr231;
		private decimal _qysrze5;
		private decimal _qyzgzs20;
		private decimal _qyzzg19;
		private decimal _qyzzgjn171;
		private decimal _rjcp11;
		private decimal _rjcp12;
		private decimal _rjcp15;
		private string _rjcpbh;
		private decimal _rjjs26;
		private decimal _rjjs27;
		private decimal _rjqy13;
		private string _rjqybh;
		private DateTime _rjqyzsrq;
		private decimal _rjxs24;
		private decimal _yj2;
		private decimal _yjkf17;
		private decimal _yjkf4;
		private decimal _yjkffy18;
		private decimal _zcrj232;
		private decimal _zurj25;
		/// <summary>
		/// BXH
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// CSRJ21
		/// </summary>
		public decimal CSRJ21
		{
			set{ _csrj21=value;}
			get{return _csrj21;}
		}
		/// <summary>
		/// CSRJ22
		/// </summary>
		public decimal CSRJ22
		{
			set{ _csrj22=value;}
			get{return _csrj22;}
		}
		/// <summary>
		/// JCDL10
		/// </summary>
		public decimal JCDL10
		{
			set{ _jcdl10=value;}
			get{return _jcdl10;}
		}
		/// <summary>
		/// JCDL6
		/// </summary>
		public decimal JCDL6
		{
			set{ _jcdl6=value;}
			get{return _jcdl6;}
		}
		/// <summary>
		/// JCDL7
		/// </summary>
		public decimal JCDL7
		{
			set{ _jcdl7=value;}
			get{return _jcdl7;}
		}
		/// <summary>
		/// JCDL8
		/// </summary>
		public decimal JCDL8
		{
			set{ _jcdl8=value;}
			get{return _jcdl8;}
		}
		/// <summary>
		/// JCDL81
		/// </summary>
		public decimal JCDL81
		{
			set{ _jcdl81=value;}
			get{return _jcdl81;}
		}
		/// <summary>
		/// JCDL9
		/// </summary>
		public decimal JCDL9
		{
			set{ _jcdl9=value;}
			get{return _jcdl9;}
		}
		/// <summary>
		/// JCDLSC
		/// </summary>
		public string JCDLSC
		{
			set{ _jcdlsc=value;}
			get{return _jcdlsc;}
		}
		/// <summary>
		/// JCDLSJ
		/// </summary>
		public string JCDLSJ
		{
			set{ _jcdlsj=value;}
			get{return _jcdlsj;}
		}
		/// <summary>
		/// JMSZE
		/// </summary>
		public decimal JMSZE
		{
			set{ _jmsze=value;}
			get{return _jmsze;}
		}
		/// <summary>
		/// JSJXX
		/// </summary>
		public string JSJXX
		{
			set{ _jsjxx=value;}
			get{return _jsjxx;}
		}
		/// <summary>
		/// QD3
		/// </summary>
		public decimal QD3
		{
			set{ _qd3=value;}
			get{return _qd3;}
		}
		/// <summary>
		/// QDLDHT11
		/// </summary>
		public decimal QDLDHT11
		{
			set{ _qdldht11=value;}
			get{return _qdldht11;}
		}
		/// <summary>
		/// QRS111
		/// </summary>
		public decimal QRS111
		{
			set{ _qrs111=value;}
			get{return _qrs111;}
		}
		/// <summary>
		/// QRS121
		/// </summary>
		public decimal QRS121
		{
			set{ _qrs121=value;}
			get{return _qrs121;}
		}
		/// <summary>
		/// QRS14
		/// </summary>
		public decimal QRS14
		{
			set{ _qrs14=value;}
			get{return _qrs14;}
		}
		/// <summary>
		/// QRS16
		/// </summary>
		public decimal QRS16
		{
			set{ _qrs16=value;}
			get{return _qrs16;}
		}
		/// <summary>
		/// QY1
		/// </summary>
		public decimal QY1
		{
			set{ _qy1=value;}
			get{return _qy1;}
		}
		/// <summary>
		/// QYCLRQ
		/// </summary>
		public DateTime QYCLRQ
		{
			set{ _qyclrq=value;}
			get{return _qyclrq;}
		}
		/// <summary>
		/// QYNSR23
		/// </summary>
		public decimal QYNSR23
		{
			set{ _qynsr23=value;}
			get{return _qynsr23;}
		}
		/// <summary>
		/// QYNSR231
		/// </summary>
		public decimal QYNSR231
		{
			set{ _qynsr231=value;}
			get{return _qynsr231;}
		}
		/// <summary>
		/// QYSRZE5
		/// </summary>
		public decimal QYSRZE5
		{
			set{ _qysrze5=value;}
			get{return _qysrze5;}
		}
		/// <summary>
		/// QYZGZS20
		/// </summary>
		public decimal QYZGZS20
		{
			set{ _qyzgzs20=value;}
			get{return _qyzgzs20;}
		}
		/// <summary>
		/// QYZZG19
		/// </summary>
		public decimal QYZZG19
		{
			set{ _qyzzg19=value;}
			get{return _qyzzg19;}
		}
		/// <summary>
		/// QYZZGJN171
		/// </summary>
		public decimal QYZZGJN171
		{
			set{ _qyzzgjn171=value;}
			get{return _qyzzgjn171;}
		}
		/// <summary>
		/// RJCP11
		/// </summary>
		public decimal RJCP11
		{
			set{ _rjcp11=value;}
			get{return _rjcp11;}
		}
		/// <summary>
		/// RJCP12
		/// </summary>
		public decimal RJCP12
		{
			set{ _rjcp12=value;}
			get{return _rjcp12;}
		}
		/// <summary>
		/// RJCP15
		/// </summary>
		public decimal RJCP15
		{
			set{ _rjcp15=value;}
			get{return _rjcp15;}
		}
		/// <summary>
		/// RJCPBH
		/// </summary>
		public string RJCPBH
		{
			set{ _rjcpbh=value;}
			get{return _rjcpbh;}
		}
		/// <summary>
		/// RJJS26
		/// </summary>
		public decimal RJJS26
		{
			set{ _rjjs26=value;}
			get{return _rjjs26;}
		}
		/// <summary>
		/// RJJS27
		/// </summary>
		public decimal RJJS27
		{
			set{ _rjjs27=value;}
			get{return _rjjs27;}
		}
		/// <summary>
		/// RJQY13
		/// </summary>
		public decimal RJQY13
		{
			set{ _rjqy13=value;}
			get{return _rjqy13;}
		}
		/// <summary>
		/// RJQYBH
		/// </summary>
		public string RJQYBH
		{
			set{ _rjqybh=value;}
			get{return _rjqybh;}
		}
		/// <summary>
		/// RJQYZSRQ
		/// </summary>
		public DateTime RJQYZSRQ
		{
			set{ _rjqyzsrq=value;}
			get{return _rjqyzsrq;}
		}
		/// <summary>
		/// RJXS24
		/// </summary>
		public decimal RJXS24
		{
			set{ _rjxs24=value;}
			get{return _rjxs24;}
		}
		/// <summary>
		/// YJ2
		/// </summary>
		public decimal YJ2
		{
			set{ _yj2=value;}
			get{return _yj2;}
		}
		/// <summary>
		/// YJKF17
		/// </summary>
		public decimal YJKF17
		{
			set{ _yjkf17=value;}
			get{return _yjkf17;}
		}
		/// <summary>
		/// YJKF4
		/// </summary>
		public decimal YJKF4
		{
			set{ _yjkf4=value;}
			get{return _yjkf4;}
		}
		/// <summary>
		/// YJKFFY18
		/// </summary>
		public decimal YJKFFY18
		{
			set{ _yjkffy18=value;}
			get{return _yjkffy18;}
		}
		/// <summary>
		/// ZCRJ232
		/// </summary>
		public decimal ZCRJ232
		{
			set{ _zcrj232=value;}
			get{return _zcrj232;}
		}
		/// <summary>
		/// ZURJ25
		/// </summary>
		public decimal ZURJ25
		{
			set{ _zurj25=value;}
			get{return _zurj25;}
		}
		#endregion Model

	}
}
