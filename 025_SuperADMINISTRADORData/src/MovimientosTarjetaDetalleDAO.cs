/*
 * Gives NHibernate data access for MovimientosTarjetaDetalle entities keyed by int, using only the
 * inherited generic operations.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class MovimientosTarjetaDetalleDAO : GenericNHibernateDAO<MovimientosTarjetaDetalle, int>, IMovimientosTarjetaDetalleDAO
    {
        public MovimientosTarjetaDetalleDAO(string sf) : base(sf) { }
    }
}
