/*
 * cp_TipoPermiso records with int keys are read and saved only through inherited
 * GenericNHibernateDAO members, with a forwarding constructor and nothing more.
 */
using System.Linq.Expressions;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class cp_TipoPermisoDAO : GenericNHibernateDAO<cp_TipoPermiso, int>, Icp_TipoPermisoDAO
    {
        #region constructor
        public cp_TipoPermisoDAO(string sf) : base(sf) { }
        #endregion
    }
}
