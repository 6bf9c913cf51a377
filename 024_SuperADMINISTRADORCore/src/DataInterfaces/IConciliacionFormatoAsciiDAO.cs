using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ConciliacionFormatoAscii entities keyed by int; only the generic operations.
    /// </summary>
    public interface IConciliacionFormatoAsciiDAO : IGenericDAO<ConciliacionFormatoAscii, int>
    {
    }
}
