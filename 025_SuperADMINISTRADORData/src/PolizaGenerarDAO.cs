/*
 * Adds to the generic PolizaGenerar data access one bulk HQL update, which sets PolizaSiguiente to
 * null on every PolizaGenerar pointing at the given id, so none refers to that id afterwards.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class PolizaGenerarDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<PolizaGenerar, int>, IPolizaGenerarDAO
    {
        public PolizaGenerarDAO(string sf) : base(sf){}

        public void EliminarRelacionPolizas(int idPoliza)
        {
            this._sf.GetCurrentSession().CreateQuery(@" update PolizaGenerar pol set PolizaSiguiente = null where pol.PolizaSiguiente.Id = " + idPoliza).ExecuteUpdate();
        }
    }
}
