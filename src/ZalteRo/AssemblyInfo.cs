using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ZalteRo.Tests")]
