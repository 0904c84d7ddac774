/*
 * Exception type whose ErrorReason accessor returns null in every case.
 */
using System;

namespace ServiceFaults
{
    public class ServiceException : Exception
    {
        public string ErrorReason()
        {
            return null;
        }
    }
}
