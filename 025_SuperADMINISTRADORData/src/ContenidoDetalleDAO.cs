/*
 * Data access for ContenidoDetalle entities with int keys; every operation comes from
 * GenericNHibernateDAO.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    public class ContenidoDetalleDAO : GenericNHibernateDAO<ContenidoDetalle, int>, IContenidoDetalleDAO
    {
        public ContenidoDetalleDAO(string sf)
            : base(sf)
        {
        }
    }
}
