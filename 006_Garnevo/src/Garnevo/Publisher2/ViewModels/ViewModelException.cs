/*
 * Exception for view-model failures that implements ITypedException with a fixed decoded Type
 * string. Its constructors forward the message and an optional inner exception.
 */
using System;
using ___codefort;

namespace Garnevo.Publisher2.ViewModels
{
    internal class ViewModelException : Exception, ITypedException
    {
        public ViewModelException(string message) : base(message)
        {
            ;
        }

        public ViewModelException(string message, Exception innerEx) : base(message, innerEx)
        {
            ;
        }

        public string Type
        {
            get
            {
                return StringDecoder.Decode("iVZHrP[ZSzG\\ZOKVPQ");
            }
        }
    }
}
