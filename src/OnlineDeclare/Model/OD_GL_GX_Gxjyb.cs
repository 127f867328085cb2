/*
 * Carries eighteen decimal amounts and one int key, BXH, each stored exactly as set; unlike the
 * other row classes nearby it has no LC field. The amounts fall into GR_, XS_, LLJG_ and QT_
 * groups, and nothing in the class sums or checks one group against another.
 */
using System;
namespace Pelbevio.eTax.OnlineDeclare.Model
{
	/// <summary>
	/// OD_GL_GX_Gxjyb:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class OD_GL_GX_Gxjyb
	{
		public OD_GL_GX_Gxjyb()
		{}
		#region Model
		private int _bxh;
		/// <summary>
		/// Every decimal starts at 0, so a reader cannot tell an amount never set from one set to
		/// zero.
		/// </summary>
		private decimal _gr_ze=0;
		private decimal _gr_jk=0;
		private decimal _gr_fgljk=0;
		private decimal _gr_gljk=0;
		private decimal _gr_gngr=0;
		private decimal _gr_fglgr=0;
		private decimal _gr_glgr=0;
		private decimal _xs_ze=0;
		private decimal _xs_ck=0;
		private decimal _xs_fglck=0;
		private decimal _xs_glck=0;
		private decimal _xs_gnxs=0;
		private decimal _xs_fglxs=0;
		private decimal _xs_glxs=0;
		/// <summary>
		/// The LLJG_ and QT_ pairs have no total field of their own, unlike the GR_ and XS_ groups.
		/// </summary>
		private decimal _lljg_glje=0;
		private decimal _lljg_fglje=0;
		private decimal _qt_glje=0;
		private decimal _qt_fglje=0;
		public int BXH
		{
			set{ _bxh=value;}
			get{return _bxh;}
		}
		/// <summary>
		/// GR_ZE is not computed from the other GR_ amounts: setting GR_JK to 100 leaves GR_ZE at 0
		/// until GR_ZE is set itself, and XS_ZE behaves the same way.
		/// </summary>
		public decimal GR_ZE
		{
			set{ _gr_ze=value;}
			get{return _gr_ze;}
		}
		public decimal GR_JK
		{
			set{ _gr_jk=value;}
			get{return _gr_jk;}
		}
		public decimal GR_FGLJK
		{
			set{ _gr_fgljk=value;}
			get{return _gr_fgljk;}
		}
		public decimal GR_GLJK
		{
			set{ _gr_gljk=value;}
			get{return _gr_gljk;}
		}
		public decimal GR_GNGR
		{
			set{ _gr_gngr=value;}
			get{return _gr_gngr;}
		}
		public decimal GR_FGLGR
		{
			set{ _gr_fglgr=value;}
			get{return _gr_fglgr;}
		}
		public decimal GR_GLGR
		{
			set{ _gr_glgr=value;}
			get{return _gr_glgr;}
		}
		public decimal XS_ZE
		{
			set{ _xs_ze=value;}
			get{return _xs_ze;}
		}
		public decimal XS_CK
		{
			set{ _xs_ck=value;}
			get{return _xs_ck;}
		}
		public decimal XS_FGLCK
		{
			set{ _xs_fglck=value;}
			get{return _xs_fglck;}
		}
		public decimal XS_GLCK
		{
			set{ _xs_glck=value;}
			get{return _xs_glck;}
		}
		public decimal XS_GNXS
		{
			set{ _xs_gnxs=value;}
			get{return _xs_gnxs;}
		}
		public decimal XS_FGLXS
		{
			set{ _xs_fglxs=value;}
			get{return _xs_fglxs;}
		}
		public decimal XS_GLXS
		{
			set{ _xs_glxs=value;}
			get{return _xs_glxs;}
		}
		public decimal LLJG_GLJE
		{
			set{ _lljg_glje=value;}
			get{return _lljg_glje;}
		}
		public decimal LLJG_FGLJE
		{
			set{ _lljg_fglje=value;}
			get{return _lljg_fglje;}
		}
		public decimal QT_GLJE
		{
			set{ _qt_glje=value;}
			get{return _qt_glje;}
		}
		public decimal QT_FGLJE
		{
			set{ _qt_fglje=value;}
			get{return _qt_fglje;}
		}
		#endregion Model

	}
}
