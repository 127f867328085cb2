/*
 * Builds business-logic objects for the online verification module by picking one of two
 * implementations of each IBLL interface, based on the shared static setting
 * PublicInfo.DataSourceType. Every factory method reads that setting when it is called and returns
 * a new object: the BLL class when the source is DB, or the BLLWCF class when it is WCF. Any other
 * value makes the method throw, so the setting must hold one of these two values whenever a
 * factory method runs. Callers depend only on the interface, so changing the setting changes which
 * implementation later calls receive.
 */
using System;
using Pelbevio.eTax.Common.Model;
namespace Pelbevio.eTax.OnlineVerify.BLLFactory
{
    /// <summary>
    /// Holds only static factory methods, and each one repeats the same two-way switch, so a new
    /// data source value has to be added as a case in every method.
    /// </summary>
    public sealed class BLLInstance
    {
        /// <summary>
        /// Returns a new file manager on each call with no caching, so two calls give two separate
        /// objects.
        /// </summary>
        public static Pelbevio.eTax.OnlineVerify.IBLL.IOV_FileManager CreateOV_FileManager()
        {
            // The setting is read on every call, so changing it affects only objects created after
            // the change.
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.DB:
                    return new Pelbevio.eTax.OnlineVerify.BLL.OV_FileManager();
                case EnumDataSourceType.WCF:
                    return new Pelbevio.eTax.OnlineVerify.BLLWCF.OV_FileManager();
                // The message is the setting's name followed directly by its current value; for an
                // unnamed enum value 2, the text ends in "DataSourceType2".
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// Same DB/WCF choice as above, made fresh on each call.
        /// </summary>
        public static Pelbevio.eTax.OnlineVerify.IBLL.IOV_GoodsDataZZ CreateOV_GoodsDataZZ()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.DB:
                    return new Pelbevio.eTax.OnlineVerify.BLL.OV_GoodsDataZZ();
                case EnumDataSourceType.WCF:
                    return new Pelbevio.eTax.OnlineVerify.BLLWCF.OV_GoodsDataZZ();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static Pelbevio.eTax.OnlineVerify.IBLL.IOV_Parameter CreateOV_Parameter()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.DB:
                    return new Pelbevio.eTax.OnlineVerify.BLL.OV_Parameter();
                case EnumDataSourceType.WCF:
                    return new Pelbevio.eTax.OnlineVerify.BLLWCF.OV_Parameter();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static Pelbevio.eTax.OnlineVerify.IBLL.IOV_Question CreateOV_Question()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.DB:
                    return new Pelbevio.eTax.OnlineVerify.BLL.OV_Question();
                case EnumDataSourceType.WCF:
                    return new Pelbevio.eTax.OnlineVerify.BLLWCF.OV_Question();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static Pelbevio.eTax.OnlineVerify.IBLL.IOV_TaxDataYS CreateOV_TaxDataYS()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.DB:
                    return new Pelbevio.eTax.OnlineVerify.BLL.OV_TaxDataYS();
                case EnumDataSourceType.WCF:
                    return new Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataYS();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        public static Pelbevio.eTax.OnlineVerify.IBLL.IOV_TaxDataZZ CreateOV_TaxDataZZ()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.DB:
                    return new Pelbevio.eTax.OnlineVerify.BLL.OV_TaxDataZZ();
                case EnumDataSourceType.WCF:
                    return new Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataZZ();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
        /// <summary>
        /// A new interface added here needs its own method with the same DB and WCF cases and the
        /// same default throw.
        /// </summary>
        public static Pelbevio.eTax.OnlineVerify.IBLL.IOV_TaxDataNet CreateOV_TaxDataNet()
        {
            switch (PublicInfo.DataSourceType)
            {
                case EnumDataSourceType.DB:
                    return new Pelbevio.eTax.OnlineVerify.BLL.OV_TaxDataNet();
                case EnumDataSourceType.WCF:
                    return new Pelbevio.eTax.OnlineVerify.BLLWCF.OV_TaxDataNet();
                default:
                    throw new Exception("Common.Model.PublicInfo.DataSourceType" + PublicInfo.DataSourceType.ToString());
            }
        }
    }
}
