using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for SubcuentaFijaCodificada entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosSubcuentaFijaCodificada : IGenericServices<SubcuentaFijaCodificada, int>
    {
    }
}
