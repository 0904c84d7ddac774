/*
 * Defines a dialog view model for proxy settings: connection mode, host, port, user name,
 * password, an authentication flag and a connecting flag, plus OK, Cancel and check-connection
 * commands. It builds on DialogWindowBase, overriding its command-binding, closing and validation
 * hooks. As written, each property getter returns a fixed value (null, true or the enum default),
 * and each setter keeps nothing. The only work done is in the static constructor, which prepares
 * one change-notification argument per notifying property.
 */
using Validation2;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Windows.Input;
using App.Expressions;
using App.Presentation;
using DialogOptions;
using FlowDocumentHolders;
using Garnevo.Publisher2.ViewModels.Tools;

namespace ConnectionSettings
{
	class ProxyConnectionViewModel : DialogWindowBase
	{
		IExecutableTask _statisticsSender;

		private ConnectionMode _connectionMode;

		/// <summary>
		/// Each of these shared args fields is assigned once in the static constructor and is
		/// read-only afterwards, so every instance uses the same object for a given property.
		/// </summary>
		public static readonly PropertyChangedEventArgs NeedsAuthenticationArgs;
		private bool _needsAuthentication;

		public static readonly PropertyChangedEventArgs HostChangedArgs;
		private string _host;

		public static readonly PropertyChangedEventArgs PortChangedArgs;
		private string _port;

		public static readonly PropertyChangedEventArgs UserNameChangedArgs;
		private string _userName;

		public static readonly PropertyChangedEventArgs UserPasswordChangedArgs;
		private string _userPassword;

		public static readonly PropertyChangedEventArgs IsConnectingChangedArgs;
		private bool _isConnecting;

		private ICommand _okCommand;
		private ICommand _cancelCommand;
		private RoutedCommand _checkConnectionCommand;

		#region constructor

		public ProxyConnectionViewModel()
		{
		}

		#endregion

		#region Validations

		public ConnectionMode ConnectionMode
		{
			get
			{
				return default(ConnectionMode);
			}
			set
			{
			}
		}

		public bool NeedsAuthentication
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		public string Host
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public string Port
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public string UserName
		{
			get
			{
				return null;
			}
			set
			{

			}
		}

		public string UserPassword
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public bool IsConnecting
		{
			get
			{
				return true;
			}
			set
			{

			}
		}

		#endregion

		public override void AddCommandBindings(CommandBindingCollection a)
		{
		}

		protected override void prepareForClosing(DialogWindowBase.ClosingDecision decision)
		{
		}

		#region validation
		/// <summary>
		/// Reports every property name as valid, including unknown or null names, and always hands
		/// back a null error message.
		/// </summary>
		protected override bool validatePropertyNow(string propertyName, out string errorMessage)
		{
			errorMessage = null;
			return true;
		}

		/// <summary>
		/// Adds nothing to errorMessages and returns true, so on-demand validation passes for any
		/// argument.
		/// </summary>
		protected override bool validatePropertyOnDemand(PropertyChangedEventArgs propertyName, IList<string> errorMessages)
		{
			return true;
		}
		#endregion

		#region command implementation

		public ICommand OKCommand
		{
			get
			{
				return null;
			}
			private set
			{
			}
		}

		void OnOkExecuted(object a, ExecutedRoutedEventArgs b)
		{
		}

		void OnOkCanExecute(object a, CanExecuteRoutedEventArgs b)
		{
		}

		IWebProxy GetProxy()
		{
			return null;
		}

		private void UpdateConnectionState()
		{
		}

		public ICommand CancelCommand
		{
			get
			{
				return null;
			}
			private set
			{
			}
		}

		void OnCancelExecuted(object a, ExecutedRoutedEventArgs b)
		{
		}

		public RoutedCommand CheckConnectionCommand
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public void OnCheckConnectionExecuted(object a, ExecutedRoutedEventArgs b)
		{
		}

		void OnCheckConnectionCanExecute(object a, CanExecuteRoutedEventArgs b)
		{
		}

		void OnDataReceived(object sender, SourceEventModels.DataEventArgs e)
		{
		}

		private static void OnCancelRequested(object sender, DialogMessaging.CancelRequestedArgs e)
		{
		}

		/// <summary>
		/// For any input list, including null or empty, this sets hasFailedToConnect to false and
		/// returns null.
		/// </summary>
		private static LazyFlowDocument CreateResultDocument(List<RequestDescriptor> connectionCheckResult, out bool hasFailedToConnect)
		{
			hasFailedToConnect = false;
			return null;
		}

		private static void OnError(object sender, Hosting3.ErrorArgs e)
		{
		}

		private void CompleteTask(IExecutableTask task)
		{
		}

		#endregion

		/// <summary>
		/// Runs once, before the type is first used, so the args fields are already set when any
		/// instance exists. Each field is built from a lambda over its property rather than from a
		/// string, so renaming a property carries through to its args. ConnectionMode has no args
		/// field here.
		/// </summary>
		static ProxyConnectionViewModel()
		{
			NeedsAuthenticationArgs = NotifyPropertyBase.CreateChangedArgsFor<ProxyConnectionViewModel>(x => x.NeedsAuthentication);
			HostChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProxyConnectionViewModel>(x => x.Host);
			PortChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProxyConnectionViewModel>(x => x.Port);
			UserNameChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProxyConnectionViewModel>(x => x.UserName);
			UserPasswordChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProxyConnectionViewModel>(x => x.UserPassword);
			IsConnectingChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ProxyConnectionViewModel>(x => x.IsConnecting);
		}

	}
}
