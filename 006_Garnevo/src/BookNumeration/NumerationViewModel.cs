/*
 * Holds the values for a numeration dialog: a numeration offset and a wide numeration mode, each
 * raising a change notification only when its value actually changes. The offset is seeded by the
 * constructor. The OK command is a plain RoutedCommand that does nothing until AddCommandBindings
 * links it to OnOkExecuted, which then calls the base OperationCompleted.
 */
namespace BookNumeration {
   using System.ComponentModel;
   using System.Windows.Input;
   using App.Expressions;
   using App.Windowing2;
   using WideNumerationMode = Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema.WideNumerationMode;

   internal class NumerationViewModel : MainWindow2
   {
      /// <summary>
      /// Built once for the type and reused on every offset change, instead of creating a new args
      /// object per change.
      /// </summary>
      public static readonly PropertyChangedEventArgs NumerationOffsetChangedArgs =
         NotifyPropertyBase.CreateChangedArgsFor<NumerationViewModel>(x => x.NumerationOffset);

      private int numerationOffset;

      public int NumerationOffset
      {
         get
         {
            return numerationOffset;
         }
         set
         {
            // Assigning the same value returns here, so bound views get no notification for a
            // no-op set.
            if (numerationOffset == value)
               return;
            numerationOffset = value;
            OnPropertyChanged(NumerationOffsetChangedArgs);
         }
      }

      private ICommand okCommand;
      public ICommand OKCommand
      {
         get
         {
            return okCommand;
         }
         private set
         {
            okCommand = value;
         }
      }

      private WideNumerationMode numerationMode;
      public WideNumerationMode NumerationMode
      {
         get
         {
            return numerationMode;
         }
         set
         {
            if (numerationMode != value)
            {
               numerationMode = value;
               // Unlike the offset, this raises the notification through a lambda overload on each
               // change rather than cached args.
               OnPropertyChanged(() => NumerationMode);
            }
         }
      }

      public NumerationViewModel(int numerationOffset)
      {
         // Writes the backing field directly, so no change notification fires during construction.
         this.numerationOffset = numerationOffset;
         // A RoutedCommand has no handler of its own; it only runs after AddCommandBindings
         // registers OnOkExecuted in the collection it is given.
         OKCommand = new RoutedCommand();
      }


      public override void AddCommandBindings(CommandBindingCollection commandBindings)
      {
         base.AddCommandBindings(commandBindings);
         commandBindings.Add(new CommandBinding(OKCommand, OnOkExecuted));
      }

      private void OnOkExecuted(object sender, ExecutedRoutedEventArgs e)
      {
         OperationCompleted();
      }
   }

}
