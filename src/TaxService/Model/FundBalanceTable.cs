using System;

namespace Pelbevio.eTax.TaxService.Model
{
	/// <summary>
	/// FundBalanceTable:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TS_CW_SYDWKJZD_CH_Jzcbdb
	{
		/// <summary>
		/// The fund table splits two fund groups into a subtotal plus parts; nothing here checks
		/// that the parts add up to the subtotal or that Total matches, so any such check belongs
		/// to the caller.
		/// </summary>
		public TS_CW_SYDWKJZD_CH_Jzcbdb()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _xm;
		private decimal? _hj;
		private decimal? _gdjj;
		/// <summary>
		/// UndertakingFundSubtotal pairs with the general and investment fund columns that follow
		/// it; SpecialFundSubtotal does the same for the five special-fund columns.
		/// </summary>
		private decimal? _syjj_xj;
		private decimal? _syjj_ybjj;
		private decimal? _syjj_tzjj;
		private decimal? _zyjj_xj;
		private decimal? _zyjj_xgjj;
		private decimal? _zyjj_fljj;
		private decimal? _zyjj_yljj;
		private decimal? _zyjj_zfjj;
		private decimal? _zyjj_qtjj;
		private decimal? _czbtjz;
		private decimal? _zkjc;
		/// <summary>
		/// 报表号
		/// </summary>
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// 行次
		/// </summary>
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		/// <summary>
		/// 项目
		/// </summary>
		public string XM
		{
			set{ _xm=value;}
			get{return _xm;}
		}
		/// <summary>
		/// 合计
		/// </summary>
		public decimal? HJ
		{
			set{ _hj=value;}
			get{return _hj;}
		}
		/// <summary>
		/// 固定基金
		/// </summary>
		public decimal? GDJJ
		{
			set{ _gdjj=value;}
			get{return _gdjj;}
		}
		/// <summary>
		/// 事业基金_小计
		/// </summary>
		public decimal? SYJJ_XJ
		{
			set{ _syjj_xj=value;}
			get{return _syjj_xj;}
		}
		/// <summary>
		/// 事业基金_一般基金
		/// </summary>
		public decimal? SYJJ_YBJJ
		{
			set{ _syjj_ybjj=value;}
			get{return _syjj_ybjj;}
		}
		/// <summary>
		/// 事业基金_投资基金
		/// </summary>
		public decimal? SYJJ_TZJJ
		{
			set{ _syjj_tzjj=value;}
			get{return _syjj_tzjj;}
		}
		/// <summary>
		/// 专用基金_小计
		/// </summary>
		public decimal? ZYJJ_XJ
		{
			set{ _zyjj_xj=value;}
			get{return _zyjj_xj;}
		}
		/// <summary>
		/// 专用基金_新工基金
		/// </summary>
		public decimal? ZYJJ_XGJJ
		{
			// Several special-fund property names differ from their Chinese descriptions; the
			// backing field is what decides which column is read or written.
			set{ _zyjj_xgjj=value;}
			get{return _zyjj_xgjj;}
		}
		/// <summary>
		/// 专用基金_福利基金
		/// </summary>
		public decimal? ZYJJ_FLJJ
		{
			set{ _zyjj_fljj=value;}
			get{return _zyjj_fljj;}
		}
		/// <summary>
		/// 专用基金_医疗基金
		/// </summary>
		public decimal? ZYJJ_YLJJ
		{
			set{ _zyjj_yljj=value;}
			get{return _zyjj_yljj;}
		}
		/// <summary>
		/// 专用基金_住房基金
		/// </summary>
		public decimal? ZYJJ_ZFJJ
		{
			set{ _zyjj_zfjj=value;}
			get{return _zyjj_zfjj;}
		}
		/// <summary>
		/// 专用基金_其它
		/// </summary>
		public decimal? ZYJJ_QTJJ
		{
			set{ _zyjj_qtjj=value;}
			get{return _zyjj_qtjj;}
		}
		/// <summary>
		/// 财政补贴结转
		/// </summary>
		public decimal? CZBTJZ
		{
			set{ _czbtjz=value;}
			get{return _czbtjz;}
		}
		/// <summary>
		/// 专款结存
		/// </summary>
		public decimal? ZKJC
		{
			set{ _zkjc=value;}
			get{return _zkjc;}
		}
		#endregion Model

	}
}
