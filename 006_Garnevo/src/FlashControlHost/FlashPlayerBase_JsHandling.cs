using App.Sessions.Events;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace FlashControlHost
{
  partial class FlashPlayerBase
  {
    internal class PendingCall
    {
      /// <summary>
      /// Constructor.
      /// </summary>
      /// <param name="theFunc">The function name.</param>
      /// <param name="returnType">The expected return type.</param>
      /// <param name="theParms">Function parameters.</param>
      public PendingCall( string theFunc, string returnType, string[] theParms )
      {
        FunctionName = theFunc;
        ReturnType = returnType;
        Parameters = theParms;
      }

      public string FunctionName
      {
        get;
        private set;
      }

      public string ReturnType
      {
        get;
        private set;
      }

      public string[] Parameters
      {
        get;
        private set;
      }
    }

    /// <summary>
    /// Calls to the Swf that wait until it is ready.
    /// </summary>
    private readonly Queue< PendingCall > _functionCalledQueue = new Queue< PendingCall >();

    /// <summary>
    /// Indicator that's saying whether it's ok to process another function or not.
    /// </summary>
    bool _isProcessingFunctions = false;

    /// <summary>
    /// Fires after the Swf file executes a function call to the Swf host.
    /// </summary>
    /// <param name="sender">object sender</param>
    /// <param name="request">The call request sent by the Swf.</param>
    private void flashHost_FlashCall( object sender, string request )
    {
      // The XML request is parsed on the control's thread; a malformed request makes
      // XElement.Parse throw.
      RunWhenReady( () =>
      {
        var invoke = XElement.Parse( request );
        var parameters = new List< string >();

        var arguments = invoke.Element( "arguments" );
        if ( arguments != null )
        {
          // Only each argument's text value is kept, so its element type is dropped and every
          // parameter reaches listeners as a string.
          foreach ( var argument in arguments.Elements() )
          {
            parameters.Add( argument.Value );
          }
        }

        bool handled = false;
        var fa = new SessionEventArgs( (string)invoke.Attribute( "name" ), parameters.ToArray(), null, ref handled );

        ForwardCallback( this, fa );
      } );
    }

    private void processCallQueue()
    {
      if ( FlashControl.InvokeRequired )
      {
        FlashControl.Invoke( new Action( processCallQueue ) );
      }
      else
      {
        // The flag stops queueFunctionCall from starting a nested drain while this loop runs.
        _isProcessingFunctions = true;
        try
        {
          // Go over the queue and process all function calls.
          while ( _functionCalledQueue.Count > 0 )
          {
            var funcCalled = _functionCalledQueue.Dequeue();
            callFunction( funcCalled.FunctionName, funcCalled.ReturnType, funcCalled.Parameters );
          }
        }
        finally
        {
          _isProcessingFunctions = false;
        }
      }
    }

    /// <summary>
    /// Appends in arrival order and drains right away only when the movie is already ready and no
    /// drain is running.
    /// </summary>
    private void queueFunctionCall( string swfFunction, string returnType, string[] swfParameters )
    {
      _functionCalledQueue.Enqueue( new PendingCall( swfFunction, returnType, swfParameters ) );

      if ( IsReady && !_isProcessingFunctions )
      {
        processCallQueue();
      }
    }
  }
}
