using StubServer;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>Starts the stand-in (stubs/StubServer) once, in this process, for every test that needs it.</summary>
    public class StubFixture
    {
        public const string Router = Stub.Prefix + "api/router";
        public const string OAuth = Stub.Prefix + "oauth/token";

        public StubFixture()
        {
            Stub.Start();
        }
    }

    [CollectionDefinition("stub")]
    public class StubCollection : ICollectionFixture<StubFixture>
    {
    }
}
