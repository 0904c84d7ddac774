namespace Diagnostics.Contracts
{
   /// <summary>
   /// Where a parse failed; its text becomes the message of the ParseException raised for it.
   /// </summary>
   internal class ErrorContext
   {
   }
}
