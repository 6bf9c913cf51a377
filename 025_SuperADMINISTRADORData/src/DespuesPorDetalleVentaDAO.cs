/*
 * Data access for DespuesPorDetalleVenta entities with int keys, all inherited from
 * GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    public class DespuesPorDetalleVentaDAO : GenericNHibernateDAO<DespuesPorDetalleVenta, int>, IDespuesPorDetalleVentaDAO
    {
        public DespuesPorDetalleVentaDAO(string sf)
            : base(sf)
        {
        }
    }
}
