/*
 * Serializes as an "Attrib" tree node with a DateTime Value field, and answers every statistic
 * request with the same fixed query result.
 */
using System;
using System.Windows.Threading;
using Garnevo.Statistics.ServerProxy;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Garnevo.Statistics.AttribToStringConverter;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Publisher2.Data.Model.Parsers.Verification;
using Garnevo.Publisher2.Data.Model.Constants;
using AttributeModels;

namespace TimerAttributes
{
    [SerializeTreeNode(TreeNodeName = "Attrib")]
    class TimerAttribute : AttributeNode
    {
        /// <summary>
        /// Being static, this one DispatcherTimer slot is shared by every instance; nothing here
        /// assigns it.
        /// </summary>
        static DispatcherTimer _timer;

        [SerializeNodeField(NodeFieldName = "Value")]
        public DateTime Value { get; set; }

        public override StatisticAttribute CreateStatisticAttribute()
        {
            // The int array and the sessionID data are fixed values, so each call gives an equal
            // result whatever Value holds.
            FSharpCustomQueryResult cmd = new FSharpCustomQueryResult(new int[]{ 4, 2, 0, 0 }, new object[]{ new[]{ new FSharpCustomQueryData("sessionID", 72844) } });
            return cmd;
        }
    }
}
