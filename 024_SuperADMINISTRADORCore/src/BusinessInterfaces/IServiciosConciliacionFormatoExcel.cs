using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConciliacionFormatoExcel entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConciliacionFormatoExcel : IGenericServices<ConciliacionFormatoExcel, int>
    {
    }
}
