using System.Windows.Forms;
using Paway.Windows.Forms;

namespace Pelbevio.eTax.Common.Utility
{
  /// <summary>
  /// 消息接口类
  /// </summary>
  public static class MessageEx
  {
    /// <summary>
    /// 以Ask图标显示消息框，消息框无标题 消息框有【是[Y]】【否[N]】【取消[C]】三个按钮 
    /// 点击【是[Y]】按钮，返回DialogResult.OK 
    /// 点击【否[N]】按钮，返回DialogResult.Cancel（调用处以OK为“是”、Cancel为“否”）
    /// 点击【取消[C]】按钮，返回DialogResult.Cancel 
    /// </summary>
    /// <param name="strContent">消息内容</param>
    /// <returns>点击对应按钮的返回值</returns>
    public static DialogResult ShowAskMsg(string strContent)
    {
      frmAskMsg ask = new frmAskMsg();
      ask.Title = string.Empty;
      ask.Content = strContent;
      return ask.ShowDialog();
    }

    /// <summary>
    /// 以Ask图标显示消息框 消息框有【是[Y]】【否[N]】【取消[C]】三个按钮 
    /// 点击【是[Y]】按钮，返回DialogResult.OK 
    /// 点击【否[N]】按钮，返回DialogResult.Cancel（调用处以OK为“是”、Cancel为“否”）
    /// 点击【取消[C]】按钮，返回DialogResult.Cancel 
    /// </summary>
    /// <param name="strTitle">消息标题</param>
    /// <param name="strContent">消息内容</param>
    /// <returns>点击对应按钮的返回值</returns>
    public static DialogResult ShowAskMsg(string strTitle, string strContent)
    {
      frmAskMsg ask = new frmAskMsg();
      ask.Title = strTitle;
      ask.Content = strContent;
      return ask.ShowDialog();
    }

    /// <summary>
    /// 以error图标显示消息框 消息框有【确认[Q]】一个按钮 
    /// </summary>
    /// <param name="strContent">消息内容</param>
    public static void ShowErrorMsg(string strContent)
    {
      frmErrorMsg ask = new frmErrorMsg();
      ask.Title = string.Empty;
      ask.Content = strContent;
      ask.ShowDialog();
    }

    /// <summary>
    /// 以error图标显示消息框 消息框有【确认[Q]】一个按钮
    /// </summary>
    /// <param name="strTitle">消息标题</param>
    /// <param name="strContent">消息内容</param>
    public static void ShowErrorMsg(string strTitle, string strContent)
    {
      frmErrorMsg ask = new frmErrorMsg();
      ask.Title = strTitle;
      ask.Content = strContent;
      ask.ShowDialog();
    }

    /// <summary>
    /// 以info图标显示消息框 消息框有【确认[Q]】一个按钮 
    /// </summary>
    /// <param name="strContent">消息内容</param>
    public static void ShowInfoMsg(string strContent)
    {
      frmInfoMsg ask = new frmInfoMsg();
      ask.Title = string.Empty;
      ask.Content = strContent;
      ask.ShowDialog();
    }

    /// <summary>
    /// 以info图标显示消息框 消息框有【确认[Q]】一个按钮
    /// </summary>
    /// <param name="strTitle">消息标题</param>
    /// <param name="strContent">消息内容</param>
    public static void ShowInfoMsg(string strTitle, string strContent)
    {
      frmInfoMsg ask = new frmInfoMsg();
      ask.Title = strTitle;
      ask.Content = strContent;
      ask.ShowDialog();
    }

    /// <summary>
    /// 以Info图标显示消息框，内容中的关键字用指定字体与颜色显示 消息框有【确认[Q]】一个按钮
    /// </summary>
    /// <param name="strContent">消息内容</param>
    /// <param name="strKeyText">关键字</param>
    /// <param name="keyFont">关键字字体</param>
    /// <param name="keyColor">关键字颜色</param>
    /// <param name="strMode">显示方式</param>
    public static void frmInfoMsgRichText(string strContent, string strKeyText, System.Drawing.Font keyFont, System.Drawing.Color keyColor, string strMode)
    {
      frmInfoMsg ask = new frmInfoMsg();
      ask.Title = string.Empty;
      ask.Content = strContent;
      ask.MarkKeyText(strKeyText, keyFont, keyColor);
      ask.ShowDialog();
    }

    /// <summary>
    /// 以Ok图标显示消息框 消息框有【确认[Q]】一个按钮 
    /// </summary>
    /// <param name="strContent">消息内容</param>
    public static void ShowOkMsg(string strContent)
    {
      frmOkMsg ask = new frmOkMsg();
      ask.Title = string.Empty;
      ask.Content = strContent;
      ask.ShowDialog();
    }

    /// <summary>
    /// 以Ok图标显示消息框 消息框有【确认[Q]】一个按钮 
    /// </summary>
    /// <param name="strTitle">消息标题</param>
    /// <param name="strContent">消息内容</param>
    public static void ShowOkMsg(string strTitle, string strContent)
    {
      frmOkMsg ask = new frmOkMsg();
      ask.Title = strTitle;
      ask.Content = strContent;
      ask.ShowDialog();
    }

    /// <summary>
    /// 以Warn图标显示消息框 消息框有【确认[Q]】一个按钮 
    /// </summary>
    /// <param name="strContent">消息内容</param>
    public static void ShowWarnMsg(string strContent)
    {
      frmWarnMsg ask = new frmWarnMsg();
      ask.Title = string.Empty;
      ask.Content = strContent;
      ask.ShowDialog();
    }

    /// <summary>
    /// 以Warn图标显示消息框 消息框有【确认[Q]】一个按钮 
    /// </summary>
    /// <param name="strTitle">消息标题</param>
    /// <param name="strContent">消息内容</param>
    public static void ShowWarnMsg(string strTitle, string strContent)
    {
      frmWarnMsg ask = new frmWarnMsg();
      ask.Title = strTitle;
      ask.Content = strContent;
      ask.ShowDialog();
    }
  }
}
