using System.Runtime.CompilerServices;

// The test project reaches the internal classes: settings, resources and the device layer's tool classes.
[assembly: InternalsVisibleTo("Gateway.Tests")]
