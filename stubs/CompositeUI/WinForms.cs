// Part of the stand-in for Microsoft's Composite UI Application Block: the Windows Forms workspaces
// (DeckWorkspace shows the latest smart part filling the control, with a close for it; WindowWorkspace shows each smart
// part in its own window over an owner form) and FormShellApplication, which starts the program.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Microsoft.Practices.CompositeUI.WinForms
{
    /// <summary>A control that shows its smart parts one over the other, the latest shown in front.</summary>
    public class DeckWorkspace : Control, IWorkspace
    {
        private readonly List<object> smartParts = new List<object>();
        private readonly Dictionary<object, ISmartPartInfo> infos = new Dictionary<object, ISmartPartInfo>();
        private object activeSmartPart;
        // the workspace's close: closes (disposes) the smart part in front, as a workspace's Close(smartPart) does
        private readonly Button closeButton = new Button { Text = "×", Size = new Size(24, 22), Anchor = AnchorStyles.Top | AnchorStyles.Right, Visible = false };

        /// <summary>Whether the workspace offers its close for the smart part in front.</summary>
        public bool ShowsClose { get; set; }

        public DeckWorkspace()
        {
            closeButton.Click += delegate { Close(activeSmartPart); };
            Controls.Add(closeButton);
        }

        public object ActiveSmartPart
        {
            get { return activeSmartPart; }
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return smartParts.AsReadOnly(); }
        }

        /// <summary>Closes the smart part: it leaves the workspace and is disposed.</summary>
        public void Close(object smartPart)
        {
            Control control = smartPart as Control;
            if (control != null && smartParts.Contains(control))
            {
                control.Dispose();
            }
        }

        public void Show(object smartPart)
        {
            Control control = smartPart as Control;
            if (control == null)
            {
                throw new ArgumentException("A DeckWorkspace shows controls only.", "smartPart");
            }
            closeButton.Location = new Point(Width - closeButton.Width, 0);
            closeButton.Visible = ShowsClose;
            if (!smartParts.Contains(control))
            {
                smartParts.Add(control);
                control.Dock = DockStyle.Fill;
                // Sized to the deck before it is added: under Mono a form the smart part hosts raises Shown while it is
                // added, before the deck lays it out, and its setup dialogs would run over a part of the old size.
                control.Bounds = DisplayRectangle;
                control.Disposed += OnSmartPartDisposed;
                Controls.Add(control);
            }
            activeSmartPart = control;
            control.Visible = true;
            control.BringToFront();
            closeButton.BringToFront();
            foreach (Control other in smartParts)
            {
                if (other != control)
                {
                    other.Visible = false;
                }
            }
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            if (!smartParts.Contains(smartPart))
            {
                throw new ArgumentException("The smart part is not in this workspace.", "smartPart");
            }
            infos[smartPart] = smartPartInfo;
        }

        private void OnSmartPartDisposed(object sender, EventArgs e)
        {
            smartParts.Remove(sender);
            infos.Remove(sender);
            if (activeSmartPart == sender)
            {
                // The smart part shown before it comes back to the front.
                activeSmartPart = null;
                closeButton.Visible = false;
                if (smartParts.Count > 0)
                {
                    Show(smartParts[smartParts.Count - 1]);
                }
            }
        }
    }

    /// <summary>Shows each smart part in its own window, owned by the given form.</summary>
    public class WindowWorkspace : IWorkspace
    {
        private readonly IWin32Window owner;
        private readonly List<object> smartParts = new List<object>();
        private readonly Dictionary<object, Form> windows = new Dictionary<object, Form>();
        private object activeSmartPart;

        public WindowWorkspace(IWin32Window owner)
        {
            this.owner = owner;
        }

        public object ActiveSmartPart
        {
            get { return activeSmartPart; }
        }

        public ReadOnlyCollection<object> SmartParts
        {
            get { return smartParts.AsReadOnly(); }
        }

        public void Show(object smartPart)
        {
            Control control = smartPart as Control;
            if (control == null)
            {
                throw new ArgumentException("A WindowWorkspace shows controls only.", "smartPart");
            }
            Form window;
            if (!windows.TryGetValue(control, out window))
            {
                window = new Form();
                window.Text = control.Text;
                window.ShowInTaskbar = false;
                window.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                window.ClientSize = control.Size;
                control.Dock = DockStyle.Fill;
                window.Controls.Add(control);
                window.FormClosed += delegate
                {
                    // Closing the window closes the smart part.
                    smartParts.Remove(control);
                    windows.Remove(control);
                    if (activeSmartPart == control)
                    {
                        activeSmartPart = null;
                    }
                    control.Dispose();
                };
                smartParts.Add(control);
                windows.Add(control, window);
                activeSmartPart = control;
                window.Show(owner);
            }
            else
            {
                activeSmartPart = control;
                window.Activate();
            }
        }

        public void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo)
        {
            Form window;
            if (!windows.TryGetValue(smartPart, out window))
            {
                throw new ArgumentException("The smart part is not in this workspace.", "smartPart");
            }
            if (smartPartInfo != null && smartPartInfo.Title != null)
            {
                window.Text = smartPartInfo.Title;
            }
        }
    }

    /// <summary>
    /// A program whose shell is a form: Run creates the root WorkItem, lets the subclass add its
    /// services, creates the shell form in the root WorkItem (its workspaces are registered under their
    /// control Name), loads the modules of <see cref="Modules"/> in their order and runs the shell.
    /// </summary>
    public abstract class FormShellApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        private readonly List<Type> modules = new List<Type>();
        private TWorkItem rootWorkItem;
        private TShell shell;

        public TWorkItem RootWorkItem
        {
            get { return rootWorkItem; }
        }

        public TShell Shell
        {
            get { return shell; }
        }

        /// <summary>The module classes (subclasses of ModuleInit) to load, in order.</summary>
        public IList<Type> Modules
        {
            get { return modules; }
        }

        public void Run()
        {
            rootWorkItem = new TWorkItem();
            rootWorkItem.Initialize();
            AddServices();
            shell = rootWorkItem.Items.AddNew<TShell>();
            AfterShellCreated();
            new ModuleLoaderService().Load(rootWorkItem, modules);
            Start();
        }

        /// <summary>Adds the services of the root WorkItem before the shell is created.</summary>
        protected virtual void AddServices()
        {
        }

        protected virtual void AfterShellCreated()
        {
        }

        /// <summary>Runs the shell form until it closes.</summary>
        protected virtual void Start()
        {
            Application.Run(shell);
        }
    }
}
