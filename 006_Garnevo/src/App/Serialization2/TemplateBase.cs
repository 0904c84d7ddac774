namespace Templates
{
   /// <summary>
   /// The template a conversion step applies to its output (PropertyContract).
   /// </summary>
   internal abstract class TemplateBase
   {
   }
}
