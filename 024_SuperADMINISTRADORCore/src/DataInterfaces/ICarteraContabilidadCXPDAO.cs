using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CarteraContabilidadCXP entities keyed by long; only the generic operations.
    /// </summary>
    public interface ICarteraContabilidadCXPDAO : IGenericDAO<CarteraContabilidadCXP, long>
    {
    }
}
