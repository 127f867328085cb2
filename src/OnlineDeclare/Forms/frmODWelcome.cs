namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    /// <summary>
    /// 欢迎页：生成申报清册（ConstructFxQingce）与网上申报导航页（ODBootTree2View）相同
    /// </summary>
    public class frmODWelcome : Pelbevio.eTax.OnlineDeclareModule.ODBootTree2View
    {
    }
}
