// Part of the stand-in for Microsoft's Composite UI Application Block: UI extension sites, named
// places (here a ToolStrip) into which modules add their UI elements.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Practices.CompositeUI.UIElements
{
    /// <summary>A registered site; adding an element puts it into the site's UI element.</summary>
    public class UIExtensionSite
    {
        private readonly object uiElement;

        internal UIExtensionSite(object uiElement)
        {
            this.uiElement = uiElement;
        }

        /// <summary>Adds the element to the site (a ToolStripItem into a ToolStrip site).</summary>
        public TElement Add<TElement>(TElement element)
        {
            ToolStrip strip = uiElement as ToolStrip;
            ToolStripItem item = (object)element as ToolStripItem;
            if (strip != null && item != null)
            {
                strip.Items.Add(item);
                return element;
            }
            throw new ArgumentException("A " + (element == null ? "null" : element.GetType().Name) + " cannot be added to a site of " + uiElement.GetType().Name + ".");
        }
    }

    /// <summary>The UI extension sites by name; a WorkItem also finds the sites of its parents.</summary>
    public class UIExtensionSiteCollection
    {
        private readonly WorkItem owner;
        private readonly Dictionary<string, UIExtensionSite> sites = new Dictionary<string, UIExtensionSite>();

        internal UIExtensionSiteCollection(WorkItem owner)
        {
            this.owner = owner;
        }

        public UIExtensionSite this[string siteName]
        {
            get
            {
                for (WorkItem wi = owner; wi != null; wi = wi.Parent)
                {
                    UIExtensionSite site;
                    if (wi.UIExtensionSites.sites.TryGetValue(siteName, out site))
                    {
                        return site;
                    }
                }
                throw new KeyNotFoundException("No UI extension site named '" + siteName + "' is registered.");
            }
        }

        /// <summary>Registers a UI element (a ToolStrip) as the site of that name.</summary>
        public void RegisterSite(string siteName, object uiElement)
        {
            if (uiElement == null)
            {
                throw new ArgumentNullException("uiElement");
            }
            if (!(uiElement is ToolStrip))
            {
                throw new ArgumentException("Only a ToolStrip can be registered as a site.");
            }
            sites.Add(siteName, new UIExtensionSite(uiElement));
        }
    }
}
