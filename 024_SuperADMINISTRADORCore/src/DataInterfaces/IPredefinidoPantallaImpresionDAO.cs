using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PredefinidoPantallaImpresion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPredefinidoPantallaImpresionDAO : IGenericDAO<PredefinidoPantallaImpresion, int>
    {
    }
}
