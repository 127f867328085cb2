/*
 * Implements ISB_PackData by passing the packing work to SB_PackData_Bw, and holds a settable list
 * of XML file info records.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Collections;
using Pelbevio.eTax.Common.IBLL;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.OnlineDeclare.ClassLib;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.OnlineDeclare.CtrlLib;
using Pelbevio.eTax.OnlineDeclare.IBLL;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;
using Pelbevio.eTax.Common.BLLFactory;
using System.Collections.Generic;
using System.IO.Compression;


namespace Pelbevio.eTax.OnlineDeclare.Forms {
    public partial class SB_PackData_SDNew:ISB_PackData {

        private IList<OD_XMLFileInfoEx> dcb;
        /// <summary>
        /// Stores and returns the assigned list reference unchanged, so it stays null until a
        /// caller sets it.
        /// </summary>
        public IList<OD_XMLFileInfoEx> XMLList {
            set { dcb = value; }
            get { return dcb; }
        }

        /// <summary>
        /// 企业所得税报文（新格式）：本期已保存的所得税报表
        /// </summary>
        public string GetBwData(EnumMonthSeasonYear inMSY) {
            // Picks reports through GetReportsLikeBdh with the fixed code 530, then packs them for
            // the given period type with null for Pack's last two arguments.
            return SB_PackData_Bw.Pack(SB_PackData_Bw.GetReportsLikeBdh(530), inMSY, null, null);
        }
        
    }
}
