// Stand-in for the core of Microsoft's Composite UI Application Block (CAB): WorkItem and its
// collections (Items, WorkItems, Services, Workspaces, UIExtensionSites, Commands), ModuleInit and
// [ServiceDependency]. Only the members the project calls are here; they do the real work: objects
// added to a WorkItem are built with their dependencies, their [CommandHandler] methods are bound to
// commands by name and their [EventPublication]/[EventSubscription] members join the event broker.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>A constructor parameter or property that receives a service of its type.</summary>
    /// <remarks>A parameter or property of type WorkItem receives the WorkItem the object is built in.</remarks>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, AllowMultiple = false)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
    }

    /// <summary>Base class of a module; the shell application builds it in the root WorkItem and calls Load.</summary>
    public class ModuleInit
    {
        public virtual void Load()
        {
        }
    }

    /// <summary>
    /// A container of the objects of one part of the program. Children see the services, workspaces,
    /// UI extension sites and commands of their parents.
    /// </summary>
    public class WorkItem
    {
        private WorkItem parent;
        private readonly ItemCollection items;
        private readonly WorkItemCollection workItems;
        private readonly ServiceCollection services;
        private readonly WorkspaceCollection workspaces;
        private readonly UIExtensionSiteCollection uiExtensionSites;
        private readonly CommandCollection commands;
        private EventBroker.EventBroker broker;

        public WorkItem()
        {
            items = new ItemCollection(this);
            workItems = new WorkItemCollection(this);
            services = new ServiceCollection(this);
            workspaces = new WorkspaceCollection(this);
            uiExtensionSites = new UIExtensionSiteCollection(this);
            commands = new CommandCollection(this);
        }

        /// <summary>The WorkItem this one was added to; null for the root.</summary>
        public WorkItem Parent
        {
            get { return parent; }
        }

        public ItemCollection Items
        {
            get { return items; }
        }

        public WorkItemCollection WorkItems
        {
            get { return workItems; }
        }

        public ServiceCollection Services
        {
            get { return services; }
        }

        public WorkspaceCollection Workspaces
        {
            get { return workspaces; }
        }

        public UIExtensionSiteCollection UIExtensionSites
        {
            get { return uiExtensionSites; }
        }

        public CommandCollection Commands
        {
            get { return commands; }
        }

        internal WorkItem Root
        {
            get { return parent == null ? this : parent.Root; }
        }

        internal EventBroker.EventBroker Broker
        {
            get
            {
                WorkItem root = Root;
                if (root.broker == null)
                {
                    root.broker = new EventBroker.EventBroker();
                }
                return root.broker;
            }
        }

        internal void AttachTo(WorkItem parentWorkItem)
        {
            parent = parentWorkItem;
        }

        /// <summary>Called once the WorkItem has its parent and its dependencies.</summary>
        protected virtual void OnInitialized()
        {
        }

        internal void Initialize()
        {
            OnInitialized();
        }

        internal object Build(Type type)
        {
            return Builder.Build(this, type);
        }
    }

    /// <summary>The objects held by a WorkItem.</summary>
    public class ItemCollection
    {
        private readonly WorkItem owner;
        private readonly List<object> list = new List<object>();

        internal ItemCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        /// <summary>Builds a new T with its dependencies and adds it.</summary>
        public T AddNew<T>()
        {
            return (T)AddNew(typeof(T));
        }

        /// <summary>Builds a new object of the given type with its dependencies and adds it.</summary>
        public object AddNew(Type type)
        {
            object item = owner.Build(type);
            Store(item);
            return item;
        }

        /// <summary>Adds an existing object, giving it its dependencies first.</summary>
        public T Add<T>(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            if (!list.Contains(item))
            {
                Builder.BuildUp(owner, item);
                Store(item);
            }
            return item;
        }

        public bool Remove(object item)
        {
            return list.Remove(item);
        }

        /// <summary>The held objects that are of type T.</summary>
        public ICollection<T> FindByType<T>()
        {
            List<T> found = new List<T>();
            foreach (object item in list)
            {
                if (item is T)
                {
                    found.Add((T)item);
                }
            }
            return found;
        }

        private void Store(object item)
        {
            list.Add(item);
            IComponent component = item as IComponent;
            if (component != null)
            {
                // A disposed control or component leaves the WorkItem with its disposal.
                component.Disposed += delegate { list.Remove(component); };
            }
        }
    }

    /// <summary>The child WorkItems of a WorkItem.</summary>
    public class WorkItemCollection
    {
        private readonly WorkItem owner;
        private readonly List<WorkItem> list = new List<WorkItem>();

        internal WorkItemCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        /// <summary>Creates a child WorkItem of type T, gives it its dependencies and initializes it.</summary>
        public T AddNew<T>() where T : WorkItem, new()
        {
            T child = new T();
            child.AttachTo(owner);
            Builder.BuildUp(child, child);
            list.Add(child);
            child.Initialize();
            return child;
        }
    }

    /// <summary>Services by type; a WorkItem also finds the services of its parents.</summary>
    public class ServiceCollection
    {
        private readonly WorkItem owner;
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        internal ServiceCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        public void Add<TService>(TService serviceInstance)
        {
            Add(typeof(TService), serviceInstance);
        }

        private void Add(Type serviceType, object serviceInstance)
        {
            if (serviceInstance == null)
            {
                throw new ArgumentNullException("serviceInstance");
            }
            if (services.ContainsKey(serviceType))
            {
                throw new ArgumentException("A service of type " + serviceType.FullName + " is already registered.");
            }
            services.Add(serviceType, serviceInstance);
        }

        /// <summary>The service of type TService, or null if neither this WorkItem nor a parent has one.</summary>
        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService));
        }

        public object Get(Type serviceType)
        {
            for (WorkItem wi = owner; wi != null; wi = wi.Parent)
            {
                object service;
                if (wi.Services.services.TryGetValue(serviceType, out service))
                {
                    return service;
                }
            }
            return null;
        }
    }

    /// <summary>Workspaces by name; a WorkItem also finds the workspaces of its parents.</summary>
    public class WorkspaceCollection : IEnumerable<KeyValuePair<string, IWorkspace>>
    {
        private readonly WorkItem owner;
        private readonly Dictionary<string, IWorkspace> workspaces = new Dictionary<string, IWorkspace>();

        internal WorkspaceCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        public IWorkspace this[string name]
        {
            get
            {
                IWorkspace workspace = Find(name);
                if (workspace == null)
                {
                    throw new KeyNotFoundException("No workspace named '" + name + "' is registered.");
                }
                return workspace;
            }
        }

        public void Add(IWorkspace workspace, string name)
        {
            if (workspace == null)
            {
                throw new ArgumentNullException("workspace");
            }
            workspaces.Add(name, workspace);
        }

        internal bool Contains(string name)
        {
            return Find(name) != null;
        }

        internal IWorkspace Find(string name)
        {
            for (WorkItem wi = owner; wi != null; wi = wi.Parent)
            {
                IWorkspace workspace;
                if (wi.Workspaces.workspaces.TryGetValue(name, out workspace))
                {
                    return workspace;
                }
            }
            return null;
        }

        /// <summary>The workspaces registered in this WorkItem itself.</summary>
        public IEnumerator<KeyValuePair<string, IWorkspace>> GetEnumerator()
        {
            return workspaces.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
