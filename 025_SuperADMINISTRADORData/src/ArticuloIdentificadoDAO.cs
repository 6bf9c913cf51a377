/*
 * Looks up ArticuloIdentificado records, keyed by Int64, by IdArticuloCosteo,
 * IdArticuloCosteoSalida or MovimientoInventarioDetalleSalida, or by ArticuloServicio,
 * ComprobanteSerie, ComprobanteFolio and Serie together. The list lookups format the id into an
 * HQL string, run it through the inherited FindObjectsByQuery and copy each result into a new
 * ListaArticuloIdentificado, so no match gives an empty list rather than null. The single lookup
 * binds named parameters through FindObjectByQuery instead.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Linq;

namespace SuperADMINISTRADOR.Data
{
    public class ArticuloIdentificadoDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<ArticuloIdentificado, Int64>, IArticuloIdentificadoDAO
    {
        public ArticuloIdentificadoDAO(string sf) : base(sf) { }

        /// <summary>
        /// Returns every item whose IdArticuloCosteo has the given id, whatever its FechaSalida;
        /// for example, 15 turns the filter into ai.IdArticuloCosteo.Id = 15.
        /// </summary>
        public ListaArticuloIdentificado ObtenerArticuloIdentificadoXArticuloCosteo(Int64 idArticuloCosteo)
        {
            ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
            ListaArticuloIdentificado lista = new ListaArticuloIdentificado();
            string query = String.Format(@"from ArticuloIdentificado ai where ai.IdArticuloCosteo.Id = {0}", idArticuloCosteo);

            var list = base.FindObjectsByQuery(query);

            foreach (var item in list)
            {
                // FindObjectsByQuery yields plain objects, so each one is cast; an object of
                // another type would throw InvalidCastException here.
                lista.Add((ArticuloIdentificado)item);
            }

            return lista;
        }

        /// <summary>
        /// Finds one item matching all four values at once; a null series is bound as an empty
        /// string, so the query always compares against a string and never against a null
        /// parameter.
        /// </summary>
        public ArticuloIdentificado ObtenerArticuloIdentificadoXIdCompraSerieyFolioCompraySerie(Int64 idArticuloServicio, String serieCompra, Int64 folioCompra, String serieArticulo)
        {
            ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
            string query = "from ArticuloIdentificado ai where ai.ArticuloServicio.Id = :idArticuloServicio and ai.ComprobanteSerie = :serieCompra and ai.ComprobanteFolio = :folioCompra  and ai.Serie = :serieArticulo ";
            var item = base.FindObjectByQuery(query,
                new string[] { "idArticuloServicio", "serieCompra", "folioCompra", "serieArticulo" },
                new object[] { idArticuloServicio, serieCompra ?? String.Empty, folioCompra, serieArticulo ?? String.Empty });
            // A null from FindObjectByQuery stays null through this cast.
            return (ArticuloIdentificado)item;
        }

        /// <summary>
        /// Same filter on IdArticuloCosteo, limited to items with no FechaSalida recorded.
        /// </summary>
        public ListaArticuloIdentificado ObtenerArticuloIdentificadoXArticuloCosteoActivos(Int64 idArticuloCosteo)
        {
            ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
            ListaArticuloIdentificado lista = new ListaArticuloIdentificado();
            string query = String.Format(@"select ai.* from ArticuloIdentificado ai where ai.IdArticuloCosteo.Id = {0} and ai.FechaSalida is null", idArticuloCosteo);

            var list = base.FindObjectsByQuery(query);

            foreach (var item in list)
            {
                lista.Add((ArticuloIdentificado)item);
            }

            return lista;
        }

        /// <summary>
        /// Filters on IdArticuloCosteoSalida rather than IdArticuloCosteo, so the same id can
        /// return a different set than ObtenerArticuloIdentificadoXArticuloCosteo.
        /// </summary>
        public ListaArticuloIdentificado ObtenerArticuloIdentificadoXArticuloCosteoSalida(Int64 idArticuloCosteo)
        {
            ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
            ListaArticuloIdentificado lista = new ListaArticuloIdentificado();
            string query = String.Format(@"from ArticuloIdentificado ai where ai.IdArticuloCosteoSalida.Id = {0} ", idArticuloCosteo);

            var list = base.FindObjectsByQuery(query);

            foreach (var item in list)
            {
                lista.Add((ArticuloIdentificado)item);
            }

            return lista;
        }

        /// <summary>
        /// Returns the items whose MovimientoInventarioDetalleSalida has the given id, or an empty
        /// list.
        /// </summary>
        public ListaArticuloIdentificado ObtenerArticuloIdentificadoXMovimientoInventarioDetalleSalida(Int64 idMovimientoInventarioDetalle)
        {
            ArticuloIdentificado articuloIdentificado = new ArticuloIdentificado();
            ListaArticuloIdentificado lista = new ListaArticuloIdentificado();
            String query = String.Format(@"from ArticuloIdentificado ai where ai.MovimientoInventarioDetalleSalida.Id = {0} ", idMovimientoInventarioDetalle);

            var list = base.FindObjectsByQuery(query);

            foreach (var item in list)
            {
                lista.Add((ArticuloIdentificado)item);
            }

            return lista;
        }
    }
}
