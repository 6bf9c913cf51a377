/*
 * Data access for AsignacionPresupuestoVendedorDetalle entities with int keys; all behaviour comes
 * from the generic NHibernate base, and the constructor only forwards sf to it.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Data
{
    public class AsignacionPresupuestoVendedorDetalleDAO : GenericNHibernateDAO<AsignacionPresupuestoVendedorDetalle, int>, IAsignacionPresupuestoVendedorDetalleDAO
    {
        public AsignacionPresupuestoVendedorDetalleDAO(string sf) : base(sf)
        {
        }
    }
}
