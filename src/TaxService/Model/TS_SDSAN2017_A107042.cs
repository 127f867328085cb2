/*
 * Holds one serializable row made of two int keys, then pairs of fields, then fifteen spare
 * strings. Most pairs are an int flag with a string note for one enterprise condition, and one
 * pair is a date with a string. Properties with descriptive names wrap private fields whose names
 * end in 1 for the value and 2 for the note. Every accessor is a bare get/set, so nothing checks
 * which flag values are allowed or keeps a flag and its note in step.
 */
using System;



namespace Pelbevio.eTax.TaxService.Model
{     
    /// <summary>
    /// Runtime serialization stores the private fields, so their names, not the property names,
    /// make up the serialized form.
    /// </summary>
    [Serializable]
    public class TS_SDSAN2017_A107042
    {
        /// <summary>
        /// _bxh and _lc back SerialNumber and LineNumber and default to 0.
        /// </summary>
        private int _bxh;
        private int _lc;
        /// <summary>
        /// The flag fields are nullable ints, so null means no value was given, as distinct from 0;
        /// each paired string field carries text beside its flag.
        /// </summary>
        private Int32? _jcdlscqyxkxw8wm1;
        private string _jcdlscqyxkxw8wm2;
        /// <summary>
        /// _jcdlscqyxkxy25wm1 is a plain Int32, not an Int32?, so EnterpriseCategory25Flag reads 0
        /// when it was never set and cannot hold null.
        /// </summary>
        private Int32 _jcdlscqyxkxy25wm1;
        private string _jcdlscqyxkxy25wm2;
        private Int32? _jcdlscqytze80yy1;
        private string _jcdlscqytze80yy2;
        private Int32? _jcdlsjqyxbfetj1;
        private string _jcdlsjqyxbfetj2;
        private Int32? _jcdlsjqyzdqy1;
        private string _jcdlsjqyzdqy2;
        private Int32? _rjqy1;
        private string _rjqy2;
        private Int32? _rjqyxbfetj1;
        private string _rjqyxbfetj2;
        private Int32? _rjqyzdqy1;
        private string _rjqyzdqy2;
        private Int32? _jcdlcsfzqy1;
        private string _jcdlcsfzqy2;
        private Int32? _jcdlgjzyclhzysb1;
        private string _jcdlgjzyclhzysb2;
        private Int32? _jcdlgjzyclhzysbjmfs1;
        private string _jcdlgjzyclhzysbjmfs2;
        /// <summary>
        /// This pair holds a nullable DateTime and a string. StartYearDate stays null until it is
        /// assigned, and StartYearNote is neither parsed from it nor kept consistent with it.
        /// </summary>
        private DateTime? _hlndksjsyhnd1;
        private string _hlndksjsyhnd2;
        /// <summary>
        /// The fifteen string fields _by1 to _by15 back Reserved1 to Reserved15, and nothing in
        /// this class touches them except their own properties.
        /// </summary>
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        private string _by6;
        private string _by7;
        private string _by8;
        private string _by9;
        private string _by10;
        private string _by11;
        private string _by12;
        private string _by13;
        private string _by14;
        private string _by15;
		public int SerialNumber
		{
			get{return _bxh;}
			set{_bxh=value;}
		}        
		public int LineNumber
		{
			get{return _lc;}
			set{_lc=value;}
		}        
		/// <summary>
		/// SmallScaleEnterpriseFlag and the other Int32? flags accept any integer; no range such as
		/// 0 or 1 is enforced.
		/// </summary>
		public Int32? SmallScaleEnterpriseFlag
		{
			get{return _jcdlscqyxkxw8wm1;}
			set{_jcdlscqyxkxw8wm1=value;}
		}        
		public string SmallScaleEnterpriseNote
		{
			get{return _jcdlscqyxkxw8wm2;}
			set{_jcdlscqyxkxw8wm2=value;}
		}        
		/// <summary>
		/// Because this property is an Int32, a caller holding an Int32? has to supply a concrete
		/// value, for example with GetValueOrDefault(), before assigning it here.
		/// </summary>
		public Int32 EnterpriseCategory25Flag
		{
			get{return _jcdlscqyxkxy25wm1;}
			set{_jcdlscqyxkxy25wm1=value;}
		}        
		public string EnterpriseCategory25Note
		{
			get{return _jcdlscqyxkxy25wm2;}
			set{_jcdlscqyxkxy25wm2=value;}
		}        
		public Int32? InvestmentEnterpriseFlag
		{
			get{return _jcdlscqytze80yy1;}
			set{_jcdlscqytze80yy1=value;}
		}        
		public string InvestmentEnterpriseNote
		{
			get{return _jcdlscqytze80yy2;}
			set{_jcdlscqytze80yy2=value;}
		}        
		public Int32? NonSmallScaleEnterpriseFlag
		{
			get{return _jcdlsjqyxbfetj1;}
			set{_jcdlsjqyxbfetj1=value;}
		}        
		public string NonSmallScaleEnterpriseNote
		{
			get{return _jcdlsjqyxbfetj2;}
			set{_jcdlsjqyxbfetj2=value;}
		}        
		public Int32? KeyNonSmallScaleEnterpriseFlag
		{
			get{return _jcdlsjqyzdqy1;}
			set{_jcdlsjqyzdqy1=value;}
		}        
		public string KeyNonSmallScaleEnterpriseNote
		{
			get{return _jcdlsjqyzdqy2;}
			set{_jcdlsjqyzdqy2=value;}
		}        
		public Int32? SmallEnterpriseFlag
		{
			get{return _rjqy1;}
			set{_rjqy1=value;}
		}        
		public string SmallEnterpriseNote
		{
			get{return _rjqy2;}
			set{_rjqy2=value;}
		}        
		public Int32? SmallEnterpriseNonKeyFlag
		{
			get{return _rjqyxbfetj1;}
			set{_rjqyxbfetj1=value;}
		}        
		public string SmallEnterpriseNonKeyNote
		{
			get{return _rjqyxbfetj2;}
			set{_rjqyxbfetj2=value;}
		}        
		public Int32? SmallEnterpriseKeyFlag
		{
			get{return _rjqyzdqy1;}
			set{_rjqyzdqy1=value;}
		}        
		public string SmallEnterpriseKeyNote
		{
			get{return _rjqyzdqy2;}
			set{_rjqyzdqy2=value;}
		}        
		public Int32? CrossBorderEnterpriseFlag
		{
			get{return _jcdlcsfzqy1;}
			set{_jcdlcsfzqy1=value;}
		}        
		public string CrossBorderEnterpriseNote
		{
			get{return _jcdlcsfzqy2;}
			set{_jcdlcsfzqy2=value;}
		}        
		public Int32? ForeignFinancedHighTechFlag
		{
			get{return _jcdlgjzyclhzysb1;}
			set{_jcdlgjzyclhzysb1=value;}
		}        
		public string ForeignFinancedHighTechNote
		{
			get{return _jcdlgjzyclhzysb2;}
			set{_jcdlgjzyclhzysb2=value;}
		}        
		public Int32? ForeignFinancedReliefFlag
		{
			get{return _jcdlgjzyclhzysbjmfs1;}
			set{_jcdlgjzyclhzysbjmfs1=value;}
		}        
		public string ForeignFinancedReliefNote
		{
			get{return _jcdlgjzyclhzysbjmfs2;}
			set{_jcdlgjzyclhzysbjmfs2=value;}
		}        
		/// <summary>
		/// Stores the full DateTime?, including any time-of-day part, exactly as it was assigned.
		/// </summary>
		public DateTime? StartYearDate
		{
			get{return _hlndksjsyhnd1;}
			set{_hlndksjsyhnd1=value;}
		}        
		public string StartYearNote
		{
			get{return _hlndksjsyhnd2;}
			set{_hlndksjsyhnd2=value;}
		}        
		public string Reserved1
		{
			get{return _by1;}
			set{_by1=value;}
		}        
		public string Reserved2
		{
			get{return _by2;}
			set{_by2=value;}
		}        
		public string Reserved3
		{
			get{return _by3;}
			set{_by3=value;}
		}        
		public string Reserved4
		{
			get{return _by4;}
			set{_by4=value;}
		}        
		public string Reserved5
		{
			get{return _by5;}
			set{_by5=value;}
		}        
		public string Reserved6
		{
			get{return _by6;}
			set{_by6=value;}
		}        
		public string Reserved7
		{
			get{return _by7;}
			set{_by7=value;}
		}        
		public string Reserved8
		{
			get{return _by8;}
			set{_by8=value;}
		}        
		public string Reserved9
		{
			get{return _by9;}
			set{_by9=value;}
		}        
		public string Reserved10
		{
			get{return _by10;}
			set{_by10=value;}
		}        
		public string Reserved11
		{
			get{return _by11;}
			set{_by11=value;}
		}        
		public string Reserved12
		{
			get{return _by12;}
			set{_by12=value;}
		}        
		public string Reserved13
		{
			get{return _by13;}
			set{_by13=value;}
		}        
		public string Reserved14
		{
			get{return _by14;}
			set{_by14=value;}
		}        
		public string Reserved15
		{
			get{return _by15;}
			set{_by15=value;}
		}
    }
}
