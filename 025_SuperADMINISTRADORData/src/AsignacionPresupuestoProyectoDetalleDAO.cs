/*
 * Data-access class for AsignacionPresupuestoProyectoDetalle entities keyed by long. It declares
 * nothing beyond a constructor that forwards its string argument to the generic NHibernate base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class AsignacionPresupuestoProyectoDetalleDAO : GenericNHibernateDAO<AsignacionPresupuestoProyectoDetalle, long>,  IAsignacionPresupuestoProyectoDetalleDAO
    {
        public AsignacionPresupuestoProyectoDetalleDAO(string sf) : base(sf) { }
    }
}
