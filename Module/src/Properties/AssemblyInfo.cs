using System.Runtime.CompilerServices;

// The tests call the module's internal entry points (NDrawing, Module1) as its native half does.
[assembly: InternalsVisibleTo("Tests")]
