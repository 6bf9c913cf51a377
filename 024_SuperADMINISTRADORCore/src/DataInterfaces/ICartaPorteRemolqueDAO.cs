using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CartaPorteRemolque entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICartaPorteRemolqueDAO : IGenericDAO<CartaPorteRemolque, int>
    {
    }
}
