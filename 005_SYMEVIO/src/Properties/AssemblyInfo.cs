using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SYMEVIO.Tests")]
