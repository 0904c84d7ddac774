[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Publisher2.Tests")]
