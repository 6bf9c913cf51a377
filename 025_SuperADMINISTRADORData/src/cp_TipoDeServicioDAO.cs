/*
 * Gives cp_TipoDeServicio, keyed by int, the data access of GenericNHibernateDAO; the class itself
 * only forwards its constructor string to the base.
 */
using System.Linq.Expressions;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class cp_TipoDeServicioDAO : GenericNHibernateDAO<cp_TipoDeServicio, int>, Icp_TipoDeServicioDAO
    {
        #region constructor
        public cp_TipoDeServicioDAO(string sf) : base(sf) { }
        #endregion
    }
}
