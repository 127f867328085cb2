/*
 * Wraps an object that exposes COM connection points, finds one connection point by a fixed
 * interface id, and releases that connection point when disposed or finalized. Init must run after
 * construction, because it reads the container the constructor stored.
 */
namespace CRYPTOCXLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _DCryptOCXEvents_EventProvider :
        _DCryptOCXEvents_Event,
        IDisposable
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// A failed lookup surfaces as an exception, which leaves both fields below unset.
        /// </summary>
        void Init()
        {
            IConnectionPoint obj = null;
            Guid g = new Guid("95f0a19c-1ce8-4f57-8609-88125e25a9e0");
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out obj);
            this.m_ConnectionPoint = (IConnectionPoint) obj;
            // The helper list starts empty.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public _DCryptOCXEvents_EventProvider(Object container)
        {
            // Throws InvalidCastException unless the object exposes connection points; the lookup
            // itself waits for Init.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void Dispose()
        {
            // Cleanup runs now; suppressing finalization afterwards stops it running again at
            // collection.
            this.Release();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only when Dispose was never called.
        /// </summary>
        ~_DCryptOCXEvents_EventProvider()
        {
            this.Release();
        }

        private void Release()
        {
            // Nulling the field after release makes a second call do nothing. The container
            // reference is left untouched.
            if (this.m_ConnectionPoint != null)
            {
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
            }
        }
    }
}
