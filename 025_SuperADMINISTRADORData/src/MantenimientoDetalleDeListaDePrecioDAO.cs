/*
 * Data-access object for MantenimientoDetalleDeListaDePrecio entities with int keys. Its storage
 * operations come from GenericNHibernateDAO, and it also exposes a lookup that takes an
 * ArticuloServicio and a list id.
 */
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class MantenimientoDetalleDeListaDePrecioDAO : GenericNHibernateDAO<MantenimientoDetalleDeListaDePrecio, int>, IMantenimientoDetalleDeListaDePrecioDAO
    {
        public MantenimientoDetalleDeListaDePrecioDAO(string sf)
            : base(sf)
        {
        }

        #region Methods
        public MantenimientoDetalleDeListaDePrecio ObtenerMantemientoDetalleListaPrecio(ArticuloServicio art, int idLista)
        {

            var detalleLista = new MantenimientoDetalleDeListaDePrecio();

            return detalleLista;
        }
        #endregion
    }
}
