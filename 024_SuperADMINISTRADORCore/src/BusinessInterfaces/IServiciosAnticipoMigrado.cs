using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AnticipoMigrado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAnticipoMigrado : IGenericServices<AnticipoMigrado, int>
    {
    }
}
