/*
 * Model for a dialog, derived from DialogWindowBase, that takes the conflict's SyncState in its
 * constructor. It exposes details of the conflicting item (path, project name, optional user id
 * and modification date), string properties for a title, a caption and local and remote messages,
 * a remember flag and four ICommand slots. The user's answer is held in a ConflictChoices instance
 * and a choice index. The four Executed handlers and CanExecuteCommand have the WPF routed-command
 * handler signatures used by CommandBinding entries, such as those in the collection passed to
 * AddCommandBindings.
 */
namespace Project.Conflicts;

using App.Expressions;
using App.Presentation;
using App.SyncStatus;
using Project.Choices;
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using System.Windows;

internal class ConflictDialogModel : DialogWindowBase
{
    /// <summary>
    /// Static readonly, so it is assigned once in the static constructor before any instance or
    /// static member is used, and change notifications for Remember can reuse this one instance.
    /// </summary>
    public static readonly System.ComponentModel.PropertyChangedEventArgs RememberChangedArgs;

    bool remember;
    string path;
    string projectName;
    /// <summary>
    /// Nullable, so an item can carry no user id at all; UserId exposes the same int? type.
    /// </summary>
    int? userId;
    DateTime modificationDate;
    SyncState conflictType;
    /// <summary>
    /// The selected option index, reached through the GetChoiceIndex and SetChoiceIndex method pair
    /// rather than a property.
    /// </summary>
    int choiceIndex;
    ConflictChoices choices;
    ICommand overwriteCommand;
    ICommand saveAsCommand;
    ICommand skipCommand;
    ICommand publishAsNewCommand;

    public ConflictDialogModel(SyncState conflictType)
    {
    }

    public string Path
    {
        get 
        {
            return null;
        }
        set 
        {
        }
    }

    public string ProjectName
    {
        get 
        {
            return null;
        }
        set 
        {
        }
    }

    public int? UserId
    {
        get 
        {
            return null;
        }
        set 
        {
        }
    }

    public DateTime ModificationDate
    {
        get 
        {
            return default;
        }
        set 
        {
        }
    }

    public SyncState ConflictType
    {
        get 
        {
            return default;
        }
        set 
        {
        }
    }

    public int GetChoiceIndex() => 0;

    public void SetChoiceIndex(int index)
    {
    }

    /// <summary>
    /// Has no setter, so bindings can only read it.
    /// </summary>
    public bool ShowRememberCheckbox
    {
        get
        {
            return true;
        }
    }

    public string WindowTitle
    {
        get
        {
            return null;
        }
    }

    public ConflictChoices GetChoices()
    {
        return null;
    }

    /// <summary>
    /// Private, so outside code can read the choices through GetChoices but cannot replace the
    /// instance.
    /// </summary>
    void SetChoices(ConflictChoices value)
    {
    }

    public bool Remember
    {
        get
        {
            return true;
        }
        set 
        {
        }
    }

    public string RememberCaption
    {
        get
        {
            return null;
        }
    }

    public string LocalMessageText
    {
        get
        {
            return null;
        }
    }

    public string RemoteMessageText
    {
        get
        {
            return null;
        }
    }

    public bool ShowDetails
    {
        get
        {
            return true;
        }
    }

    public string UserName
    {
        get
        {
            return null;
        }
    }

    public ICommand OverwriteCommand
    {
        get
        {
            return null;
        }
        set 
        {
        }
    }

    public ICommand SaveAsCommand
    {
        get
        {
            return null;
        }
        set 
        {
        }
    }

    public ICommand SkipCommand
    {
        get
        {
            return null;
        }
        set 
        {
        }
    }

    public ICommand PublishAsNewCommand
    {
        get
        {
            return null;
        }
        set 
        {
        }
    }

    static ConflictDialogModel()
    {
        // The property is named through a lambda rather than a string literal, so renaming
        // Remember without updating this line fails to compile.
        RememberChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<ConflictDialogModel>(model => model.Remember);
    }

    /// <summary>
    /// Override of the base-class hook that receives the CommandBindingCollection; the handlers
    /// below match the Executed and CanExecute delegate types.
    /// </summary>
    public override void AddCommandBindings(CommandBindingCollection bindings)
    {
    }

    void OverwriteExecuted(object sender, ExecutedRoutedEventArgs e)
    {
    }

    void SaveAsExecuted(object sender, ExecutedRoutedEventArgs e)
    {
    }

    void SkipExecuted(object sender, ExecutedRoutedEventArgs e)
    {
    }

    void PublishAsNewExecuted(object sender, ExecutedRoutedEventArgs e)
    {
    }

    /// <summary>
    /// One CanExecute handler with this signature can serve the bindings of all four commands.
    /// </summary>
    void CanExecuteCommand(object sender, CanExecuteRoutedEventArgs e)
    {
    }
}
