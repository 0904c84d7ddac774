namespace Conversion2
{
   /// <summary>
   /// A converter a conversion step runs over the publication's files (PropertyContract).
   /// </summary>
   internal abstract class ConverterBase
   {
   }
}
