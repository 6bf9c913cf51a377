using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ProyeccionesParaPronosticos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IProyeccionesParaPronosticosDAO : IGenericDAO<ProyeccionesParaPronosticos, int>
    {
    }
}
