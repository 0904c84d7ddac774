/*
 * Evaluates a flat boolean expression in which "||" separates OR groups and "$$" separates the
 * AND-ed members of one group, with no brackets. getSource lists the members in reading order so
 * the caller can work out each member's truth, and calculate takes those truths back in that same
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garnevo.Publication.Tools.PropertiesConverter
{
    class LogicCalculator
    {
        private string expression;
        public LogicCalculator(string expression)
        {
            this.expression = expression;
        }

        public string[] getSource()
        {
            List<string> result = new List<string>();
            foreach (string context in expression.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (string otherwise in context.Split(new string[] { "$$" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    result.Add(otherwise);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// values needs one entry per member from getSource, in the same order. For "a$$b||c" with
        /// {true, false, true}, the first group gives false and the second gives true, so the
        /// result is true.
        /// </summary>
        public bool calculate(bool[] values)
        {
            int n = 0;
            string[] contextArray = expression.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
            bool result = false;
            foreach (string context in contextArray)
            {
                string[] otherwiseArray = context.Split(new string[] { "$$" }, StringSplitOptions.RemoveEmptyEntries);
                bool contextResult = true;
                foreach (string otherwise in otherwiseArray)
                {
                    contextResult = values[n++] && contextResult;
                }
                result = result || contextResult;
            }
            return result;
        }
    }
}
