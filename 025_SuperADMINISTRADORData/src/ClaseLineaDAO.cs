/*
 * Binds the generic NHibernate data-access base to the ClaseLinea entity with int keys; the
 * constructor only forwards its string argument to the base.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using NHibernate.Persister.Entity;

namespace SuperADMINISTRADOR.Data
{
    public class ClaseLineaDAO:GenericNHibernateDAO<Core.ClaseLinea,int>,IClaseLineaDAO
    {
        public ClaseLineaDAO(string sf)
            : base(sf) { }
        
    }
}
