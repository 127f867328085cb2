using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_XQC_SCJYQKB:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_XQC_SCJYQKB
	{
		public OD_XF_XQC_SCJYQKB()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private decimal _rl1;
		private decimal _rl2;
		private decimal _rl3;
		private decimal _rl4;
		private decimal _rl5;
		private decimal _rl6;
		private decimal _rl7;
		private decimal _zx;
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
		/// RL1
		/// </summary>
		public decimal RL1
		{
			set{ _rl1=value;}
			get{return _rl1;}
		}
		/// <summary>
		/// RL2
		/// </summary>
		public decimal RL2
		{
			set{ _rl2=value;}
			get{return _rl2;}
		}
		/// <summary>
		/// RL3
		/// </summary>
		public decimal RL3
		{
			set{ _rl3=value;}
			get{return _rl3;}
		}
		/// <summary>
		/// RL4
		/// </summary>
		public decimal RL4
		{
			set{ _rl4=value;}
			get{return _rl4;}
		}
		/// <summary>
		/// RL5
		/// </summary>
		public decimal RL5
		{
			set{ _rl5=value;}
			get{return _rl5;}
		}
		/// <summary>
		/// RL6
		/// </summary>
		public decimal RL6
		{
			set{ _rl6=value;}
			get{return _rl6;}
		}
		/// <summary>
		/// RL7
		/// </summary>
		public decimal RL7
		{
			set{ _rl7=value;}
			get{return _rl7;}
		}
		/// <summary>
		/// ZX
		/// </summary>
		public decimal ZX
		{
			set{ _zx=value;}
			get{return _zx;}
		}
		#endregion Model

	}
}
