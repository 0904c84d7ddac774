/*
 * Exception that reports a fixed type string through ITypedException and carries no message or
 * data of its own.
 */
using System;
using ___codefort;

namespace Garnevo.Publisher2.Statistics
{    
    class StatisticsSequenceOverflowException : ApplicationException, ITypedException
    {
        public string Type { get { return "lK^KVLKV\\LlZNJZQ\\ZpIZMYSPHzG\\ZOKVPQ"; } }
        public StatisticsSequenceOverflowException() : base() { }
    }
}
