/*
 * Checks whether a named system mutex is newly created, retrying up to a given count with a pause
 * between attempts. It keeps the most recently constructed handle for the caller to use or close.
 */
using System.Threading;

namespace PublisherPatcher
{
    class MutexCreator
    {
        private readonly string m_MutexName;
        private readonly uint m_MutexCreationAttemptTimeout;

        public Mutex CreatedMutex { get; private set; }

        public MutexCreator(string mutexName, uint attemptTimeout = 600)
        {
            m_MutexName = mutexName;
            m_MutexCreationAttemptTimeout = attemptTimeout; //in milliseconds
        }

        public bool TryCreateNew(uint attemptsCount)
        {
            for(int i = 0; i < attemptsCount; i++)
            {
                // The pause happens only between attempts, so a single attempt returns at once.
                // The default pause is 600 ms.
                if (i > 0) Thread.Sleep((int) m_MutexCreationAttemptTimeout);
                bool creationResult;
                // Each attempt replaces CreatedMutex, so after a failure it holds a handle to the
                // mutex that already existed.
                CreatedMutex = new Mutex(false, m_MutexName, out creationResult);
                if (creationResult)
                    return true;
            }
            return false;
        }
    }
}
