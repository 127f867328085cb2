using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Pelbevio.eTax.Common.DBUtility;
using Pelbevio.eTax.Common.Utility;
using Xunit;

namespace Pelbevio.eTax.Tests.CommonCore
{
    /// <summary>
    /// A copy of the starting database (eTaxDB.db beside the program) in a temp folder, for one test;
    /// PubConstant.ConnectionString points at it until Dispose puts the old value back.
    /// </summary>
    public class StartingDbCopy : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "etax-core-" + Guid.NewGuid().ToString("N"));
        private readonly string savedConnection = PubConstant.ConnectionString;

        public StartingDbCopy()
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "eTaxDB.db");
            File.Copy(Path.Combine(Application.StartupPath, "eTaxDB.db"), file);
            PubConstant.ConnectionString = "Data Source=" + file;
        }

        public void Dispose()
        {
            PubConstant.ConnectionString = savedConnection;
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Runs WinForms code on its own STA thread and waits for it a bounded time. A WinForms timer on that thread
    /// answers the project's message boxes with their buttons (MessageEx's forms: OK, or AskAnswer for frmAskMsg), recording
    /// "type: text" for each, and hands any other form that appears to OnOtherForm once.
    /// </summary>
    public class UiRun
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult AskAnswer = DialogResult.OK;
        public Action<Form> OnOtherForm;
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public void Run(Action body, int timeoutMs = 60000)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally { timer.Stop(); timer.Dispose(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(timeoutMs))
            {
                // The thread is left blocked inside Mono's WinForms, often holding its X11 lock, so nothing later in this
                // process can draw: the runner stops here, and tests/run.sh runs the namespace again in a new process.
                Console.WriteLine("the forms did not finish within " + timeoutMs + " ms; messages: " + string.Join(" | ", Messages)
                    + "; in " + string.Join(" <- ", new System.Diagnostics.StackTrace(1).GetFrames().Select(f => f.GetMethod())
                        .Where(m => m.DeclaringType != null && (m.DeclaringType.Namespace ?? "").StartsWith("Pelbevio"))
                        .Select(m => m.DeclaringType.Name + "." + m.Name)));
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        private void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Visible || seen.Contains(f))
                {
                    continue;
                }
                seen.Add(f);
                if (f is frmMsgBase)
                {
                    RichTextBox text = f.Controls.OfType<RichTextBox>().First();
                    Messages.Add(f.GetType().Name + ": " + text.Text.Replace("\r", "").Replace("\n", " "));
                    // Answered through the box's own button, so an answer the box does not offer fails the test
                    // (frmAskMsg's 否 and 取消 both answer Cancel).
                    DialogResult answer = f is frmAskMsg ? AskAnswer : DialogResult.OK;
                    f.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>())
                        .First(b => b.DialogResult == answer).PerformClick();
                }
                else if (OnOtherForm != null)
                {
                    try
                    {
                        OnOtherForm(f);
                    }
                    catch (Exception ex)
                    {
                        // A form still loading (a setup dialog fetching its lists from the bureau) is handed on again
                        // at the next tick.
                        seen.Remove(f);
                        if (!Messages.Contains("OnOtherForm: " + ex.Message)) Messages.Add("OnOtherForm: " + ex.Message);
                    }
                }
            }
        }
    }
}
