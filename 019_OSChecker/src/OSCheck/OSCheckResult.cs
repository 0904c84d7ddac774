/*
 * Holds a check's outcome, fixed at construction, along with a settable dialog title. Messages are
 * kept in the order they are added, which is the order the result dialog stacks them.
 */
using System.Collections.Generic;

namespace OSChecker.OSCheck
{
    public class OSCheckResult
    {
        private readonly List<MessageBase> m_Messages = new List<MessageBase>();

        public bool Success { get; private set; }
        public string Title { get; set; }

        public IEnumerable<MessageBase> Messages
        {
            get
            {
                return m_Messages;
            }
        }

        public OSCheckResult(bool success)
        {
            Success = success;
        }

        public void AddMessage(MessageBase message)
        {
            m_Messages.Add(message);
        }
    }
}
