/*
 * Declares data access for DepositoEnviar, adding a detail deletion keyed by the int deposit id.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IDepositoEnviarDAO : IGenericDAO<DepositoEnviar, int>
    {
        void EliminarDetalles(int idDeposito);
    }
}
