/*
 * Guards the editor with one process-wide lock: a one-slot semaphore plus a flag recording that it
 * is held. TryEnter takes the slot and sets the flag, while Exit and Reset release it only when
 * the flag is set, so repeated calls do not release twice.
 */
using System.Threading;

namespace Garnevo.Publisher2.WpfUtilities
{
    public static class EditorLock
    {
        private static readonly SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);
        private static bool isLocked;

        public static void Reset()
        {
            if (isLocked)
            {
                isLocked = false;
                semaphore.Release();
            }
        }

        public static bool TryEnter(bool wait = false)
        {
            // With wait true this blocks until the slot frees; otherwise it fails at once if
            // already held.
            if (!semaphore.Wait(wait ? Timeout.Infinite : 0))
            {
                return false;
            }

            isLocked = true;
            return true;
        }

        public static void Exit()
        {
            if (!isLocked)
            {
                return;
            }

            isLocked = false;
            semaphore.Release();
        }

        public static bool IsLocked()
        {
            return isLocked;
        }
    }
}
