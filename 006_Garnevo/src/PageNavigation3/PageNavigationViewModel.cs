/*
 * Holds a 1-based page position for a navigation dialog and checks it against the page count. When
 * validatePropertyNow runs for Position, it applies a PageRangeValidationRule built from that
 * count and stores any message in PositionValidationError. OnMoveCanExecute reads that stored
 * message, so the Move command is enabled only while the last validation passed or none has run
 * yet. Executing Move calls the base OperationCompleted.
 */
namespace PageNavigation3 {
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Globalization;
   using System.Linq;
   using System.Windows.Controls;
   using System.Windows.Input;
   using App.Expressions;
   using App.Windowing2;
   using PageValidation;

   internal class PageNavigationViewModel : MainWindow2
   {
      public static readonly PropertyChangedEventArgs PositionChangedArgs =
         NotifyPropertyBase.CreateChangedArgsFor<PageNavigationViewModel>(x => x.Position);

      public static readonly PropertyChangedEventArgs PositionValidationErrorChangedArgs =
         NotifyPropertyBase.CreateChangedArgsFor<PageNavigationViewModel>(x => x.PositionValidationError);

      private int position;

      private readonly PageRangeValidationRule validationRule;

      private string positionValidationError;

      /// <summary>
      /// Nullable, but the only shown assignment is in the constructor, so PagesCount returns the
      /// given count rather than the zero fallback.
      /// </summary>
      private int? pagesCount;

      private ICommand moveCommand;

      public int Position
      {
         get
         {
            return position;
         }
         set
         {
            if (position == value)
               return;
            position = value;
            OnPropertyChanged(PositionChangedArgs);
         }
      }

      public string PositionValidationError
      {
         get
         {
            return positionValidationError;
         }
         set
         {
            if (positionValidationError == value)
               return;
            positionValidationError = value;
            OnPropertyChanged(PositionValidationErrorChangedArgs);
         }
      }

      public int PagesCount
      {
         get
         {
            return pagesCount.GetValueOrDefault();
         }
      }

      public ICommand MoveCommand
      {
         get
         {
            return moveCommand;
         }
         private set
         {
            moveCommand = value;
         }
      }

      public PageNavigationViewModel(IEnumerable<int> selectedIndiced, int pagesCount)
      {
         this.pagesCount = pagesCount;
         // The rule is created once with the count, so later validations all use this same upper
         // bound.
         validationRule = new PageRangeValidationRule(pagesCount);
         // Selected indices are zero-based and the position is 1-based: index 4 gives page 5. An
         // empty selection makes FirstOrDefault return 0, so the position is 1.
         position = selectedIndiced.FirstOrDefault() + 1;
         MoveCommand = new RoutedCommand();
      }

      public override void AddCommandBindings(CommandBindingCollection commandBindings)
      {
         base.AddCommandBindings(commandBindings);
         commandBindings.Add(new CommandBinding(MoveCommand, OnMoveExecuted, OnMoveCanExecute));
      }

      private void OnMoveCanExecute(object sender, CanExecuteRoutedEventArgs e)
      {
         // A null error, which is the state before any validation runs, enables Move. Any message
         // disables it.
         e.CanExecute = string.IsNullOrEmpty(PositionValidationError);
      }

      private void OnMoveExecuted(object sender, ExecutedRoutedEventArgs e)
      {
         OperationCompleted();
      }

      protected override bool validatePropertyNow(string propertyName, out string error)
      {
         if (propertyName == nameof(Position))
         {
            ValidationResult result = validationRule.Validate(Position, CultureInfo.CurrentCulture);
            // A valid result stores null, which clears the error. Otherwise the rule's
            // ErrorContent object is converted to text.
            error = result.IsValid ? null : Convert.ToString(result.ErrorContent);
            // Stores the error so OnMoveCanExecute can read it later. The setter notifies only
            // when the text differs.
            PositionValidationError = error;
            return result.IsValid;
         }
         // Properties other than Position go to the base class for validation.
         return base.validatePropertyNow(propertyName, out error);
      }
   }

}
