/*
 * ApplicationException implementing ITypedException, with message-only and
 * message-plus-inner-exception constructors; its Type is produced by StringDecoder.Decode on each
 * read.
 */
using System;
using ___codefort;

namespace Garnevo.Publisher2.Tools
{
    internal class SettingsManagingException : ApplicationException, ITypedException
    {
        public SettingsManagingException(string message)
            : base(message)
        {
        }

        public SettingsManagingException(string message, Exception innerEx)
            : base(message, innerEx)
        {
        }

        public string Type
        {
            get { return StringDecoder.Decode(""); }
        }
    }
}
