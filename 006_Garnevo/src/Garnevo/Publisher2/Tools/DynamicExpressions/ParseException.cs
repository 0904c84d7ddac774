/*
 * Exception that records the character index where parsing failed; ToString appends it to the
 * message, so "Unknown identifier" at 12 prints "Unknown identifier (at index 12)".
 */
using System;
using System.Linq.Expressions;
using System.Reflection.Emit;


namespace Garnevo.Publisher2.Tools.DynamicExpressions
{
#pragma warning disable 1591

    [Serializable]
    public sealed class ParseException : Exception
    {
        readonly int m_Position;
        public ParseException(string message, int position) : base(message) { this.m_Position = position; }
        public int Position { get { return this.m_Position; } }
        public override string ToString() { return string.Format("{0} (at index {1})", this.Message, this.m_Position); }
    }

#pragma warning restore 1591

}
