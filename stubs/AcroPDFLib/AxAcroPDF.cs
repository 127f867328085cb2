// Stand-in for AxAcroPDFLib.AxAcroPDF, the Windows Forms host of Adobe Reader's PDF control. No PDF
// renderer is here: the control shows the name of the file it was given, and printWithDialog asks
// for a printer with the standard print dialog and hands the file to the system's print command
// (lp).
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    /// <summary>
    /// Derives from Control rather than AxHost, unlike the real AxAcroPDF wrapper, so no ActiveX
    /// control is created or hosted.
    /// </summary>
    public class AxAcroPDF : Control, ISupportInitialize
    {
        private string fileName;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public virtual bool LoadFile(string fileName)
        {
            string path = LocalPath(fileName);
            if (!File.Exists(path))
            {
                return false;
            }
            this.fileName = path;
            Invalidate();
            return true;
        }

        public virtual void printWithDialog()
        {
            if (fileName == null)
            {
                return;
            }
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                ProcessStartInfo psi = new ProcessStartInfo("lp");
                if (!string.IsNullOrEmpty(dialog.PrinterSettings.PrinterName))
                {
                    psi.Arguments = "-d \"" + dialog.PrinterSettings.PrinterName + "\" ";
                }
                psi.Arguments += "-n " + dialog.PrinterSettings.Copies + " \"" + fileName + "\"";
                psi.UseShellExecute = false;
                try
                {
                    Process.Start(psi);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (fileName != null)
            {
                TextRenderer.DrawText(e.Graphics, Path.GetFileName(fileName), Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private static string LocalPath(string path)
        {
            if (Path.DirectorySeparatorChar == '\\' || string.IsNullOrEmpty(path))
            {
                return path;
            }
            path = path.Replace('\\', '/');
            if (path.Length >= 2 && path[1] == ':' && char.IsLetter(path[0]))
            {
                path = path.Substring(2);
            }
            return path;
        }
    }
}
