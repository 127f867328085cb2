namespace Pelbevio.eTax.OnlineDeclare.CtrlLib
{
    /// <summary>
    /// 按钮控件（FoundationInfomation.CtrlLib.ButtonEx：移入/移出时切换 EnterImage/LeaveImage）
    /// </summary>
    public class ButtonEx : Pelbevio.eTax.FoundationInfomation.CtrlLib.ButtonEx
    {
    }
}
