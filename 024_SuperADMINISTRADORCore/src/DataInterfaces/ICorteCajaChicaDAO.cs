using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CorteCajaChica entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICorteCajaChicaDAO : IGenericDAO<CorteCajaChica, int>
    {
    }
}
