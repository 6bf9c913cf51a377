using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CotizadorSNOtrasOpciones entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICotizadorSNOtrasOpcionesDAO : IGenericDAO<CotizadorSNOtrasOpciones, int>
    {
    }
}
