using System.Collections.Generic;
using System.Linq;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// Something the publication preview can be told to do: it takes a call (a SetDataCall or a
    /// command) and says whether it was carried out.
    /// </summary>
    internal interface IFlashCallable
    {
        bool CallFunction(object call);
    }

    /// <summary>
    /// Hands the preview a new block of data for one of its data targets.
    /// </summary>
    internal class SetDataCall
    {
        public SetDataCall(string target, string functionName, string data)
        {
            Target = target;
            FunctionName = functionName;
            Data = data;
        }

        public string Target { get; private set; }
        public string FunctionName { get; private set; }
        public string Data { get; private set; }
    }

    /// <summary>
    /// Asks the preview to draw one page again.
    /// </summary>
    internal class PageNumberCommand
    {
        public PageNumberCommand(int pageNumber)
        {
            PageNumber = pageNumber;
        }

        public int PageNumber { get; private set; }
    }

    /// <summary>
    /// A call that the preview made back to the program: the function it named and its arguments.
    /// </summary>
    internal class FlashCallbackData
    {
        private readonly object[] arguments;

        public FlashCallbackData(string functionName, params object[] arguments)
        {
            FunctionName = functionName;
            this.arguments = arguments ?? new object[0];
        }

        public string FunctionName { get; private set; }

        public IEnumerable<object> GetArguments()
        {
            return arguments;
        }
    }

    /// <summary>
    /// A page number passed by the preview in a callback.
    /// </summary>
    internal class PageNumberArgument
    {
        private readonly int pageNumber;

        public PageNumberArgument(int pageNumber)
        {
            this.pageNumber = pageNumber;
        }

        public int GetPageNumber()
        {
            return pageNumber;
        }
    }

    /// <summary>
    /// The values one page gives the preview: its number and its property values by name.
    /// </summary>
    internal class PageData
    {
        public PageData(int pageNumber, IDictionary<string, object> values)
        {
            PageNumber = pageNumber;
            Values = values;
        }

        public int PageNumber { get; private set; }
        public IDictionary<string, object> Values { get; private set; }
    }
}
