// Part of the stand-in for Microsoft's Composite UI Application Block: event arguments carrying one
// value.
using System;

namespace Microsoft.Practices.CompositeUI.Utility
{
    public class DataEventArgs<TData> : EventArgs
    {
        private readonly TData data;

        public DataEventArgs(TData data)
        {
            this.data = data;
        }

        public TData Data
        {
            get { return data; }
        }

        public override string ToString()
        {
            return data == null ? string.Empty : data.ToString();
        }
    }
}
