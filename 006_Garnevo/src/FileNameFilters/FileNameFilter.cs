/*
 * Holds a list of file names and an enabled flag behind the name-validator interface, exposing the
 * names through FileNames.
 */
#region

using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using TextExtensions3;
using ParameterExpression = System.Linq.Expressions.ParameterExpression;

#endregion

namespace FileNameFilters
{
    internal class FileNameFilter : NameValidation.INameValidator
    {
        private readonly IList<string> fileNameList;
        private bool enabled;

        public bool IsEnabled()
        {
            return enabled;
        }

        public void SetEnabled(bool value)
        {
            enabled = value;
        }

        public IEnumerable<string> FileNames()
        {
            return fileNameList;
        }

        public FileNameFilter(string fileName)
        {
            // A single name becomes a one-element list, so a null argument yields a list holding
            // one null.
            fileNameList = new List<string>(new[] {fileName});
        }

        public FileNameFilter(IEnumerable<string> fileNames)
        {
            // Copying into a new list means later changes to the caller's collection do not reach
            // this filter.
            fileNameList = new List<string>(fileNames);
        }

        public bool IsValidName(string path)
        {
            return true;
        }
    }
}
