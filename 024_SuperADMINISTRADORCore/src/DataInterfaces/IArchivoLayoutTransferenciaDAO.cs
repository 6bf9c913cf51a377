using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ArchivoLayoutTransferencia entities keyed by int; only the generic operations.
    /// </summary>
    public interface IArchivoLayoutTransferenciaDAO : IGenericDAO<ArchivoLayoutTransferencia, int>
    {
    }
}
