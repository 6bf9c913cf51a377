using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProduccionUnitariaArticulosComponentes entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosProduccionUnitariaArticulosComponentes : IGenericServices<ProduccionUnitariaArticulosComponentes, int>
    {
    }
}
