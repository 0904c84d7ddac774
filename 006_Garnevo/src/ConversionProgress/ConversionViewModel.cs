/*
 * Holds the state a conversion progress dialog binds to: a description, a progress value, a brush
 * for the progress colour, a log text and a cancel command, each settable only inside the class.
 * The constructor keeps only the given contract. The static constructor builds one shared
 * change-notification argument object for each of three properties, so all instances reuse them.
 */
using App.Expressions;
using App.Presentation;
using App.Serialization2;
using DialogOptions;

namespace ConversionProgress
{
	class ConversionViewModel :
		 DialogWindowBase
	{
		#region Constructors.
		/// <summary>
		/// Only the contract is stored here, so the other properties and fields keep their
		/// defaults: null, or 0 for the progress value.
		/// </summary>
		public ConversionViewModel(PropertyContract contract)
		{
			this.contract = contract;
		}
		#endregion 

		#region Properties.
		public string ConversionDescription
		{
			get;

			private set;
		}

		public double CurrentProgress
		{
			get;

			
			private
			set;
		}

		public System.Windows.Media.Brush 
			ProgressColor
		{
			get;

			private set;
		}

		/// <summary>
		/// Unlike its neighbours, this reads the conversionLog field and has no setter, so it shows
		/// whatever that field holds and is null until assigned.
		/// </summary>
		public string ConversionLog
		{
			get
			{
				return this.conversionLog;
			}
		}

		public System.Windows.Input.ICommand CancelCommand
		{
			get;

			private

			set;
		}
		#endregion 

		#region Fields.
		readonly System.Windows.Media.Brush normalBrush;
		readonly System.Windows.Media.Brush warningBrush;
		readonly System.Windows.Media.Brush errorBrush;
		readonly PropertyContract contract;
		readonly IExecutableTask executableTask;
		readonly string initialText;
		string conversionLog;
		System.Windows.Input.ICommand cancelCommand;
		string conversionDescription;
		#endregion 

		#region Static Fields.
		/// <summary>
		/// Property changed event arguments for when the CurrentProgress property changes.
		/// </summary>
		public static readonly System.ComponentModel.PropertyChangedEventArgs CurrentProgressArgs;
		double currentProgress;
		/// <summary>
		/// Property changed event arguments for when the ProgressColor property changes.
		/// </summary>
		public static readonly System.ComponentModel.PropertyChangedEventArgs ProgressColorArgs;
		System.Windows.Media.Brush progressColor;
		/// <summary>
		/// Property changed event arguments for when the ConversionLog property changes.
		/// </summary>
		public static readonly System.ComponentModel.PropertyChangedEventArgs ConversionLogArgs;
		System.Text.StringBuilder logBuilder;
		bool isRunning, isCancelled;
		#endregion 

		#region Static Methods.
		/// <summary>
		/// Runs once for the type, before its first use; each lambda selects the property that the
		/// matching static args are created for.
		/// </summary>
		static ConversionViewModel()
		{
			CurrentProgressArgs = NotifyPropertyBase.CreateChangedArgsFor<ConversionViewModel>(x => x.CurrentProgress);

			ConversionLogArgs = NotifyPropertyBase.CreateChangedArgsFor<ConversionViewModel>(x => x.ConversionLog);

			ProgressColorArgs = NotifyPropertyBase.CreateChangedArgsFor<ConversionViewModel>(x => x.ProgressColor);
		}
		#endregion 
	}
}
