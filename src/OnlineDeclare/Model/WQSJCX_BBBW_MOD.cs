/*
 * Holds one set of string values laid out as twenty-six letter slots, aa through zz, plus a few
 * standalone strings, a nullable int and two XmlNode references. Each slot has four members: a
 * name that starts as its own two letters, and G3SJKZDMC, InnerText and ZWMC companions that start
 * as null. No member links the four parts of a slot, checks a value, or reads or writes either
 * XmlNode. Every property passes straight through to one private field, so a value read back is
 * the value or reference last stored.
 */
namespace Pelbevio.eTax.OnlineDeclare.Model
{
    using System;
    using System.Xml;

    [Serializable]
    public class WQSJCX_BBBW_MOD
    {
        /// <summary>
        /// _aa starts as the literal "aa", and each of the twenty-six slot-name fields is
        /// initialized the same way to its own two letters. A new instance therefore reports "aa",
        /// "bb" and so on until a caller overwrites them.
        /// </summary>
        private string _aa = "aa";
        /// <summary>
        /// The three companion fields of each slot have no initializer, so they are null on a new
        /// instance, unlike the slot name beside them.
        /// </summary>
        private string _aag3sjkzdmc;
        private string _aainnertext;
        private string _aazwmc;
        private string _bb = "bb";
        private string _bbg3sjkzdmc;
        private string _bbinnertext;
        private string _bbzwmc;
        /// <summary>
        /// _bdh is a nullable int, so an instance that never had it assigned reports null rather
        /// than 0.
        /// </summary>
        private int? _bdh;
        /// <summary>
        /// _by1 to _by5 are five independent strings outside the slot pattern; each starts as null
        /// and holds whatever string is stored.
        /// </summary>
        private string _by1;
        private string _by2;
        private string _by3;
        private string _by4;
        private string _by5;
        private string _cc = "cc";
        private string _ccg3sjkzdmc;
        private string _ccinnertext;
        private string _cczwmc;
        private string _dd = "dd";
        private string _ddg3sjkzdmc;
        private string _ddinnertext;
        private string _ddzwmc;
        /// <summary>
        /// _djxh sits in alphabetical order among the slot fields, as do _g3sjkbmc, _pzxh, _skssqq,
        /// _skssqz, _yzpzzldm and _zsxmdm. None of them belongs to a slot, and all start as null.
        /// </summary>
        private string _djxh;
        private string _ee = "ee";
        private string _eeg3sjkzdmc;
        private string _eeinnertext;
        private string _eezwmc;
        private string _ff = "ff";
        private string _ffg3sjkzdmc;
        private string _ffinnertext;
        private string _ffzwmc;
        private string _g3sjkbmc;
        private string _gg = "gg";
        private string _ggg3sjkzdmc;
        private string _gginnertext;
        private string _ggzwmc;
        private string _hh = "hh";
        private string _hhg3sjkzdmc;
        private string _hhinnertext;
        private string _hhzwmc;
        private string _ii = "ii";
        private string _iig3sjkzdmc;
        private string _iiinnertext;
        private string _iizwmc;
        private string _jj = "jj";
        private string _jjg3sjkzdmc;
        private string _jjinnertext;
        private string _jjzwmc;
        private string _kk = "kk";
        private string _kkg3sjkzdmc;
        private string _kkinnertext;
        private string _kkzwmc;
        private string _ll = "ll";
        private string _llg3sjkzdmc;
        private string _llinnertext;
        private string _llzwmc;
        private string _mm = "mm";
        private string _mmg3sjkzdmc;
        private string _mminnertext;
        private string _mmzwmc;
        private string _nn = "nn";
        private string _nng3sjkzdmc;
        private string _nninnertext;
        private string _nnzwmc;
        private string _oo = "oo";
        private string _oog3sjkzdmc;
        private string _ooinnertext;
        private string _oozwmc;
        private string _pp = "pp";
        private string _ppg3sjkzdmc;
        private string _ppinnertext;
        private string _ppzwmc;
        private string _pzxh;
        private string _qq = "qq";
        private string _qqg3sjkzdmc;
        private string _qqinnertext;
        private string _qqzwmc;
        private string _rr = "rr";
        private string _rrg3sjkzdmc;
        private string _rrinnertext;
        private string _rrzwmc;
        private string _skssqq;
        private string _skssqz;
        private string _ss = "ss";
        private string _ssg3sjkzdmc;
        private string _ssinnertext;
        private string _sszwmc;
        private string _tt = "tt";
        private string _ttg3sjkzdmc;
        private string _ttinnertext;
        private string _ttzwmc;
        private string _uu = "uu";
        private string _uug3sjkzdmc;
        private string _uuinnertext;
        private string _uuzwmc;
        private string _vv = "vv";
        private string _vvg3sjkzdmc;
        private string _vvinnertext;
        private string _vvzwmc;
        private string _ww = "ww";
        private string _wwg3sjkzdmc;
        private string _wwinnertext;
        private string _wwzwmc;
        private string _xx = "xx";
        private string _xxg3sjkzdmc;
        private string _xxinnertext;
        private string _xxzwmc;
        private string _yy = "yy";
        private string _yyg3sjkzdmc;
        private string _yyinnertext;
        private string _yyzwmc;
        private string _yzpzzldm;
        private string _zsxmdm;
        private string _zz = "zz";
        private string _zzg3sjkzdmc;
        private string _zzinnertext;
        private string _zzzwmc;
        /// <summary>
        /// Both XmlNode fields hold references, not copies. A node set here is the same object the
        /// caller passed in, so later changes to that node are visible through these properties.
        /// </summary>
        private XmlNode _xmlnodeChild;
        private XmlNode _xmlnodeFather;

        /// <summary>
        /// BDH returns null on a new instance. Check HasValue or use ?? before arithmetic, because
        /// a null int? combined with + or * yields null.
        /// </summary>
        public int? BDH
        {
            get
            {
                return this._bdh;
            }
            set
            {
                this._bdh = value;
            }
        }

        /// <summary>
        /// The property name keeps the lowercase spelling of its field, unlike BDH and BY1. Default
        /// reflection lookups by name are case-sensitive, so it must be matched as djxh.
        /// </summary>
        public string djxh
        {
            get
            {
                return this._djxh;
            }
            set
            {
                this._djxh = value;
            }
        }

        /// <summary>
        /// BY1 through BY5 are independent pass-throughs with no ordering rule; setting BY2 does
        /// not require BY1 to be set first.
        /// </summary>
        public string BY1
        {
            get
            {
                return this._by1;
            }
            set
            {
                this._by1 = value;
            }
        }

        public string BY2
        {
            get
            {
                return this._by2;
            }
            set
            {
                this._by2 = value;
            }
        }

        public string BY3
        {
            get
            {
                return this._by3;
            }
            set
            {
                this._by3 = value;
            }
        }

        public string BY4
        {
            get
            {
                return this._by4;
            }
            set
            {
                this._by4 = value;
            }
        }

        public string BY5
        {
            get
            {
                return this._by5;
            }
            set
            {
                this._by5 = value;
            }
        }

        /// <summary>
        /// Unlike its companion properties, aa returns "aa" until it is set. Assigning null or an
        /// empty string replaces that default, and nothing in the class restores it.
        /// </summary>
        public string aa
        {
            get
            {
                return this._aa;
            }
            set
            {
                this._aa = value;
            }
        }

        /// <summary>
        /// Returns null until a caller stores a value; there is no fallback to aa or to any other
        /// member.
        /// </summary>
        public string aaG3SJKZDMC
        {
            get
            {
                return this._aag3sjkzdmc;
            }
            set
            {
                this._aag3sjkzdmc = value;
            }
        }

        /// <summary>
        /// Stores the given string as is, with no XML escaping or trimming, and this class never
        /// copies it to or from either XmlNode property.
        /// </summary>
        public string aaInnerText
        {
            get
            {
                return this._aainnertext;
            }
            set
            {
                this._aainnertext = value;
            }
        }

        public string aaZWMC
        {
            get
            {
                return this._aazwmc;
            }
            set
            {
                this._aazwmc = value;
            }
        }

        /// <summary>
        /// Example: on a new instance bb returns "bb" and bbInnerText returns null. After bb = "x",
        /// bb returns "x" and the default is gone for that instance.
        /// </summary>
        public string bb
        {
            get
            {
                return this._bb;
            }
            set
            {
                this._bb = value;
            }
        }

        public string bbG3SJKZDMC
        {
            get
            {
                return this._bbg3sjkzdmc;
            }
            set
            {
                this._bbg3sjkzdmc = value;
            }
        }

        public string bbInnerText
        {
            get
            {
                return this._bbinnertext;
            }
            set
            {
                this._bbinnertext = value;
            }
        }

        public string bbZWMC
        {
            get
            {
                return this._bbzwmc;
            }
            set
            {
                this._bbzwmc = value;
            }
        }

        /// <summary>
        /// The defaults are per-instance fields, so changing cc on one object leaves cc on every
        /// other instance at "cc".
        /// </summary>
        public string cc
        {
            get
            {
                return this._cc;
            }
            set
            {
                this._cc = value;
            }
        }

        public string ccG3SJKZDMC
        {
            get
            {
                return this._ccg3sjkzdmc;
            }
            set
            {
                this._ccg3sjkzdmc = value;
            }
        }

        public string ccInnerText
        {
            get
            {
                return this._ccinnertext;
            }
            set
            {
                this._ccinnertext = value;
            }
        }

        public string ccZWMC
        {
            get
            {
                return this._cczwmc;
            }
            set
            {
                this._cczwmc = value;
            }
        }

        /// <summary>
        /// dd and its companions follow the same four-member shape as aa. Adding a slot keeps that
        /// shape only if all four fields and all four properties are added together.
        /// </summary>
        public string dd
        {
            get
            {
                return this._dd;
            }
            set
            {
                this._dd = value;
            }
        }

        public string ddG3SJKZDMC
        {
            get
            {
                return this._ddg3sjkzdmc;
            }
            set
            {
                this._ddg3sjkzdmc = value;
            }
        }

        public string ddInnerText
        {
            get
            {
                return this._ddinnertext;
            }
            set
            {
                this._ddinnertext = value;
            }
        }

        public string ddZWMC
        {
            get
            {
                return this._ddzwmc;
            }
            set
            {
                this._ddzwmc = value;
            }
        }

        /// <summary>
        /// Setting ee does not touch eeG3SJKZDMC, eeInnerText or eeZWMC, so keeping the four
        /// consistent is left entirely to callers.
        /// </summary>
        public string ee
        {
            get
            {
                return this._ee;
            }
            set
            {
                this._ee = value;
            }
        }

        public string eeG3SJKZDMC
        {
            get
            {
                return this._eeg3sjkzdmc;
            }
            set
            {
                this._eeg3sjkzdmc = value;
            }
        }

        public string eeInnerText
        {
            get
            {
                return this._eeinnertext;
            }
            set
            {
                this._eeinnertext = value;
            }
        }

        public string eeZWMC
        {
            get
            {
                return this._eezwmc;
            }
            set
            {
                this._eezwmc = value;
            }
        }

        /// <summary>
        /// A fresh instance has exactly twenty-six non-null strings, one default per slot name such
        /// as "ff". Every other field, including the companions, BDH and both nodes, is null.
        /// </summary>
        public string ff
        {
            get
            {
                return this._ff;
            }
            set
            {
                this._ff = value;
            }
        }

        public string ffG3SJKZDMC
        {
            get
            {
                return this._ffg3sjkzdmc;
            }
            set
            {
                this._ffg3sjkzdmc = value;
            }
        }

        public string ffInnerText
        {
            get
            {
                return this._ffinnertext;
            }
            set
            {
                this._ffinnertext = value;
            }
        }

        public string ffZWMC
        {
            get
            {
                return this._ffzwmc;
            }
            set
            {
                this._ffzwmc = value;
            }
        }

        /// <summary>
        /// G3sjkbmc differs from the per-slot G3SJKZDMC members in casing and has no letter prefix.
        /// It belongs to no slot and starts as null.
        /// </summary>
        public string G3sjkbmc
        {
            get
            {
                return this._g3sjkbmc;
            }
            set
            {
                this._g3sjkbmc = value;
            }
        }

        /// <summary>
        /// Because the default is a literal, comparing gg == "gg" tells whether gg still holds its
        /// starting text, unless a caller has since stored that same text.
        /// </summary>
        public string gg
        {
            get
            {
                return this._gg;
            }
            set
            {
                this._gg = value;
            }
        }

        public string ggG3SJKZDMC
        {
            get
            {
                return this._ggg3sjkzdmc;
            }
            set
            {
                this._ggg3sjkzdmc = value;
            }
        }

        public string ggInnerText
        {
            get
            {
                return this._gginnertext;
            }
            set
            {
                this._gginnertext = value;
            }
        }

        public string ggZWMC
        {
            get
            {
                return this._ggzwmc;
            }
            set
            {
                this._ggzwmc = value;
            }
        }

        /// <summary>
        /// hhG3SJKZDMC, hhInnerText and hhZWMC stay null even after hh is set. A null check on a
        /// companion therefore says nothing about whether the slot name was changed.
        /// </summary>
        public string hh
        {
            get
            {
                return this._hh;
            }
            set
            {
                this._hh = value;
            }
        }

        public string hhG3SJKZDMC
        {
            get
            {
                return this._hhg3sjkzdmc;
            }
            set
            {
                this._hhg3sjkzdmc = value;
            }
        }

        public string hhInnerText
        {
            get
            {
                return this._hhinnertext;
            }
            set
            {
                this._hhinnertext = value;
            }
        }

        public string hhZWMC
        {
            get
            {
                return this._hhzwmc;
            }
            set
            {
                this._hhzwmc = value;
            }
        }

        /// <summary>
        /// iiZWMC, like every ZWMC property, has no link to its slot name, so setting iiZWMC leaves
        /// ii at "ii".
        /// </summary>
        public string ii
        {
            get
            {
                return this._ii;
            }
            set
            {
                this._ii = value;
            }
        }

        public string iiG3SJKZDMC
        {
            get
            {
                return this._iig3sjkzdmc;
            }
            set
            {
                this._iig3sjkzdmc = value;
            }
        }

        public string iiInnerText
        {
            get
            {
                return this._iiinnertext;
            }
            set
            {
                this._iiinnertext = value;
            }
        }

        public string iiZWMC
        {
            get
            {
                return this._iizwmc;
            }
            set
            {
                this._iizwmc = value;
            }
        }

        /// <summary>
        /// The getter does no lazy work and changes no state, so jj can be read any number of times
        /// and in any order with the same result.
        /// </summary>
        public string jj
        {
            get
            {
                return this._jj;
            }
            set
            {
                this._jj = value;
            }
        }

        public string jjG3SJKZDMC
        {
            get
            {
                return this._jjg3sjkzdmc;
            }
            set
            {
                this._jjg3sjkzdmc = value;
            }
        }

        public string jjInnerText
        {
            get
            {
                return this._jjinnertext;
            }
            set
            {
                this._jjinnertext = value;
            }
        }

        public string jjZWMC
        {
            get
            {
                return this._jjzwmc;
            }
            set
            {
                this._jjzwmc = value;
            }
        }

        /// <summary>
        /// Assigning kk = "kk" after another value brings the starting text back. The default is
        /// only the literal, and no flag records that a change happened.
        /// </summary>
        public string kk
        {
            get
            {
                return this._kk;
            }
            set
            {
                this._kk = value;
            }
        }

        public string kkG3SJKZDMC
        {
            get
            {
                return this._kkg3sjkzdmc;
            }
            set
            {
                this._kkg3sjkzdmc = value;
            }
        }

        public string kkInnerText
        {
            get
            {
                return this._kkinnertext;
            }
            set
            {
                this._kkinnertext = value;
            }
        }

        public string kkZWMC
        {
            get
            {
                return this._kkzwmc;
            }
            set
            {
                this._kkzwmc = value;
            }
        }

        /// <summary>
        /// The setter has no guard, so a string of any length, including whitespace only, is stored
        /// as given; any such checks belong to the caller.
        /// </summary>
        public string ll
        {
            get
            {
                return this._ll;
            }
            set
            {
                this._ll = value;
            }
        }

        public string llG3SJKZDMC
        {
            get
            {
                return this._llg3sjkzdmc;
            }
            set
            {
                this._llg3sjkzdmc = value;
            }
        }

        public string llInnerText
        {
            get
            {
                return this._llinnertext;
            }
            set
            {
                this._llinnertext = value;
            }
        }

        public string llZWMC
        {
            get
            {
                return this._llzwmc;
            }
            set
            {
                this._llzwmc = value;
            }
        }

        /// <summary>
        /// mmG3SJKZDMC, mmInnerText and mmZWMC are separate fields. Storing the same text in two of
        /// them keeps two references to one immutable string, so neither can alter the other.
        /// </summary>
        public string mm
        {
            get
            {
                return this._mm;
            }
            set
            {
                this._mm = value;
            }
        }

        public string mmG3SJKZDMC
        {
            get
            {
                return this._mmg3sjkzdmc;
            }
            set
            {
                this._mmg3sjkzdmc = value;
            }
        }

        public string mmInnerText
        {
            get
            {
                return this._mminnertext;
            }
            set
            {
                this._mminnertext = value;
            }
        }

        public string mmZWMC
        {
            get
            {
                return this._mmzwmc;
            }
            set
            {
                this._mmzwmc = value;
            }
        }

        /// <summary>
        /// Example: after nn = null, nn returns null while nnInnerText still returns its own value.
        /// The slot name and its companions never reset each other.
        /// </summary>
        public string nn
        {
            get
            {
                return this._nn;
            }
            set
            {
                this._nn = value;
            }
        }

        public string nnG3SJKZDMC
        {
            get
            {
                return this._nng3sjkzdmc;
            }
            set
            {
                this._nng3sjkzdmc = value;
            }
        }

        public string nnInnerText
        {
            get
            {
                return this._nninnertext;
            }
            set
            {
                this._nninnertext = value;
            }
        }

        public string nnZWMC
        {
            get
            {
                return this._nnzwmc;
            }
            set
            {
                this._nnzwmc = value;
            }
        }

        /// <summary>
        /// Code that walks the slots by name from aa to zz finds that each starting value equals
        /// the letters of its property name, "oo" here.
        /// </summary>
        public string oo
        {
            get
            {
                return this._oo;
            }
            set
            {
                this._oo = value;
            }
        }

        public string ooG3SJKZDMC
        {
            get
            {
                return this._oog3sjkzdmc;
            }
            set
            {
                this._oog3sjkzdmc = value;
            }
        }

        public string ooInnerText
        {
            get
            {
                return this._ooinnertext;
            }
            set
            {
                this._ooinnertext = value;
            }
        }

        public string ooZWMC
        {
            get
            {
                return this._oozwmc;
            }
            set
            {
                this._oozwmc = value;
            }
        }

        /// <summary>
        /// ppInnerText, like every InnerText member, is null until set. Calling a string method
        /// such as Length on it before then throws NullReferenceException.
        /// </summary>
        public string pp
        {
            get
            {
                return this._pp;
            }
            set
            {
                this._pp = value;
            }
        }

        public string ppG3SJKZDMC
        {
            get
            {
                return this._ppg3sjkzdmc;
            }
            set
            {
                this._ppg3sjkzdmc = value;
            }
        }

        public string ppInnerText
        {
            get
            {
                return this._ppinnertext;
            }
            set
            {
                this._ppinnertext = value;
            }
        }

        public string ppZWMC
        {
            get
            {
                return this._ppzwmc;
            }
            set
            {
                this._ppzwmc = value;
            }
        }

        /// <summary>
        /// pzxh is a standalone string that sorts between pp and qq. It has no default and no link
        /// to the slot members around it.
        /// </summary>
        public string pzxh
        {
            get
            {
                return this._pzxh;
            }
            set
            {
                this._pzxh = value;
            }
        }

        /// <summary>
        /// The class raises no change notifications, so setting qq or any other property does not
        /// signal a change to anything watching the object.
        /// </summary>
        public string qq
        {
            get
            {
                return this._qq;
            }
            set
            {
                this._qq = value;
            }
        }

        public string qqG3SJKZDMC
        {
            get
            {
                return this._qqg3sjkzdmc;
            }
            set
            {
                this._qqg3sjkzdmc = value;
            }
        }

        public string qqInnerText
        {
            get
            {
                return this._qqinnertext;
            }
            set
            {
                this._qqinnertext = value;
            }
        }

        public string qqZWMC
        {
            get
            {
                return this._qqzwmc;
            }
            set
            {
                this._qqzwmc = value;
            }
        }

        /// <summary>
        /// The default text "rr" matches the property name. Renaming the property without also
        /// changing its initializer breaks that match.
        /// </summary>
        public string rr
        {
            get
            {
                return this._rr;
            }
            set
            {
                this._rr = value;
            }
        }

        public string rrG3SJKZDMC
        {
            get
            {
                return this._rrg3sjkzdmc;
            }
            set
            {
                this._rrg3sjkzdmc = value;
            }
        }

        public string rrInnerText
        {
            get
            {
                return this._rrinnertext;
            }
            set
            {
                this._rrinnertext = value;
            }
        }

        public string rrZWMC
        {
            get
            {
                return this._rrzwmc;
            }
            set
            {
                this._rrzwmc = value;
            }
        }

        /// <summary>
        /// skssqq and skssqz are stored as free strings with no format check, and nothing compares
        /// one with the other.
        /// </summary>
        public string skssqq
        {
            get
            {
                return this._skssqq;
            }
            set
            {
                this._skssqq = value;
            }
        }

        public string skssqz
        {
            get
            {
                return this._skssqz;
            }
            set
            {
                this._skssqz = value;
            }
        }

        /// <summary>
        /// ssInnerText and ssZWMC, like every companion, are reachable only through their
        /// properties, because their backing fields are private.
        /// </summary>
        public string ss
        {
            get
            {
                return this._ss;
            }
            set
            {
                this._ss = value;
            }
        }

        public string ssG3SJKZDMC
        {
            get
            {
                return this._ssg3sjkzdmc;
            }
            set
            {
                this._ssg3sjkzdmc = value;
            }
        }

        public string ssInnerText
        {
            get
            {
                return this._ssinnertext;
            }
            set
            {
                this._ssinnertext = value;
            }
        }

        public string ssZWMC
        {
            get
            {
                return this._sszwmc;
            }
            set
            {
                this._sszwmc = value;
            }
        }

        /// <summary>
        /// Example: on a new instance tt is "tt", while ttG3SJKZDMC, ttInnerText and ttZWMC are all
        /// null; only the first of the four has a value.
        /// </summary>
        public string tt
        {
            get
            {
                return this._tt;
            }
            set
            {
                this._tt = value;
            }
        }

        public string ttG3SJKZDMC
        {
            get
            {
                return this._ttg3sjkzdmc;
            }
            set
            {
                this._ttg3sjkzdmc = value;
            }
        }

        public string ttInnerText
        {
            get
            {
                return this._ttinnertext;
            }
            set
            {
                this._ttinnertext = value;
            }
        }

        public string ttZWMC
        {
            get
            {
                return this._ttzwmc;
            }
            set
            {
                this._ttzwmc = value;
            }
        }

        /// <summary>
        /// uu returns the same string reference it was given. Because strings are immutable, no
        /// caller can change the stored value through that reference.
        /// </summary>
        public string uu
        {
            get
            {
                return this._uu;
            }
            set
            {
                this._uu = value;
            }
        }

        public string uuG3SJKZDMC
        {
            get
            {
                return this._uug3sjkzdmc;
            }
            set
            {
                this._uug3sjkzdmc = value;
            }
        }

        public string uuInnerText
        {
            get
            {
                return this._uuinnertext;
            }
            set
            {
                this._uuinnertext = value;
            }
        }

        public string uuZWMC
        {
            get
            {
                return this._uuzwmc;
            }
            set
            {
                this._uuzwmc = value;
            }
        }

        /// <summary>
        /// vv and the other slot names stay settable after construction, so a slot's text is not
        /// fixed for the lifetime of the instance.
        /// </summary>
        public string vv
        {
            get
            {
                return this._vv;
            }
            set
            {
                this._vv = value;
            }
        }

        public string vvG3SJKZDMC
        {
            get
            {
                return this._vvg3sjkzdmc;
            }
            set
            {
                this._vvg3sjkzdmc = value;
            }
        }

        public string vvInnerText
        {
            get
            {
                return this._vvinnertext;
            }
            set
            {
                this._vvinnertext = value;
            }
        }

        public string vvZWMC
        {
            get
            {
                return this._vvzwmc;
            }
            set
            {
                this._vvzwmc = value;
            }
        }

        /// <summary>
        /// No member requires wwG3SJKZDMC or wwZWMC to be filled when ww is, so an instance with
        /// only slot names set is still a complete object here.
        /// </summary>
        public string ww
        {
            get
            {
                return this._ww;
            }
            set
            {
                this._ww = value;
            }
        }

        public string wwG3SJKZDMC
        {
            get
            {
                return this._wwg3sjkzdmc;
            }
            set
            {
                this._wwg3sjkzdmc = value;
            }
        }

        public string wwInnerText
        {
            get
            {
                return this._wwinnertext;
            }
            set
            {
                this._wwinnertext = value;
            }
        }

        public string wwZWMC
        {
            get
            {
                return this._wwzwmc;
            }
            set
            {
                this._wwzwmc = value;
            }
        }

        /// <summary>
        /// xx, like every property here, has no locking, so concurrent writes from several threads
        /// have no guaranteed order between them.
        /// </summary>
        public string xx
        {
            get
            {
                return this._xx;
            }
            set
            {
                this._xx = value;
            }
        }

        public string xxG3SJKZDMC
        {
            get
            {
                return this._xxg3sjkzdmc;
            }
            set
            {
                this._xxg3sjkzdmc = value;
            }
        }

        public string xxInnerText
        {
            get
            {
                return this._xxinnertext;
            }
            set
            {
                this._xxinnertext = value;
            }
        }

        public string xxZWMC
        {
            get
            {
                return this._xxzwmc;
            }
            set
            {
                this._xxzwmc = value;
            }
        }

        /// <summary>
        /// The class has no copy method. A copy of an instance must set all 104 slot strings (26
        /// slots times 4), plus the standalone strings, BDH and both node references, one property
        /// at a time.
        /// </summary>
        public string yy
        {
            get
            {
                return this._yy;
            }
            set
            {
                this._yy = value;
            }
        }

        public string yyG3SJKZDMC
        {
            get
            {
                return this._yyg3sjkzdmc;
            }
            set
            {
                this._yyg3sjkzdmc = value;
            }
        }

        public string yyInnerText
        {
            get
            {
                return this._yyinnertext;
            }
            set
            {
                this._yyinnertext = value;
            }
        }

        public string yyZWMC
        {
            get
            {
                return this._yyzwmc;
            }
            set
            {
                this._yyzwmc = value;
            }
        }

        /// <summary>
        /// yzpzzldm sorts between yy and zz but belongs to no slot; it starts as null and is stored
        /// without any format check.
        /// </summary>
        public string yzpzzldm
        {
            get
            {
                return this._yzpzzldm;
            }
            set
            {
                this._yzpzzldm = value;
            }
        }

        /// <summary>
        /// zsxmdm is likewise a standalone string with a null start and no link to the zz slot that
        /// follows it.
        /// </summary>
        public string zsxmdm
        {
            get
            {
                return this._zsxmdm;
            }
            set
            {
                this._zsxmdm = value;
            }
        }

        /// <summary>
        /// zz is the last of the twenty-six slots, and its "zz" start completes the pattern, so a
        /// loop from aa to zz sees one default per slot.
        /// </summary>
        public string zz
        {
            get
            {
                return this._zz;
            }
            set
            {
                this._zz = value;
            }
        }

        public string zzG3SJKZDMC
        {
            get
            {
                return this._zzg3sjkzdmc;
            }
            set
            {
                this._zzg3sjkzdmc = value;
            }
        }

        public string zzInnerText
        {
            get
            {
                return this._zzinnertext;
            }
            set
            {
                this._zzinnertext = value;
            }
        }

        public string zzZWMC
        {
            get
            {
                return this._zzzwmc;
            }
            set
            {
                this._zzzwmc = value;
            }
        }

        /// <summary>
        /// Setting XmlnodeChild does not attach the node under XmlnodeFather or check any parent
        /// link. The two references are stored independently, and either may be null.
        /// </summary>
        public XmlNode XmlnodeChild
        {
            get
            {
                return this._xmlnodeChild;
            }
            set
            {
                this._xmlnodeChild = value;
            }
        }

        /// <summary>
        /// XmlnodeFather returns the stored reference itself. It is null until set and is not taken
        /// from XmlnodeChild.ParentNode.
        /// </summary>
        public XmlNode XmlnodeFather
        {
            get
            {
                return this._xmlnodeFather;
            }
            set
            {
                this._xmlnodeFather = value;
            }
        }
    }
}
