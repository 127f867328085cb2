using System.Collections.Generic;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using Pelbevio.eTax.TaxService.Model;
using Pelbevio.eTax.Common.Model;
using Pelbevio.eTax.Common.Utility;
using Pelbevio.eTax.TaxService.BLL;

using Pelbevio.eTax.TaxService.BLLFactory;
using Pelbevio.eTax.Common.BLLFactory;

namespace Pelbevio.eTax.TaxService.ClassLib
{
    public partial class TS_SB_ExtractCheck
    {
        /// <summary>
        /// 申报相关XML文件列表
        /// </summary>
        public static IList<TS_XMLFileInfoEx> XMLList;
    }
}
