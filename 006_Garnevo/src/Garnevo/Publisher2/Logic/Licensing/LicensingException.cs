using System;
using System.Security.Permissions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using ___codefort;

namespace Garnevo.Publisher2.Logic.Licensing
{
    /// <summary> Represente une exception liee a la gestion du service de licences.</summary>
    internal class LicensingException : ApplicationException, ITypedException
    {
        public string Type => "L";

        public LicensingException(string message) : base(message)
        {}
        
        public LicensingException(string message, Exception inner) : base(message, inner)
        {}
    }
}
