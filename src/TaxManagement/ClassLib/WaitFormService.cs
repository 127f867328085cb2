/*
 * Shows a WaitForm dialog on a thread of its own while the caller keeps running, through one
 * lazily created instance. CreateForm starts a thread that builds the form and runs it modally,
 * which gives that thread its own message loop. CloseForm posts the close and dispose onto that
 * form's thread and clears the shared fields. Calls are expected in pairs: CreateWaitForm, then
 * CloseWaitForm.
 */
using System;
using Pelbevio.eTax.TaxManagement.ClassLib;

namespace Pelbevio.eTax.TaxManagement.ClassLib
{
    /// <summary>
    /// 加载等待动画
    /// </summary>
    public class WaitFormService
    {
        private static WaitFormService _instance;

        public static void CreateWaitForm()
        {
            Instance.CreateForm();
        }

        public static void CloseWaitForm()
        {
            Instance.CloseForm();
        }

        public static WaitFormService Instance
        {
            get
            {
                // Double-checked locking on syncLock means concurrent first calls still create
                // only one instance.
                if (_instance == null)
                    lock (syncLock)
                        if (_instance == null)
                        {
                            _instance = new WaitFormService();
                        }

                return _instance;
            }
        }


        private System.Threading.Thread waitThread;
        private WaitForm waitForm;

        private WaitFormService()
        {
        }

        public void CreateForm()
        {
            // When an earlier thread exists, only the reference to its form is dropped; that
            // dialog is not closed here.
            if (waitThread != null)
            {
                try
                {
                    waitForm = null;
                }
                catch (Exception)
                {
                }
            }

            waitThread = new System.Threading.Thread(() =>
                                                     {
                                                         waitForm = new WaitForm();
                                                         waitForm.ShowDialog();
                                                     });
            waitThread.Start();
            // waitForm is assigned on the new thread. The 100 ms pause gives that thread time to
            // do so before the caller continues.
            System.Threading.Thread.Sleep(100);
        }

        public void CloseForm()
        {
            if (waitThread != null)
            {
                try
                {
                    waitThread = null;
                    if (waitForm != null)
                    {
                        // The form belongs to the wait thread: it is closed there.
                        WaitForm form = waitForm;
                        // A form may only be touched on the thread that created it, so BeginInvoke
                        // queues Close and Dispose there and returns at once. Any exception here
                        // is discarded by the empty catch.
                        form.BeginInvoke(new Action(() => { form.Close(); form.Dispose(); }));
                        waitForm = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private static readonly object syncLock = new object();

    }
}
