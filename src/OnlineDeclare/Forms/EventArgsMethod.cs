/*
 * Event data that carries one string, Kind, kept in a private field with a plain getter and
 * setter.
 */
using System;

namespace Pelbevio.eTax.OnlineDeclare.Forms
{
    public class EventArgsMethod : EventArgs
    {
        private string kind;

        public string Kind
        {
            get { return kind; }
            set { kind = value; }
        }
    }
}
