/*
 * Holder whose constructor gives dzA a new ProgressManager.
 */
namespace ___codefort
{
    internal class ProgressTaskHolder : ProgressTaskBaseHolder
    {
        public ProgressTaskHolder()
        {
            dzA = new ProgressManager();
        }
    }
}
