/*
 * Carries a DataLt778 instance to handlers through a settable property.
 */
using System;

namespace LT778
{
    public class DataLt778LoadedEventArgs : EventArgs
    {
        public DataLt778 DataLt778 { get; set; }
    }
}
