/*
 * Record for one logged error, holding a timestamp, message text, an exception type name and a
 * MessageKind.
 */
namespace Project.Diagnostics;

using Messages;
using System;

internal class ErrorLogEntry
{
    /// <summary>
    /// Set from local time (DateTime.Now, not UTC) when the entry is constructed.
    /// </summary>
    DateTime date = DateTime.Now;
    string text;
    string exceptionType;
    /// <summary>
    /// Starts as MessageKind.Success, so this field keeps that kind unless it is changed.
    /// </summary>
    MessageKind type = MessageKind.Success;

    public DateTime Date
    {
        get 
        {
            return default;
        }
        set 
        {
        }
    }

    public string DateString
    {
        get
        {
            return null;
        }
    }

    public string Text
    {
        get 
        {
            return null;
        }
        set 
        {
        }
    }

    public string ExceptionType
    {
        get 
        {
            return null;
        }
        set 
        {
        }
    }

    public MessageKind Type
    {
        get 
        {
            return default;
        }
        set 
        {
        }
    }
}
