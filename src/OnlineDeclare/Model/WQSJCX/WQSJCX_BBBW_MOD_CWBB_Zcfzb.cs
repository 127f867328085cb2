/*
 * Holds one flat row of query results. The row carries identifiers (BDH, djxh, pzxh, zsxmdm,
 * skssqq, skssqz, yzpzzldm), node descriptors (JdName, JDG3ZWMC, JDG3SJKZDMC, JDInnerText), line
 * and column descriptors (the Byline and ByColumn groups), and paired values with _ZC and _QY
 * suffixes. Every value is a string except BDH, which is a nullable int. Unlike the other model
 * classes, this one is not marked Serializable. No property validates, parses or links any value,
 * so callers own all conversion and consistency.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model.WQSJCX
{
   public class WQSJCX_BBBW_MOD_CWBB_Zcfzb
    {

       /// <summary>
       /// JdName starts as the literal "aa" rather than null, so an unset JdName still passes a
       /// null or empty check.
       /// </summary>
       private string _jdname = "aa";
       /// <summary>
       /// BDH is the only non-string value here. Being nullable, it reads null until it is
       /// assigned.
       /// </summary>
       private int? _bdh;
       private string _djxh;
       private string _jdg3zwmc;
       private string _pzxh;
       private string _zsxmdm;
       private string _skssqq;
       private string _skssqz;
       private string _yzpzzldm;
       private string _zcxmmc;
       private string _hmc;
       private string _jdg3sjkzdmc;
       private string _jdinnertext;
       /// <summary>
       /// The backing field is named _xh but is exposed as XH. Search by the property name when
       /// tracing uses.
       /// </summary>
       private string _xh;
       /// <summary>
       /// The line and column descriptors each have three parts: a sequence (Xh), a name and a BJ
       /// value. The six fields are independent, and nothing ties a line to a column.
       /// </summary>
       private string _bylinexh;
       /// <summary>
       /// The property for this field is spelled BylinenName. Use that exact spelling in any
       /// name-based lookup.
       /// </summary>
       private string _bylinenname;
       private string _bylinebj;
       private string _bycolumnxh;
       private string _bycolumnname;
       private string _bycolumnbj;
       /// <summary>
       /// The field _G3chaxunbz is exposed as G3ChaxunBZ.
       /// </summary>
       private string _G3chaxunbz;
       /// <summary>
       /// The amounts are held as text. Any string or null is accepted, so arithmetic on QMYE_ZC,
       /// NCYE_ZC, QMYE_QY or NCYE_QY requires the caller to parse it first and to handle text that
       /// is not numeric.
       /// </summary>
       private string _qmye_zc;
       private string _ncye_zc;
       private string _qyxmmc;
       private string _qmye_qy;
       private string _ncye_qy;
       public int? BDH
       {
           get { return _bdh; }
           set { _bdh = value; }
       }



       /// <summary>
       /// djxh, pzxh, zsxmdm, skssqq, skssqz and yzpzzldm use lower-case property names, unlike
       /// most of their siblings. Case-sensitive name matching must use them exactly as written.
       /// </summary>
       public string djxh
       {
           get { return _djxh; }
           set { _djxh = value; }
       }

       public string JDG3ZWMC
       {
           get { return _jdg3zwmc; }
           set { _jdg3zwmc = value; }
       }

       public string pzxh
       {
           get { return _pzxh; }
           set { _pzxh = value; }
       }

       public string zsxmdm
       {
           get { return _zsxmdm; }
           set { _zsxmdm = value; }
       }

       /// <summary>
       /// skssqq and skssqz are plain strings. No date format or order between them is enforced.
       /// </summary>
       public string skssqq
       {
           get { return _skssqq; }
           set { _skssqq = value; }
       }

       public string skssqz
       {
           get { return _skssqz; }
           set { _skssqz = value; }
       }

       public string yzpzzldm
       {
           get { return _yzpzzldm; }
           set { _yzpzzldm = value; }
       }

       public string JdName
       {
           get { return _jdname; }
           set { _jdname = value; }
       }


       public string JDG3SJKZDMC
       {
           get { return _jdg3sjkzdmc; }
           set { _jdg3sjkzdmc = value; }
       }

       public string JDInnerText
       {
           get { return _jdinnertext; }
           set { _jdinnertext = value; }
       }

       public string HMC
       {
           get { return _hmc; }
           set { _hmc = value; }
       }
       public string XH
       {
           get { return _xh; }
           set { _xh = value; }
       }

       public string BylineXh
       {
           get { return _bylinexh; }
           set { _bylinexh = value; }
       }

       public string BylinenName
       {
           get { return _bylinenname; }
           set { _bylinenname = value; }
       }

       public string ByColumnXh
       {
           get { return _bycolumnxh; }
           set { _bycolumnxh = value; }
       }

       public string ByColumnName
       {
           get { return _bycolumnname; }
           set { _bycolumnname = value; }
       }

       public string BylineBJ
       {
           get { return _bylinebj; }
           set { _bylinebj = value; }
       }

       public string ByColumnBJ
       {
           get { return _bycolumnbj; }
           set { _bycolumnbj = value; }
       }

       public string G3ChaxunBZ
       {
           get { return _G3chaxunbz; }
           set { _G3chaxunbz = value; }
       }
       public string ZCXMMC
       {
           get { return _zcxmmc; }
           set { _zcxmmc = value; }
       }
       public string QMYE_ZC
       {
           get { return _qmye_zc; }
           set { _qmye_zc = value; }
       }
       public string NCYE_ZC
       {
           get { return _ncye_zc; }
           set { _ncye_zc = value; }
       }
       public string QYXMMC
       {
           get { return _qyxmmc; }
           set { _qyxmmc = value; }
       }
       public string QMYE_QY
       {
           get { return _qmye_qy; }
           set { _qmye_qy = value; }
       }
       public string NCYE_QY
       {
           get { return _ncye_qy; }
           set { _ncye_qy = value; }
       }
    		/// <summary>
    		/// XmmcZC, XmmcFZheSYZQY and EWBBXH each keep their field next to their property. They
    		/// behave like the other pass-through properties.
    		/// </summary>
    		private string _xmmczc;
		/// <summary>
		/// XMMCZC
		/// </summary>
		public string XmmcZC
		{
			set{ _xmmczc=value;}
			get{return _xmmczc;}
		}
		private string _xmmcfzhesyzqy;
		/// <summary>
		/// XMMCFZHESYZQY
		/// </summary>
		public string XmmcFZheSYZQY
		{
			set{ _xmmcfzhesyzqy=value;}
			get{return _xmmcfzhesyzqy;}
		}
		private string _ewbbxh;
		/// <summary>
		/// EWBBXH
		/// </summary>
		public string EWBBXH
		{
			set{ _ewbbxh=value;}
			get{return _ewbbxh;}
		}
	    }
}
