using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BitacoraActualizacionSistemaRespaldo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBitacoraActualizacionSistemaRespaldoDAO : IGenericDAO<BitacoraActualizacionSistemaRespaldo, int>
    {
    }
}
