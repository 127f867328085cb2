/*
 * Flat container of eighteen string properties, each a direct getter and setter over a private
 * field named with a leading underscore. No member computes anything or checks another, so an
 * instance holds exactly what the caller assigned, and unset properties read null. It is marked
 * [Serializable], so field-based formatters serialize the private fields, and renaming one alters
 * the stored shape.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    [Serializable]
    public class SW_SX_ZLXQGZ_CX
    {
        
                #region Private Variables
                private string _nsrsbh;
                private string _nsrmc;
                /// <summary>
                /// _wfxwbh and _wfxwmc are separate strings with no lookup between them, so
                /// updating one leaves the other as it was.
                /// </summary>
                private string _wfxwbh;
                private string _sswflx;
                private string _wfxwmc;
                private string _sswfsd;
                private string _djr;
                /// <summary>
                /// Nothing parses _djrq, _wszzrq or _xhrq. String ordering goes character by
                /// character, so "9" sorts after "10" unless every value shares one fixed width.
                /// </summary>
                private string _djrq;
                private string _djjg;
                private string _wszzrq;
                private string _zlxqgznr;
                private string _zlxqgzqx;
                private string _zlqxgzzt;
                /// <summary>
                /// _sfgz accepts any value, including null, so any set of allowed values is a
                /// convention of callers.
                /// </summary>
                private string _sfgz;
                private string _xhrq;
                private string _kzztdjlx;
                /// <summary>
                /// _zgswjg and _zgswjgfj share a prefix, but nothing here ties them together, so
                /// setting one never fills or clears the other.
                /// </summary>
                private string _zgswjg;
                private string _zgswjgfj;
                #endregion 
         
                #region Constructors
                /// <summary>
                /// Leaves all fields null. There is no constructor taking values, so instances are
                /// filled after creation.
                /// </summary>
                public SW_SX_ZLXQGZ_CX()
                {
                }
                #endregion Constructors 
         
                #region Public Properties
                public string nsrsbh
                {
                    get { return _nsrsbh; }
                    // Setters store the reference unchanged, with no trimming, case change or
                    // length limit, so surrounding spaces survive into whatever reads the object.
                    set { _nsrsbh = value; }
                }
                public string nsrmc
                {
                    get { return _nsrmc; }
                    set { _nsrmc = value; }
                }
                public string wfxwbh
                {
                    get { return _wfxwbh; }
                    set { _wfxwbh = value; }
                }
                public string sswflx
                {
                    get { return _sswflx; }
                    set { _sswflx = value; }
                }
                public string wfxwmc
                {
                    get { return _wfxwmc; }
                    set { _wfxwmc = value; }
                }
                public string sswfsd
                {
                    get { return _sswfsd; }
                    set { _sswfsd = value; }
                }
                public string djr
                {
                    get { return _djr; }
                    set { _djr = value; }
                }
                public string djrq
                {
                    get { return _djrq; }
                    set { _djrq = value; }
                }
                public string djjg
                {
                    get { return _djjg; }
                    set { _djjg = value; }
                }
                public string wszzrq
                {
                    get { return _wszzrq; }
                    set { _wszzrq = value; }
                }
                public string zlxqgznr
                {
                    get { return _zlxqgznr; }
                    set { _zlxqgznr = value; }
                }
                public string zlxqgzqx
                {
                    get { return _zlxqgzqx; }
                    set { _zlxqgzqx = value; }
                }
                public string zlqxgzzt
                {
                    get { return _zlqxgzzt; }
                    set { _zlqxgzzt = value; }
                }
                public string sfgz
                {
                    get { return _sfgz; }
                    set { _sfgz = value; }
                }
                public string xhrq
                {
                    get { return _xhrq; }
                    set { _xhrq = value; }
                }
                public string kzztdjlx
                {
                    get { return _kzztdjlx; }
                    set { _kzztdjlx = value; }
                }
                public string zgswjg
                {
                    get { return _zgswjg; }
                    set { _zgswjg = value; }
                }
                public string zgswjgfj
                {
                    get { return _zgswjgfj; }
                    set { _zgswjgfj = value; }
                }
                #endregion 
    }
}
