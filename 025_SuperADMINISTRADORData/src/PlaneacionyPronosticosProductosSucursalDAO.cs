/*
 * Data-access class for PlaneacionyPronosticosProductosSucursal entities keyed by long. It
 * declares only a constructor that forwards its string argument to the generic NHibernate base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class PlaneacionyPronosticosProductosSucursalDAO : GenericNHibernateDAO<PlaneacionyPronosticosProductosSucursal, long>,  IPlaneacionyPronosticosProductosSucursalDAO
    {
        public PlaneacionyPronosticosProductosSucursalDAO(string sf) : base(sf) { }
    }
}
