/*
 * Wraps an Action behind a private constructor, so instances come only from the static Create
 * method.
 */
using System;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using System.Threading.Tasks;

namespace DeferredTasks
{
    class DeferredTask
    {
        /// <summary>
        /// Starts as null; the task's result type is an Exception rather than nothing.
        /// </summary>
        private Task<Exception> _task = null;

        private readonly Action _action;

        private DeferredTask(Action action)
        {
        }

        public void Start()
        {
        }

        public void Wait()
        {
        }

        public static DeferredTask Create(Action action)
        {
            // default(DeferredTask) is null for this class type.
            return default(DeferredTask);
        }

        private Exception RunAction()
        {
            return default(Exception);
        }
    }
}
