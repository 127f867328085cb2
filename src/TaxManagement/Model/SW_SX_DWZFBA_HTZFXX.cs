/*
 * Plain data holder with eighteen string properties, each reading and writing its own private
 * field with no checks or conversion. Callers fill an instance through the setters and read it
 * back the same way, because nothing here computes, validates or ties fields together. It is
 * marked [Serializable], so a field-based formatter such as BinaryFormatter records the private
 * names below. Renaming one changes the serialized shape even if the property keeps its name.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_DWZFBA_HTZFXX
    {
        
                #region Private Variables
                /// <summary>
                /// Every field starts as null, not an empty string, until its setter runs, so code
                /// reading a property it never set must handle null.
                /// </summary>
                private string _uuid;
                private string _djxh;
                private string _dwzfbauuid;
                private string _htxyhzfzbzDm;
                private string _htxyhzfpzzje;
                private string _htxyhzfpzzfbz;
                /// <summary>
                /// _yzfje and _yzfjebzszDm, like _bcfhje and _bcfhjebzszDm, are separate strings.
                /// Setting one member of such a pair never changes the other, so callers must keep
                /// them in step.
                /// </summary>
                private string _yzfje;
                private string _yzfjebzszDm;
                private string _bcfhje;
                private string _bcfhjebzszDm;
                private string _yjfhrq;
                private string _yxbz;
                private string _lrrDm;
                /// <summary>
                /// Like every field, _lrrq holds raw text with no parsing or format rule, so
                /// readers get back whatever format a caller wrote.
                /// </summary>
                private string _lrrq;
                private string _xgrDm;
                private string _xgrq;
                private string _sjgsdq;
                private string _zfbz2;
                #endregion 
         
                #region Constructors
                /// <summary>
                /// The constructor sets nothing, so a new instance has all eighteen properties
                /// null.
                /// </summary>
                public SW_SX_DWZFBA_HTZFXX()
                {
                }
                #endregion Constructors 
         
                #region Public Properties
                public string uuid
                {
                    get { return _uuid; }
                    // Setters store the value as given and accept null, empty or any length with
                    // no trimming, so validation is left to callers.
                    set { _uuid = value; }
                }
                public string djxh
                {
                    get { return _djxh; }
                    set { _djxh = value; }
                }
                public string dwzfbauuid
                {
                    get { return _dwzfbauuid; }
                    set { _dwzfbauuid = value; }
                }
                public string htxyhzfzbzDm
                {
                    get { return _htxyhzfzbzDm; }
                    set { _htxyhzfzbzDm = value; }
                }
                public string htxyhzfpzzje
                {
                    get { return _htxyhzfpzzje; }
                    set { _htxyhzfpzzje = value; }
                }
                public string htxyhzfpzzfbz
                {
                    get { return _htxyhzfpzzfbz; }
                    set { _htxyhzfpzzfbz = value; }
                }
                /// <summary>
                /// Values stay strings, so arithmetic or comparison needs parsing first. Compared
                /// as strings, two values order by character, so "9" sorts after "10".
                /// </summary>
                public string yzfje
                {
                    get { return _yzfje; }
                    set { _yzfje = value; }
                }
                public string yzfjebzszDm
                {
                    get { return _yzfjebzszDm; }
                    set { _yzfjebzszDm = value; }
                }
                public string bcfhje
                {
                    get { return _bcfhje; }
                    set { _bcfhje = value; }
                }
                public string bcfhjebzszDm
                {
                    get { return _bcfhjebzszDm; }
                    set { _bcfhjebzszDm = value; }
                }
                public string yjfhrq
                {
                    get { return _yjfhrq; }
                    set { _yjfhrq = value; }
                }
                public string yxbz
                {
                    get { return _yxbz; }
                    set { _yxbz = value; }
                }
                public string lrrDm
                {
                    get { return _lrrDm; }
                    set { _lrrDm = value; }
                }
                public string lrrq
                {
                    get { return _lrrq; }
                    set { _lrrq = value; }
                }
                public string xgrDm
                {
                    get { return _xgrDm; }
                    set { _xgrDm = value; }
                }
                public string xgrq
                {
                    get { return _xgrq; }
                    set { _xgrq = value; }
                }
                public string sjgsdq
                {
                    get { return _sjgsdq; }
                    set { _sjgsdq = value; }
                }
                public string zfbz2
                {
                    // Getters return the stored reference directly with no default substitution,
                    // so an unset zfbz2 reads as null.
                    get { return _zfbz2; }
                    set { _zfbz2 = value; }
                }
                #endregion 
    }
}
