using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ArticuloListaEspecialCS entities keyed by int; only the generic operations.
    /// </summary>
    public interface IArticuloListaEspecialCSDAO : IGenericDAO<ArticuloListaEspecialCS, int>
    {
    }
}
