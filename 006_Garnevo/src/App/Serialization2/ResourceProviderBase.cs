namespace Platform.Abstractions
{
   /// <summary>
   /// Supplies the resources a conversion step puts beside the pages it writes (PropertyContract).
   /// </summary>
   internal abstract class ResourceProviderBase
   {
   }
}
