/*
 * Holds eight text values as a plain serializable record with auto-implemented properties. Nothing
 * is converted, checked or defaulted, so every property of a new instance is null, and it then
 * keeps whatever string a caller assigns, empty or not.
 */
namespace Pelbevio.eTax.TaxService.Model
{
    using System;

    /// <summary>
    /// Formatters that honour [Serializable] store the fields behind these auto-properties under
    /// names taken from the property names. Renaming a property therefore changes the serialized
    /// form, not just the public surface.
    /// </summary>
    [Serializable]
    public class DeclarationBasicInfo
    {
        public string nsrsbh
        {
            get;
            set;
        }


        public string nsrmc
        {
            get;
            set;
        }


        public string skssqq
        {
            get;
            set;
        }


        public string skssqz
        {
            get;
            set;
        }


        public string sbsxDm1
        {
            get;
            set;
        }


        public string sbrq1
        {
            get;
            set;
        }


        public string blrysfzjlxDm
        {
            get;
            set;
        }


        public string blrysfzjhm
        {
            get;
            set;
        }
    }
}
