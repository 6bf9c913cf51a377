using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AnalisisProyecto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAnalisisProyectoDAO : IGenericDAO<AnalisisProyecto, int>
    {
    }
}
