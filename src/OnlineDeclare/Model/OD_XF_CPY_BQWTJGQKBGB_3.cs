/*
 * Carries one record keyed by the integers BXH and LC, with four strings, six nullable decimal
 * quantities and six spare strings BY1 to BY6. Every property is a plain get/set over its field,
 * so the class enforces no relation among the quantities.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// 实体类ConsumptionTaxConsignmentStatusReport 。
	/// </summary>
	[Serializable]
	public class OD_XF_CPY_BQWTJGQKBGB_3
	{
		public OD_XF_CPY_BQWTJGQKBGB_3()
		{}
		#region Model
		private int _bxh;
		private int _lc;
		private string _ysxfpmc;
		private string _ysxfpdm;
		private string _sphfwssflbm;
		private string _sphfwssflmc;
		/// <summary>
		/// These six decimals are nullable, so null marks an unset value and is kept apart from an
		/// entered 0. C# arithmetic on them yields null whenever either operand is null.
		/// </summary>
		private decimal? _sysl;
		private decimal? _sqkcsl;
		private decimal? _bqwtjgshsl;
		private decimal? _bqwtjgshzjxssl;
		private decimal? _bqwtjgshyylxscsl;
		private decimal? _bqjcsl;
		/// <summary>
		/// BY1 to BY6 carry no fixed meaning in this class. Their content is whatever callers
		/// store, with no length or format check.
		/// </summary>
		private string _by1;
		private string _by2;
		private string _by3;
		private string _by4;
		private string _by5;
		private string _by6;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		public int LC
		{
			set{ _lc=value;}
			get{return _lc;}
		}
		public string YSXFPMC
		{
			set{ _ysxfpmc=value;}
			get{return _ysxfpmc;}
		}
		public string YSXFPDM
		{
			set{ _ysxfpdm=value;}
			get{return _ysxfpdm;}
		}
		public string SPHFWSSFLBM
		{
			set{ _sphfwssflbm=value;}
			get{return _sphfwssflbm;}
		}
		public string SPHFWSSFLMC
		{
			set{ _sphfwssflmc=value;}
			get{return _sphfwssflmc;}
		}
		public decimal? SYSL
		{
			set{ _sysl=value;}
			get{return _sysl;}
		}
		public decimal? SQKCSL
		{
			set{ _sqkcsl=value;}
			get{return _sqkcsl;}
		}
		public decimal? BQWTJGSHSL
		{
			set{ _bqwtjgshsl=value;}
			get{return _bqwtjgshsl;}
		}
		public decimal? BQWTJGSHZJXSSL
		{
			set{ _bqwtjgshzjxssl=value;}
			get{return _bqwtjgshzjxssl;}
		}
		public decimal? BQWTJGSHYYLXSCSL
		{
			set{ _bqwtjgshyylxscsl=value;}
			get{return _bqwtjgshyylxscsl;}
		}
		public decimal? BQJCSL
		{
			set{ _bqjcsl=value;}
			get{return _bqjcsl;}
		}
		public string BY1
		{
			set{ _by1=value;}
			get{return _by1;}
		}
		public string BY2
		{
			set{ _by2=value;}
			get{return _by2;}
		}
		public string BY3
		{
			set{ _by3=value;}
			get{return _by3;}
		}
		public string BY4
		{
			set{ _by4=value;}
			get{return _by4;}
		}
		public string BY5
		{
			set{ _by5=value;}
			get{return _by5;}
		}
		public string BY6
		{
			set{ _by6=value;}
			get{return _by6;}
		}
		#endregion Model

	}
}
