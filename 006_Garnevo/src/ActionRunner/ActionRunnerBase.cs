/*
 * Defines an abstract action runner that serves as both a plugin and an action notifier. Derived
 * classes list pending and completed action keys, describe each key, and build a run delegate and
 * a compensation delegate for it. The base reports itself enabled and upgradable, and accepts any
 * type. It declares starting and suspended notifications with protected virtual hooks that
 * subclasses may override.
 */
using ItemEvents;
using Registry3;
using Messaging3;
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using App.Plugins;
using Configuration2;
using Events;

namespace ActionRunner
{
	internal abstract class ActionRunnerBase : IActionNotifier, IPlugin
	{
		protected abstract IEnumerable<string> GetPendingActions();

		protected abstract IEnumerable<string> GetCompletedActions();

		protected abstract string DescribeAction(string key);

		protected abstract Action<string> CreateAction(string key);

		/// <summary>
		/// Counterpart of CreateAction for the same key; both delegates take a string argument when
		/// invoked.
		/// </summary>
		protected abstract Action<string> CreateCompensation(string key);

		public event EventHandler<MessageEventArgs> ActionStarting
		{
			add
			{
			}
			remove
			{
			}
		}

		protected ActionRunnerBase()
		{
		}

		public event EventHandler<ItemEventArgs> ActionSuspended
		{
			add
			{
			}
			remove
			{
			}
		}

		public IEnumerable<string> Features
		{
			get { return features; }
		}

		public bool IsEnabled
		{
			get { return true; }
		}

		public IEnumerable<string> CompletedActionNames()
		{
			return null;
		}

		protected virtual bool CanRun()
		{
			return true;
		}

		protected virtual string DisplayName()
		{
			return null;
		}

		protected virtual string Description()
		{
			return null;
		}

		public void Initialize(ArgumentParser arguments)
		{
		}

		public bool CanUpgrade()
		{
			return true;
		}

		/// <summary>
		/// Returns true for every type string, null included, because the argument is never read.
		/// </summary>
		public bool IsSupported(string type)
		{
			return true;
		}

		public void Unload()
		{
		}

		/// <summary>
		/// Subclasses override this to opt out of suspension; the base allows it.
		/// </summary>
		protected virtual bool IsSuspendable()
		{
			return true;
		}

		protected virtual void OnActionStarting(MessageEventArgs messageEventArgs)
		{
		}

		protected virtual void OnActionSuspended(ItemEventArgs itemEventArgs)
		{
		}

		private void RunAction(Action<string> actualAction, string param)
		{
		}

		private EventHandler<MessageEventArgs> actionStarting;

		private Dispatcher dispatcher;

		private EventHandler<ItemEventArgs> actionSuspended;

		private IEnumerable<string> features;

		private IEnumerable<string> completedActionNames;

		private readonly IDictionary<string, string> settings;
	}
}
