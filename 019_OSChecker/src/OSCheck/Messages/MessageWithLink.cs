/*
 * A sentence with one span marked as a link, split into three pieces for display. For example,
 * "Get it here now" with start 7 and length 4 gives "Get it", "here" and "now". Each outer piece
 * is trimmed on the side that faces the link.
 */
namespace OSChecker.OSCheck.Messages
{
    internal class MessageWithLink : MessageBase
    {
        private readonly string m_Message;
        private readonly int m_LinkStart;
        private readonly int m_LinkLength;

        public string ActualLink { get; private set; }

        public MessageWithLink(string message, int linkStart, int linkLength, string actualLink)
        {
            m_Message = message;
            m_LinkStart = linkStart;
            m_LinkLength = linkLength;
            ActualLink = actualLink;
        }

        public string GetLinkText()
        {
            return m_Message.Substring(m_LinkStart, m_LinkLength);
        }

        public string GetTextBeforeLink()
        {
            return m_Message.Substring(0, m_LinkStart).TrimEnd();
        }

        public string GetTextAfterLink()
        {
            return m_Message.Substring(m_LinkStart + m_LinkLength, m_Message.Length - m_LinkStart - m_LinkLength).TrimStart();
        }
    }
}
