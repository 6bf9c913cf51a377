/*
 * Adds to the generic EtapaVenta data access one bulk HQL delete, which removes every
 * EtapaVentaRequisito row of a given EtapaVenta id; an id with no requisites deletes nothing.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class EtapaVentaDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<EtapaVenta, int>, IEtapaVentaDAO
    {
        public EtapaVentaDAO(string sf) : base(sf){}

        public void EliminarRequisitosEtapaVenta(int idEtapa)
        {
            this._sf.GetCurrentSession().CreateQuery(@"Delete EtapaVentaRequisito det where det.EtapaVenta.Id = " + idEtapa).ExecuteUpdate();
        }
    }
}
