/*
 * Holds one row with BXH, LC and XM plus two parallel groups of nine nullable amounts, BN1 to BN9
 * and SN1 to SN9. Every property passes straight through to its own private field, and no value is
 * checked or computed.
 */
using System;

namespace Pelbevio.eTax.TaxService.Model
{
	[Serializable]
	public class TS_CW_JRQYKJ_KGJT_Syzqy
	{
		#region 构造函数
		public TS_CW_JRQYKJ_KGJT_Syzqy()
		{
		}
		#endregion
		#region 模型
		/// <summary>
		/// Unlike the neighbouring row models, this one exposes its row and column as BXH and LC
		/// rather than RowNo and ColumnNo, so mapping code that matches by property name will not
		/// pair them up automatically.
		/// </summary>
		private int _bxh;private int _lc;private string _xm;private decimal? _bn1;private decimal? _bn2;
		private decimal? _bn3;private decimal? _bn4;private decimal? _bn5;private decimal? _bn6;private decimal? _bn7;
		private decimal? _bn8;private decimal? _bn9;private decimal? _sn1;private decimal? _sn2;private decimal? _sn3;
		private decimal? _sn4;private decimal? _sn5;private decimal? _sn6;private decimal? _sn7;private decimal? _sn8;
		private decimal? _sn9;
		public int BXH{set{ _bxh=value;}get{return _bxh;}}
		public int LC{set{ _lc=value;}get{return _lc;}}
		public string XM{set{ _xm=value;}get{return _xm;}}
		/// <summary>
		/// The nine BN amounts are independent: no total is kept, and nothing here relates any BN
		/// value to its SN counterpart.
		/// </summary>
		public decimal? BN1{set{ _bn1=value;}get{return _bn1;}}
		public decimal? BN2{set{ _bn2=value;}get{return _bn2;}}
		public decimal? BN3{set{ _bn3=value;}get{return _bn3;}}
		public decimal? BN4{set{ _bn4=value;}get{return _bn4;}}
		public decimal? BN5{set{ _bn5=value;}get{return _bn5;}}
		public decimal? BN6{set{ _bn6=value;}get{return _bn6;}}
		public decimal? BN7{set{ _bn7=value;}get{return _bn7;}}
		public decimal? BN8{set{ _bn8=value;}get{return _bn8;}}
		public decimal? BN9{set{ _bn9=value;}get{return _bn9;}}
		/// <summary>
		/// A null SN value means nothing was assigned, which is different from 0; a caller that
		/// sums values must decide how to treat null.
		/// </summary>
		public decimal? SN1{set{ _sn1=value;}get{return _sn1;}}
		public decimal? SN2{set{ _sn2=value;}get{return _sn2;}}
		public decimal? SN3{set{ _sn3=value;}get{return _sn3;}}
		public decimal? SN4{set{ _sn4=value;}get{return _sn4;}}
		public decimal? SN5{set{ _sn5=value;}get{return _sn5;}}
		public decimal? SN6{set{ _sn6=value;}get{return _sn6;}}
		public decimal? SN7{set{ _sn7=value;}get{return _sn7;}}
		public decimal? SN8{set{ _sn8=value;}get{return _sn8;}}
		public decimal? SN9{set{ _sn9=value;}get{return _sn9;}}
		#endregion
	}
}
