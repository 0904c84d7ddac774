/*
 * Exception type whose accessors return fixed values: no error text, no web exception, and always
 * a timeout.
 */
using System;
using System.Net;

namespace Errors
{
    public class ServiceException : Exception
    {
        public string GetErrorText()
        {
            return null;
        }

        public bool IsTimeout()
        {
            return true;
        }

        public WebException GetWebException()
        {
            return null;
        }
    }
}
