namespace Platform.Abstractions
{
   /// <summary>
   /// Base of a conversion step (PropertyContract): whether its output can be read, how it sets
   /// its defaults, checks its input and does its work.
   /// </summary>
   internal abstract class ClientBase
   {
      protected abstract bool IsReadable { get; }

      protected abstract void ApplyDefaults();

      protected abstract void Validate();

      protected abstract void Process();
   }
}
