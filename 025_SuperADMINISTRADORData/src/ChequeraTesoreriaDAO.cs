/*
 * Data-access object for ChequeraTesoreria entities with int keys, built on the generic NHibernate
 * DAO from a session-factory string passed to the base constructor.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate.Criterion;
using NHibernate;

using NHibernate.Transform;


namespace SuperADMINISTRADOR.Data
{
    public class ChequeraTesoreriaDAO : GenericNHibernateDAO<ChequeraTesoreria, int>, IChequeraTesoreriaDAO
    {
        public ChequeraTesoreriaDAO(string sf) : base(sf) { }

        public long ObtenerFolioMayor(int emp, int suc, int tipoPago, int chequera)
        {
            long folio = 0;
              
            return folio;
        }
    }
}
