// Part of the stand-in for Microsoft's Composite UI Application Block: the event broker. An event
// marked [EventPublication(topic)] on an object added to a WorkItem fires the topic; every method
// marked [EventSubscription(topic)] on objects of the same WorkItem tree is then called with the
// event's sender and arguments (on the user-interface thread when asked for).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>The thread a subscriber is called on.</summary>
    public enum ThreadOption
    {
        /// <summary>The publisher's thread.</summary>
        Publisher,
        /// <summary>The thread that owns the user interface.</summary>
        UserInterface
    }

    /// <summary>Which subscribers a publication reaches.</summary>
    public enum PublicationScope
    {
        /// <summary>All subscribers of the topic in the WorkItem tree.</summary>
        Global
    }

    [AttributeUsage(AttributeTargets.Event, AllowMultiple = true)]
    public sealed class EventPublicationAttribute : Attribute
    {
        private readonly string topic;
        private readonly PublicationScope scope;

        public EventPublicationAttribute(string topic) : this(topic, PublicationScope.Global)
        {
        }

        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            this.topic = topic;
            this.scope = scope;
        }

        public string Topic
        {
            get { return topic; }
        }

        public PublicationScope Scope
        {
            get { return scope; }
        }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class EventSubscriptionAttribute : Attribute
    {
        private readonly string topic;
        private ThreadOption thread = ThreadOption.Publisher;

        public EventSubscriptionAttribute(string topic)
        {
            this.topic = topic;
        }

        public EventSubscriptionAttribute(string topic, ThreadOption threadOption)
        {
            this.topic = topic;
            this.thread = threadOption;
        }

        public string Topic
        {
            get { return topic; }
        }

        public ThreadOption Thread
        {
            get { return thread; }
            set { thread = value; }
        }
    }

    /// <summary>The topics of one WorkItem tree (held by its root).</summary>
    internal sealed class EventBroker
    {
        private sealed class Subscriber
        {
            public WeakReference Target;
            public MethodInfo Method;
            public ThreadOption Thread;
            public SynchronizationContext Context;
        }

        private readonly Dictionary<string, List<Subscriber>> topics = new Dictionary<string, List<Subscriber>>();

        public void Subscribe(string topic, object target, MethodInfo method, ThreadOption thread)
        {
            List<Subscriber> list;
            if (!topics.TryGetValue(topic, out list))
            {
                list = new List<Subscriber>();
                topics.Add(topic, list);
            }
            Subscriber s = new Subscriber();
            s.Target = new WeakReference(target);
            s.Method = method;
            s.Thread = thread;
            // The thread that builds the user interface is the one asked for by UserInterface.
            s.Context = SynchronizationContext.Current;
            list.Add(s);
        }

        /// <summary>Hooks the event so that raising it fires the topic.</summary>
        public void AddPublication(string topic, object publisher, EventInfo ev, PublicationScope scope)
        {
            Type handlerType = ev.EventHandlerType;
            MethodInfo invoke = handlerType.GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            if (ps.Length != 2)
            {
                throw new InvalidOperationException("The published event " + ev.Name + " must take (sender, e).");
            }
            Fire fire = new Fire(this, topic);
            MethodInfo fireMethod = typeof(Fire).GetMethod("Raise");
            Delegate handler = Delegate.CreateDelegate(handlerType, fire, fireMethod);
            ev.AddEventHandler(publisher, handler);
        }

        private sealed class Fire
        {
            private readonly EventBroker broker;
            private readonly string topic;

            public Fire(EventBroker broker, string topic)
            {
                this.broker = broker;
                this.topic = topic;
            }

            public void Raise(object sender, EventArgs e)
            {
                broker.Publish(topic, sender, e);
            }
        }

        public void Publish(string topic, object sender, EventArgs e)
        {
            List<Subscriber> list;
            if (!topics.TryGetValue(topic, out list))
            {
                return;
            }
            foreach (Subscriber s in list.ToArray())
            {
                object target = s.Target.Target;
                Control control = target as Control;
                if (target == null || (control != null && control.IsDisposed))
                {
                    list.Remove(s);
                    continue;
                }
                object[] args = new object[] { sender, e };
                if (s.Thread == ThreadOption.UserInterface && s.Context != null && s.Context != SynchronizationContext.Current)
                {
                    Subscriber call = s;
                    Exception failure = null;
                    s.Context.Send(delegate
                    {
                        try { call.Method.Invoke(target, args); }
                        catch (TargetInvocationException ex) { failure = ex.InnerException; }
                    }, null);
                    if (failure != null)
                    {
                        ExceptionDispatchInfo.Capture(failure).Throw();
                    }
                }
                else
                {
                    try
                    {
                        s.Method.Invoke(target, args);
                    }
                    catch (TargetInvocationException ex)
                    {
                        ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    }
                }
            }
        }
    }
}
