using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ComplementoCartaPorte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IComplementoCartaPorteDAO : IGenericDAO<ComplementoCartaPorte, int>
    {
    }
}
