/*
 * A non-text entry in a text item list that carries two settable flags: whether it joins word
 * parts and whether it separates lines.
 */
namespace Garnevo.Shared.Domain.DAL.Text
{
    using System.Diagnostics;

    [DebuggerDisplay("{_DebuggerDisplayString}")]
    public class TextStuffItem : TextItemBase
    {
        private bool joinsWordParts;
        private bool separatesLines;

        public bool JoinsWordParts
        {
            get { return this.joinsWordParts; }
            set { this.joinsWordParts = value; }
        }

        public bool SeparatesLines
        {
            get { return this.separatesLines; }
            set { this.separatesLines = value; }
        }

        /// <summary>
        /// True only when both flags are set; either flag alone gives false.
        /// </summary>
        public bool IsWordBreakHyphen => this.JoinsWordParts && this.SeparatesLines;
    }
}
