// Part of the stand-in for Microsoft's Composite UI Application Block: named commands. A method
// marked [CommandHandler("name")] on an object added to a WorkItem runs when Commands["name"] is
// executed. Commands are shared by the whole WorkItem tree, so a toolbar in the root WorkItem runs
// the handlers of the modules' child WorkItems.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI.Commands
{
    /// <summary>Binds the method to the command of the given name.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandHandlerAttribute : Attribute
    {
        private readonly string commandName;

        public CommandHandlerAttribute(string commandName)
        {
            this.commandName = commandName;
        }

        public string CommandName
        {
            get { return commandName; }
        }
    }

    /// <summary>A named command; its handlers receive the command itself as sender.</summary>
    public class Command
    {
        private readonly string name;

        public Command(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>The handlers bound to this command.</summary>
        public event EventHandler ExecuteAction;

        /// <summary>Runs every handler bound to this command, in the order they were bound.</summary>
        public virtual void Execute()
        {
            EventHandler handlers = ExecuteAction;
            if (handlers != null)
            {
                int outer = CurrentExecution;
                CurrentExecution = ++executions;
                try
                {
                    handlers(this, EventArgs.Empty);
                }
                finally
                {
                    CurrentExecution = outer;
                }
            }
        }

        private static int executions;

        /// <summary>The number of the execution whose handlers are running (each Execute has its own), 0 outside one.</summary>
        public static int CurrentExecution { get; private set; }
    }

    /// <summary>The commands of a WorkItem tree, by name.</summary>
    public class CommandCollection
    {
        private readonly WorkItem owner;
        private readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();

        internal CommandCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        /// <summary>The command of that name; it is created in the root WorkItem on first use.</summary>
        public Command this[string name]
        {
            get
            {
                if (name == null)
                {
                    throw new ArgumentNullException("name");
                }
                for (WorkItem wi = owner; wi != null; wi = wi.Parent)
                {
                    Command found;
                    if (wi.Commands.commands.TryGetValue(name, out found))
                    {
                        return found;
                    }
                }
                Command command = new Command(name);
                owner.Root.Commands.commands.Add(name, command);
                return command;
            }
        }
    }
}
