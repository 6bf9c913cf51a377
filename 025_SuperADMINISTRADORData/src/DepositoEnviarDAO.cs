/*
 * Gives DepositoEnviar entities, keyed by int, the generic NHibernate operations, plus a bulk HQL
 * delete that removes every DepositoEnviarDetalle linked to one deposit.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class DepositoEnviarDAO : GenericNHibernateDAO<DepositoEnviar, int>, IDepositoEnviarDAO
    {
        public DepositoEnviarDAO(string sf) : base(sf)
        {
        }

        public void EliminarDetalles(int idDeposito)
        {
            // A bulk HQL delete runs directly against the database and skips any detail entities
            // already loaded in the session.
            base._sf.GetCurrentSession().CreateQuery("delete DepositoEnviarDetalle det where det.DepositoEnviar.Id = " + idDeposito).ExecuteUpdate();
        }
    }
}
