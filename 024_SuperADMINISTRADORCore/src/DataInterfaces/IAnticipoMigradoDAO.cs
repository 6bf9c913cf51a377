using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AnticipoMigrado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAnticipoMigradoDAO : IGenericDAO<AnticipoMigrado, int>
    {
    }
}
