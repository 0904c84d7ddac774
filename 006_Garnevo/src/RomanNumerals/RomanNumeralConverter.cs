/*
 * Builds resource keys by prefixing a string, and stores a history limit given at construction.
 */
using System.Collections.Generic;

namespace RomanNumerals
{
    internal class RomanNumeralConverter
    {
        readonly int _maxHistory;
        
        public static string FormatNumeral(string key)
        {
            return "resource://model/" + key;
        }

        public RomanNumeralConverter(int maximumHistory)
        {
            _maxHistory = maximumHistory;
        }

        /// <summary>
        /// Each call returns a new, empty list.
        /// </summary>
        public IList<TreeModel.TreeNode> GetNumerals()
        {
            var items = new List<TreeModel.TreeNode>();
            
            return items;
        }

    }
}
