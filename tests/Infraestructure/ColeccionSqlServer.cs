using SuperADMINISTRADOR.Tests.SqlServer;
using Xunit;

namespace SuperADMINISTRADOR.Tests.Infraestructure
{
    /// <summary>
    /// The tests of this area that use the SQL Server stand-in share one running server and run apart from
    /// the tests of other areas (whose fixtures stop the server they started when they end).
    /// </summary>
    [CollectionDefinition(Nombre, DisableParallelization = true)]
    public class ColeccionSqlServer : ICollectionFixture<StandInServer>
    {
        public const string Nombre = "Infraestructure SQL Server";
    }
}
