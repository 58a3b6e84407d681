using System.Runtime.CompilerServices;
using Schedulr.Tools;

[assembly: AssemblyMilestone("1.0")]
[assembly: InternalsVisibleTo("Schedulr.Tests")]
