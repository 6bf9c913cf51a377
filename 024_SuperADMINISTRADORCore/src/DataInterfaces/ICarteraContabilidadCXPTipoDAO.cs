using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CarteraContabilidadCXPTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICarteraContabilidadCXPTipoDAO : IGenericDAO<CarteraContabilidadCXPTipo, int>
    {
    }
}
