using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EstadoCorteCajaGeneral entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEstadoCorteCajaGeneralDAO : IGenericDAO<EstadoCorteCajaGeneral, int>
    {
    }
}
