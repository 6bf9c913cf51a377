/*
 * Reads the production-series setup for one article in a given company and branch, building on the
 * generic NHibernate DAO base keyed by int.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class SeriesParaProducciondeArticulosDAO : GenericNHibernateDAO<SeriesParaProducciondeArticulos, int>, ISeriesParaProducciondeArticulosDAO
    {
        public SeriesParaProducciondeArticulosDAO(string sf)
            : base(sf)
        {
        }

        public SeriesParaProducciondeArticulos ObtenerConfiguracionSeriesdeArticulosParaProduccion(int idEmpresa, int idSucursal, long idArticulo)
        {
            var spd = new SeriesParaProducciondeArticulos();
            // All three ids are formatted into the HQL text, so FindObjectByQuery receives empty
            // name and value arrays, and its result is cast to SeriesParaProducciondeArticulos.
            string query = string.Format("from SeriesParaProducciondeArticulos as sppa where Empresa.Id ={0} and Sucursal.Id = {1} and Articulo.Id = {2}", idEmpresa, idSucursal, idArticulo);
            spd = (SeriesParaProducciondeArticulos)FindObjectByQuery(query, new string[] { }, new object[] { });
            return spd;
        }
    }
}
