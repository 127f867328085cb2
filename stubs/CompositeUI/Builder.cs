// Part of the stand-in for Microsoft's Composite UI Application Block (with ObjectBuilder): how a
// WorkItem builds the objects added to it. Constructors marked [InjectionConstructor] (or the only
// public one) get their parameters from the WorkItem; properties marked [CreateNew] get a newly built
// object and [ServiceDependency] ones a service; then [CommandHandler] methods are bound to their
// commands, [EventPublication]/[EventSubscription] members join the event broker, and workspaces
// held by a control are registered under their control Name.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    internal static class Builder
    {
        private const BindingFlags InstanceMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Build(WorkItem workItem, Type type)
        {
            ConstructorInfo ctor = ChooseConstructor(type);
            ParameterInfo[] parameters = ctor.GetParameters();
            object[] args = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                ParameterInfo p = parameters[i];
                if (p.IsDefined(typeof(CreateNewAttribute), false))
                {
                    args[i] = workItem.Items.AddNew(p.ParameterType);
                }
                else
                {
                    args[i] = Resolve(workItem, p.ParameterType, type);
                }
            }
            object item = null;
            try
            {
                item = ctor.Invoke(args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            BuildUp(workItem, item);
            return item;
        }

        public static void BuildUp(WorkItem workItem, object item)
        {
            Type type = item.GetType();
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                if (property.IsDefined(typeof(CreateNewAttribute), true))
                {
                    property.SetValue(item, workItem.Items.AddNew(property.PropertyType), null);
                }
                else if (property.IsDefined(typeof(ServiceDependencyAttribute), true))
                {
                    property.SetValue(item, Resolve(workItem, property.PropertyType, type), null);
                }
            }

            foreach (MethodInfo method in type.GetMethods(InstanceMembers))
            {
                foreach (CommandHandlerAttribute handler in method.GetCustomAttributes(typeof(CommandHandlerAttribute), true))
                {
                    EventHandler call = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), item, method);
                    workItem.Commands[handler.CommandName].ExecuteAction += call;
                }
                foreach (EventSubscriptionAttribute subscription in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                {
                    workItem.Broker.Subscribe(subscription.Topic, item, method, subscription.Thread);
                }
            }

            foreach (EventInfo ev in type.GetEvents(InstanceMembers))
            {
                foreach (EventPublicationAttribute publication in ev.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    workItem.Broker.AddPublication(publication.Topic, item, ev, publication.Scope);
                }
            }

            Control control = item as Control;
            if (control != null)
            {
                RegisterWorkspaces(workItem, control);
            }
        }

        private static void RegisterWorkspaces(WorkItem workItem, Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                IWorkspace workspace = child as IWorkspace;
                if (workspace != null && !string.IsNullOrEmpty(child.Name) && !workItem.Workspaces.Contains(child.Name))
                {
                    workItem.Workspaces.Add(workspace, child.Name);
                }
                RegisterWorkspaces(workItem, child);
            }
        }

        private static object Resolve(WorkItem workItem, Type dependencyType, Type builtType)
        {
            if (dependencyType.IsAssignableFrom(workItem.GetType()))
            {
                return workItem;
            }
            object service = workItem.Services.Get(dependencyType);
            if (service == null)
            {
                // A missing service ends the build with InvalidOperationException in this stub,
                // whereas Composite UI reports a missing required service with its
                // ServiceMissingException.
                throw new InvalidOperationException("Building " + builtType.FullName + " needs a service of type " + dependencyType.FullName + ", which is not registered.");
            }
            return service;
        }

        private static ConstructorInfo ChooseConstructor(Type type)
        {
            ConstructorInfo[] ctors = type.GetConstructors();
            foreach (ConstructorInfo ctor in ctors)
            {
                if (ctor.IsDefined(typeof(InjectionConstructorAttribute), false))
                {
                    return ctor;
                }
            }
            foreach (ConstructorInfo ctor in ctors)
            {
                if (ctor.GetParameters().Length == 0)
                {
                    return ctor;
                }
            }
            if (ctors.Length == 1)
            {
                return ctors[0];
            }
            throw new InvalidOperationException("Cannot choose a constructor of " + type.FullName + ": mark one with [InjectionConstructor].");
        }
    }
}
