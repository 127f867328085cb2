/*
 * Logs an exception and then shows its message in an error box. The nested class can be reached
 * only from OverdueDeclarationForm.
 */
using System;
using Pelbevio.eTax.Common.Utility;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public partial class OverdueDeclarationForm
    {
        /// <summary>
        /// 显示并记录异常
        /// </summary>
        private static class ShowException
        {
            public static void Show(Exception ex)
            {
                Log.Error(ex);
                MessageEx.ShowErrorMsg(ex.Message);
            }
        }
    }
}
