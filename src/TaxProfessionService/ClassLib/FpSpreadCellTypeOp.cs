/*
 * Turns code/name pairs read from XML lookup files into Spread combo-box cell types. Creating an
 * instance fills two lists through GetSelectEntity, each from its own file under the application
 * start-up folder. The static InitCombo then maps any such list to a combo cell whose stored value
 * is the code and whose shown text is the name.
 */
using System.Collections.Generic;

using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using System.IO;
using FarPoint.Win.Spread;
namespace Pelbevio.eTax.TaxProfessionService.ClassLib
{
    public class FpSpreadCellTypeOp
    {
        #region 注册领域

        /// <summary>
        /// 登记注册类型
        /// </summary>
        public List<SelectEntity> lstDjzcLx = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, "TaxProfessionService\\XMLDB\\DM_DJ_DJZCLX.xml"), "DM_DJ_DJZCLX");

        /// <summary>
        /// 身份类型
        /// </summary>
        public List<SelectEntity> lstIdentity = GetSelectEntity.GetSelectEntityAccoudingType(Path.Combine(Application.StartupPath, "Fpyy\\FpyyXml\\Identity.xml"), "Identity");

        #endregion



        #region 下拉列表初始化

        /// <summary>
        /// 下拉列表初始化
        /// </summary>
        /// <param name="lst"></param>
        public static FarPoint.Win.Spread.CellType.ComboBoxCellType InitCombo(List<SelectEntity> lst)
        {
            // Two parallel arrays share index i, so item i displays lst[i].StrName and stores
            // lst[i].StrCode; an empty list yields a combo with no items.
            string[] strDatasource = new string[lst.Count];
            string[] strDisplay = new string[lst.Count];
            for (int i = 0; i < lst.Count; i++)
            {
                strDatasource[i] = lst[i].StrCode;
                strDisplay[i] = lst[i].StrName;
            }
            FarPoint.Win.Spread.CellType.ComboBoxCellType o_combo = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            o_combo.ItemData = strDatasource;
            o_combo.Items = strDisplay;

            o_combo.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData; //只返回 由itemData 确定的值
            return o_combo;
        }

        #endregion
    }
}
