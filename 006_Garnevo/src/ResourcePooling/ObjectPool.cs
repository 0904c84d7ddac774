/*
 * Abstract base for pooling one reference-type instance per key, where subclasses supply creation,
 * destruction and a static state slot through the four abstract hooks. RentInstance, GetState,
 * GetSharedState and GetEntry return null. Dispose, the Disposed add and remove accessors and the
 * reference-count helpers take no action.
 */
using System;

namespace ResourcePooling
{
	internal abstract class ObjectPool<T> : IDisposable where T : class
	{
		private EventHandler disposedHandler;
		private bool isDisposed;
		private readonly object key;
		private object state;
		private static EventHandler staticHandler;

		protected abstract T createInstance();

		protected abstract void destroyInstance();

		protected abstract object getStaticState();

		protected abstract void setStaticState(object state);

		public event EventHandler Disposed
		{
			add
			{
			}
			remove
			{
			}
		}

		protected T RentInstance()
		{
			return null;
		}

		protected object GetState()
		{
			return null;
		}

		protected object GetSharedState()
		{
			return null;
		}

		private void SetSharedState(object value)
		{
		}

		protected ObjectPool(object key)
		{
		}

		public void Dispose()
		{
		}

		private void AddReference()
		{
		}

		private void RemoveReference()
		{
		}

		private PoolEntry GetEntry()
		{
			return null;
		}

		private static void HandleEvent(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Per-key record that pairs a lock object with a reference count and the pooled instance.
		/// </summary>
		private class PoolEntry
		{
			public readonly object lockObject;
			public uint refCount;
			public T instance;

			public PoolEntry()
			{
			}
		}
	}
}
