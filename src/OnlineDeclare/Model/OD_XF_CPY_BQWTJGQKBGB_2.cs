/*
 * Holds one serializable row: two int keys, three non-nullable decimal amounts, five strings and
 * one nullable date. The properties only get and set their backing fields. Nothing is validated or
 * derived, so callers must keep any relation between the amounts themselves.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_XF_CPY_BQWTJGQKBGB_2:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_XF_CPY_BQWTJGQKBGB_2
	{
		/// <summary>
		/// Every field starts at its type's default: 0 for ints and decimals, null for strings and
		/// the date.
		/// </summary>
		public OD_XF_CPY_BQWTJGQKBGB_2()
		{}
		#region Model
		/// <summary>
		/// BXH and LC are plain ints, so an unset row or column reads as 0.
		/// </summary>
		private int _bxh;
		private int _lc;
		/// <summary>
		/// Plain decimal, so a blank amount cannot be told apart from an entered 0.
		/// </summary>
		private decimal _dsdjdsk;
		private string _sphfwssflbm;
		private string _ssjkshm;
		/// <summary>
		/// This is the only nullable field, so an unset date stays null rather than becoming
		/// DateTime.MinValue.
		/// </summary>
		private DateTime? _ssjkskjrq;
		private string _stfkjywrmc;
		private string _stfkjywrsbh;
		private decimal _sysl;
		private decimal _wtjgshsl;
		private string _ysxfpmc;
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
		/// DSDJDSK
		/// </summary>
		public decimal DSDJDSK
		{
			set{ _dsdjdsk=value;}
			get{return _dsdjdsk;}
		}
		/// <summary>
		/// SPHFWSSFLBM
		/// </summary>
		public string SPHFWSSFLBM
		{
			set{ _sphfwssflbm=value;}
			get{return _sphfwssflbm;}
		}
		/// <summary>
		/// SSJKSHM
		/// </summary>
		public string SSJKSHM
		{
			set{ _ssjkshm=value;}
			get{return _ssjkshm;}
		}
		/// <summary>
		/// SSJKSKJRQ
		/// </summary>
		public DateTime? SSJKSKJRQ
		{
			set{ _ssjkskjrq=value;}
			get{return _ssjkskjrq;}
		}
		/// <summary>
		/// STFKJYWRMC
		/// </summary>
		public string STFKJYWRMC
		{
			set{ _stfkjywrmc=value;}
			get{return _stfkjywrmc;}
		}
		/// <summary>
		/// STFKJYWRSBH
		/// </summary>
		public string STFKJYWRSBH
		{
			set{ _stfkjywrsbh=value;}
			get{return _stfkjywrsbh;}
		}
		/// <summary>
		/// SYSL
		/// </summary>
		public decimal SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
		}
		/// <summary>
		/// WTJGSHSL
		/// </summary>
		public decimal WTJGSHSL
		{
			set{ _wtjgshsl=value;}
			get{return _wtjgshsl;}
		}
		/// <summary>
		/// YSXFPMC
		/// </summary>
		public string YSXFPMC
		{
			set{ _ysxfpmc=value;}
			get{return _ysxfpmc;}
		}
		#endregion Model

	}
}
