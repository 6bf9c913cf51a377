using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_CodigoTransporteAereo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_CodigoTransporteAereo : IGenericServices<cp_CodigoTransporteAereo, int>
    {
    }
}
