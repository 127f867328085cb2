namespace ZSSLLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;

    internal sealed partial class _DZssLEvents_EventProvider : _DZssLEvents_Event, IDisposable
    {
        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        // Methods
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Init looks up, on the container passed to the constructor, the connection point
            // matching this interface ID, so it relies on the constructor having run first.
            Guid riid = new Guid(new byte[] {
                0x70, 0x67, 0xc9, 0xa9, 0xa8, 0x6a, 220, 0x44, 0x83, 0x52, 0x9a, 0xbf, 0x89, 0x52, 190, 0x9c
            });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = (IConnectionPoint)ppCP;
            // The helper list starts empty here, so it exists only after Init has run.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The cast fails with InvalidCastException if the object is not an
        /// IConnectionPointContainer; no connection point is fetched until Init runs.
        /// </summary>
        public _DZssLEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            this.Release();
            // Release has already done the cleanup, so the GC must not run the finalizer again.
            GC.SuppressFinalize(this);
        }

        ~_DZssLEvents_EventProvider()
        {
            // Runs only when Dispose was never called, because Dispose suppresses finalization.
            this.Release();
        }

        private void Release()
        {
            // Because of the null check and the reset below, a repeated call or a call before Init
            // does nothing.
            if (this.m_ConnectionPoint != null)
            {
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
            }
        }
    }
}
