/*
 * Builds a call as an invoke element with name and returntype attributes ("xml" when none is
 * given) and one string child per parameter. It then sends the unformatted XML to the control and
 * returns its reply.
 */
using System.Xml.Linq;

namespace FlashControlHost
{
  partial class FlashPlayerBase
  {
    private string callFunction( string swfFunction, string returnType, params string[] parameters )
    {
      var arguments = new XElement( "arguments" );

      if ( parameters != null )
      {
        foreach ( string param in parameters )
        {
          arguments.Add( new XElement( "string", param ) );
        }
      }

      var request = new XElement( "invoke",
        new XAttribute( "name", swfFunction ),
        new XAttribute( "returntype", returnType ?? "xml" ),
        arguments );

      return FlashControl.FlashMethod_CallFunction( request.ToString( SaveOptions.DisableFormatting ) );
    }
  }
}
