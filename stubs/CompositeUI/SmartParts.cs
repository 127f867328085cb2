// Part of the stand-in for Microsoft's Composite UI Application Block: smart parts (the views shown
// in workspaces) and the workspace contract.
using System;
using System.Collections.ObjectModel;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>Marks a control as a view that workspaces show.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class SmartPartAttribute : Attribute
    {
    }

    /// <summary>How a workspace presents a smart part.</summary>
    public interface ISmartPartInfo
    {
        string Title { get; }
        string Description { get; }
    }

    public class SmartPartInfo : ISmartPartInfo
    {
        public SmartPartInfo(string title, string description)
        {
            Title = title;
            Description = description;
        }

        public string Title { get; private set; }

        public string Description { get; private set; }
    }

    /// <summary>A place in the window where smart parts are shown.</summary>
    public interface IWorkspace
    {
        /// <summary>The smart part shown last.</summary>
        object ActiveSmartPart { get; }

        /// <summary>The smart parts this workspace holds.</summary>
        ReadOnlyCollection<object> SmartParts { get; }

        /// <summary>Shows the smart part, adding it if the workspace does not hold it yet.</summary>
        void Show(object smartPart);

        /// <summary>Applies the title and description to a smart part this workspace holds.</summary>
        void ApplySmartPartInfo(object smartPart, ISmartPartInfo smartPartInfo);
    }
}
