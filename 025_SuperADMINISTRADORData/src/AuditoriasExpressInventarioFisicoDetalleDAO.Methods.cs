/*
 * Data access for AuditoriasExpressInventarioFisicoDetalle entities with int keys; all behaviour
 * comes from the generic NHibernate base, and the constructor just passes sf on.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class AuditoriasExpressInventarioFisicoDetalleDAO : GenericNHibernateDAO<AuditoriasExpressInventarioFisicoDetalle, int>, IAuditoriasExpressInventarioFisicoDetalleDAO
    {
        public AuditoriasExpressInventarioFisicoDetalleDAO(string sf) : base(sf)
        {
        }
    }
}
