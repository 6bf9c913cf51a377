using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_Impuesto entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosc_Impuesto : IGenericServices<c_Impuesto, System.Int32>
    {
    }
}
