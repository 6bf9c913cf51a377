using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_DocumentoAduanero entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_DocumentoAduanero : IGenericServices<cp_DocumentoAduanero, int>
    {
    }
}
