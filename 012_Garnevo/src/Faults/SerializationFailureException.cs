/*
 * An exception type that adds no members beyond the base Exception.
 */
using System;

namespace Faults
{
    public class SerializationFailureException : Exception
    {
    }
}
