using System.Runtime.CompilerServices;

// The test project reaches the settings and resource classes, which are internal.
[assembly: InternalsVisibleTo("Gateway.Tests")]
