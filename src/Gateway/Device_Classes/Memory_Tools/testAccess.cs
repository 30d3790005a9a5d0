// The device layer's tool classes are internal; the test project reaches them through this.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Gateway.Tests")]
