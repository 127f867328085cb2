using FarPoint.Win.Spread;
using Pelbevio.eTax.OnlineDeclare.Model;
using Pelbevio.eTax.TaxService.ClassLib;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// XML文件信息类，此类二次封装OD_BB_BXX类信息（其余与 TS_XMLFileInfoEx 相同）
    /// </summary>
    public class OD_XMLFileInfoEx : TS_XMLFileInfoEx
    {
        // 表格基本属性
        private OD_BB_BXX fldOD_BB_BXX;
        /// <summary>
        /// Also copies the form number and short name into TS_BB_BXX, which FpSOperater reads.
        /// </summary>
        public OD_BB_BXX OD_BB_BXX
        {
            get { return this.fldOD_BB_BXX; }
            set
            {
                this.fldOD_BB_BXX = value;
                if (value != null)
                {
                    this.TS_BB_BXX.BDH = value.BDH;
                    this.TS_BB_BXX.BJC = value.BJC;
                }
            }
        }

        // The forms find the entry of a sheet under these names: the sheet's Tag is the form number (BDH), its
        // SheetName/Name the short name (BJC), as FpSOperater.LoadSpreadSheetEx sets them.
        public int bdh { get { return this.TS_BB_BXX.BDH; } }
        public int FpTypeID { get { return this.TS_BB_BXX.BDH; } }
        public int Name { get { return this.TS_BB_BXX.BDH; } }
        public string JSTeaLibPath { get { return this.TS_BB_BXX.BJC; } }
        public string ZDYBBBH { get { return this.TS_BB_BXX.BJC; } }

        /// <summary>
        /// The sheet loaded for this entry (FpSOperater.LoadSpreadSheetEx / LoadSpreadSheetActiveEx set it).
        /// </summary>
        public SheetView Sheet { get; set; }
    }
}
