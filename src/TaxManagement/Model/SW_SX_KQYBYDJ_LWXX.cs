/*
 * Stores one record as fifteen string fields, each declared directly above its lowercase
 * pass-through property. Several of the property names (wcjyzmuuid, djxh, lcslid, yxbz, lrrdm,
 * lrrq, xgrdm, xgrq and sjgsdq) also appear on OutboundCertificateInfo. Records of the two types
 * can therefore be related by matching those strings, but this class holds no reference to that
 * type.
 */
using System;

namespace Pelbevio.eTax.TaxManagement.Model
{
    /// <summary>
    /// SW_SX_KQYBYDJ_LWXX类
    /// </summary>

    [Serializable]
    public class SW_SX_KQYBYDJ_LWXX
    {
        /// <summary>
        ///lwuuid
        /// </summary>
        private string _lwuuid;
        /// <summary>
        /// Nothing generates or checks this identifier. A new instance leaves it null until a
        /// caller assigns one.
        /// </summary>
        public string lwuuid { get { return _lwuuid; } set { _lwuuid = value; } }

       

        /// <summary>
        ///wcjyzmuuid
        /// </summary>
        private string _wcjyzmuuid;
        public string wcjyzmuuid { get { return _wcjyzmuuid; } set { _wcjyzmuuid = value; } }

       

        /// <summary>
        ///djxh
        /// </summary>
        private string _djxh;
        public string djxh { get { return _djxh; } set { _djxh = value; } }

       

        /// <summary>
        ///lcslid
        /// </summary>
        private string _lcslid;
        public string lcslid { get { return _lcslid; } set { _lcslid = value; } }

       

        /// <summary>
        ///wcjylwmc
        /// </summary>
        private string _wcjylwmc;
        public string wcjylwmc { get { return _wcjylwmc; } set { _wcjylwmc = value; } }

       

        /// <summary>
        ///wcjylwdd
        /// </summary>
        private string _wcjylwdd;
        public string wcjylwdd { get { return _wcjylwdd; } set { _wcjylwdd = value; } }

       

        /// <summary>
        ///wcjylwyxqxq
        /// </summary>
        private string _wcjylwyxqxq;
        /// <summary>
        /// wcjylwyxqxq and wcjylwyxqxz below are independent strings, and the class enforces no
        /// order or format between them.
        /// </summary>
        public string wcjylwyxqxq { get { return _wcjylwyxqxq; } set { _wcjylwyxqxq = value; } }

       

        /// <summary>
        ///wcjylwyxqxz
        /// </summary>
        private string _wcjylwyxqxz;
        public string wcjylwyxqxz { get { return _wcjylwyxqxz; } set { _wcjylwyxqxz = value; } }

       

        /// <summary>
        ///wcjylwdhtje
        /// </summary>
        private string _wcjylwdhtje;
        /// <summary>
        /// Stored as text exactly as given, so any numeric use needs parsing by the caller.
        /// </summary>
        public string wcjylwdhtje { get { return _wcjylwdhtje; } set { _wcjylwdhtje = value; } }

       

        /// <summary>
        ///yxbz
        /// </summary>
        private string _yxbz;
        public string yxbz { get { return _yxbz; } set { _yxbz = value; } }

       

        /// <summary>
        ///lrrdm
        /// </summary>
        private string _lrrdm;
        /// <summary>
        /// lrrdm, lrrq, xgrdm and xgrq are plain setters, and assigning one does not update the
        /// others. A caller changing xgrdm must set xgrq itself if both should move together.
        /// </summary>
        public string lrrdm { get { return _lrrdm; } set { _lrrdm = value; } }

       

        /// <summary>
        ///lrrq
        /// </summary>
        private string _lrrq;
        public string lrrq { get { return _lrrq; } set { _lrrq = value; } }

       

        /// <summary>
        ///xgrdm
        /// </summary>
        private string _xgrdm;
        public string xgrdm { get { return _xgrdm; } set { _xgrdm = value; } }

       

        /// <summary>
        ///xgrq
        /// </summary>
        private string _xgrq;
        public string xgrq { get { return _xgrq; } set { _xgrq = value; } }

       

        /// <summary>
        ///sjgsdq
        /// </summary>
        private string _sjgsdq;
        public string sjgsdq { get { return _sjgsdq; } set { _sjgsdq = value; } }

    }
}
