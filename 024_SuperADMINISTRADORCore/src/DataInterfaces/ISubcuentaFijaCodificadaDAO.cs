using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for SubcuentaFijaCodificada entities keyed by int; only the generic operations.
    /// </summary>
    public interface ISubcuentaFijaCodificadaDAO : IGenericDAO<SubcuentaFijaCodificada, int>
    {
    }
}
