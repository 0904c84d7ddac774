/*
 * Dialog window offering a migrate command whose bindings override adds nothing to the collection
 * and whose executed handler takes no action.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using App.Presentation;
namespace Migration
{
	internal class MigrationModule : DialogWindowBase
	{
		public ICommand MigrateCommand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Binders always get null, since the private setter stores nothing.
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MigrationModule()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void AddCommandBindings(CommandBindingCollection commands)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMigrateExecuted(object sender, ExecutedRoutedEventArgs e)
		{
		}
	}
}
