/*
 * Holds a taskbar progress value and progress state for binding, and raises a property-change
 * notification each time either one is set.
 */
using System.ComponentModel;
using System.Windows.Shell;
using Garnevo.Publisher2.Framework;
using Transactions;
using App.Expressions;

namespace TaskbarProgress.Bindings
{
  internal class TaskbarProgressViewModel : CommandBindingHostBase, ITransaction
  {
    /// <summary>
    /// Built once from the property expression and reused on every set, so no new event args object
    /// is made per change.
    /// </summary>
    public static readonly PropertyChangedEventArgs ProgressValueChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TaskbarProgressViewModel>(x => x.ProgressValue);

    private double m_ProgressValue;

    public static readonly PropertyChangedEventArgs ProgressStateChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<TaskbarProgressViewModel>(x => x.ProgressState);

    private TaskbarItemProgressState m_ProgressState;

    private object m_Parent;

    public TaskbarProgressViewModel ()
    {
    }

    public double ProgressValue
    {
      get { return m_ProgressValue; }
      // No equality check comes first, so listeners are told of every assignment, even one that
      // repeats the current value.
      set { m_ProgressValue = value; OnPropertyChanged(ProgressValueChangedArgs); }
    }

    public TaskbarItemProgressState ProgressState
    {
      get { return m_ProgressState; }
      // Like ProgressValue, this notifies on every set.
      set { m_ProgressState = value; OnPropertyChanged(ProgressStateChangedArgs); }
    }

    public void Notify (double progress, object uniqueId)
    {
    }

    public void Begin ()
    {
    }

    public void Commit ()
    {
    }

    public void Rollback ()
    {
    }

    public void Flush ()
    {
    }

    public void Dispose2 ()
    {
    }

    public void Push (object obj)
    {
    }

    public void Pop (object obj)
    {
    }
  }
}
