// A stand-in for the platform's REST API, which can't be had here: it keeps everything in memory.
// Start it on loopback: dotnet run --project stubs/PlatformStub -- --urls http://127.0.0.1:5080
BrariZo.Storefront.PlatformStub.StubServer.Build(args).Run();
