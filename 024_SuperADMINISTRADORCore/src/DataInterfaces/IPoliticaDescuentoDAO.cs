using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PoliticaDescuento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPoliticaDescuentoDAO : IGenericDAO<PoliticaDescuento, int>
    {
    }
}
