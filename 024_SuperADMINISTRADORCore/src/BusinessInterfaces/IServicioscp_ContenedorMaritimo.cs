using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_ContenedorMaritimo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_ContenedorMaritimo : IGenericServices<cp_ContenedorMaritimo, int>
    {
    }
}
