/*
 * An exception whose only constructor fixes its message to one text.
 */
using System;

namespace ServiceFaults
{
    public class ServiceFaultException : Exception
    {
        public ServiceFaultException()
            : base("Out of memory")
        {
        }
    }
}
