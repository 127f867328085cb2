// The forms call this class by its plain name while importing OnlineDeclare.Model as well (whose OD_BB_TBSM is the
// row model); the alias gives every file this one, as the other shared helpers of the OnlineDeclare class library do.
global using OD_BB_TBSM = Pelbevio.eTax.OnlineDeclare.ClassLib.OD_BB_TBSM;

using System.Drawing;
using System.Windows.Forms;
using Pelbevio.eTax.OnlineDeclare.BLLFactory;

namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    /// <summary>
    /// 填表说明
    /// </summary>
    public class OD_BB_TBSM
    {
        /// <summary>
        /// 加载填表说明
        /// </summary>
        /// <param name="inTextBox"></param>
        /// <param name="inBDH"></param>
        public static void LoadTBSM(TextBox inTextBox, int inBDH)
        {
            Model.OD_BB_TBSM model = BLLInstance.CreateOD_BB_TBSM().GetModel(inBDH);

            inTextBox.Text = string.Empty;
            if (model != null)
            {
                inTextBox.Multiline = true;
                inTextBox.ScrollBars = ScrollBars.Vertical;
                inTextBox.ReadOnly = true;
                inTextBox.BackColor = Color.WhiteSmoke;
                //保存时换行为\n，显示的时候显示\r\n
                inTextBox.Text = model.TBSM.Trim().Replace("\n", "\r\n");
            }
        }
    }
}
