/*
 * Data-access class for cp_TipoMateria entities with int keys. It declares only a constructor that
 * passes its string argument to the base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class cp_TipoMateriaDAO : GenericNHibernateDAO<cp_TipoMateria, int>,  Icp_TipoMateriaDAO
    {
        public cp_TipoMateriaDAO(string sf) : base(sf) { }
    }
}
