/*
 * Runs raw SQL over the purchase series tables to feed the series print screens. ConsultarSeries
 * joins each series to its company, branch, document type, user, scheme, fiscal regime and tax. It
 * turns the screen's filter into a where clause and orders the rows by series name and key, after
 * company and branch keys when asked. It runs on the connection of the transaction
 * NHibernateHelper reports as current. One public method maps the returned ids back to entities;
 * the other hands the joined rows over as a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// #27 (n27): the purchase series' prints (015 PopupImpresionSeriesFoliosComprobantesCompra): the series that the
    /// screen's filter (on e.clave, s.clave, tc.clave, u.clave and the series' dates of change) selects, alphabetical,
    /// after company and branch when asked.
    /// </summary>
    public partial class ServiciosSerieFolioComprobanteCompra
    {
        /// <summary>
        /// Inner joins drop any series without a matching company, branch or document type. Left
        /// joins keep series lacking a user, scheme, regime or tax, whose columns then come back
        /// null.
        /// </summary>
        private const string SeriesParaImprimir =
            " from tblSeriesFoliosDocumentosCompras ser inner join tblEmpresas e on e.id = ser.idEmpresa inner join tblSucursales s on s.id = ser.idSucursal" +
            " inner join tblDocumentosCompras tc on tc.id = ser.idTipoDocto left join tblUsuarios u on u.id = ser.codigoUsuario" +
            " left join tblEsquemasCFDs es on es.id = ser.idEsquema left join tblc_RegimenFiscal r on r.id = ser.idRegimenSAT" +
            " left join tblImpuestosVentasCompras i on i.id = ser.idImpuesto ";

        private DataTable ConsultarSeries(string columnas, string filtros, int ordenadoDespuesPor)
        {
            // Maps the screen's property paths to columns: "ser.InformacionGenerica.Alta is not
            // null" becomes "ser.alta is not null". A null filter becomes empty.
            filtros = (filtros ?? "").Replace("ser.InformacionGenerica.Alta", "ser.alta").Replace("ser.InformacionGenerica.Cambio", "ser.cambio")
                                     .Replace("ser.InformacionGenerica.Baja", "ser.baja").Trim();
            // An empty filter adds no clause, and a filter already starting with "where" in any
            // case is left as it is.
            if (filtros != "" && !filtros.StartsWith("where", System.StringComparison.OrdinalIgnoreCase))
                filtros = "where " + filtros;
            // With ordenadoDespuesPor 1 this ends in "order by e.clave, s.clave, ser.nombre,
            // ser.serie"; any other value gives "order by ser.nombre, ser.serie".
            string sql = "select " + columnas + SeriesParaImprimir + filtros + " order by " + (ordenadoDespuesPor == 1 ? "e.clave, s.clave, " : "") + "ser.nombre, ser.serie";
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // ADO.NET refuses to run a command on a connection with a pending transaction unless
            // that transaction is set on the command.
            using (SqlCommand cmd = new SqlCommand(sql, transaccion.Connection, transaccion))
            using (SqlDataReader lector = cmd.ExecuteReader())
            {
                DataTable tabla = new DataTable();
                // Load drains the reader before the using blocks dispose it.
                tabla.Load(lector);
                return tabla;
            }
        }

        /// <summary>The series with their folio ranges ("Serie y Nombre", rptSeriesFolioCompra).</summary>
        public IList<SerieFolioComprobanteCompra> ObtenerSeriesParaImprimir(string filtros, int ordenadoDespuesPor)
        {
            // Makes one DAO lookup per id and keeps the SQL's order.
            return ConsultarSeries("ser.id", filtros, ordenadoDespuesPor).Rows.Cast<DataRow>().Select(r => _DAO.FindById(System.Convert.ToInt32(r[0]))).ToList();
        }

        /// <summary>The series' rows as the complete print (rptSeriesFoliosCompraCompleto) names its fields.</summary>
        public DataTable ObtenerSeriesParaImprimirCompleto(string filtros, int ordenadoDespuesPor)
        {
            // Fechas reads, for example, "Alta: 05/03/2021  Cambio:   Baja: " (style 103 is
            // dd/mm/yyyy), with a missing date left blank.
            return ConsultarSeries("ser.id as Id, e.clave as EmpresaClave, e.nombre as EmpresaNombre, s.nombre as SucursalNombre, tc.clave as ComprobanteClave, " +
                                   "tc.nombre as ComprobanteNombre, ser.serie as SerieClave, ser.nombre as SerieNombre, es.clave as EsquemaClave, es.nombre as EsquemaNombre, " +
                                   "ser.ultimoFolio as UltimoFolio, ser.nombreLogotipo as NombreLogotipo, ser.lema as Lema, ser.filtroSucursales as FiltroSucursales, " +
                                   "ser.filtroTipoDoctos as FiltroTipoDoctos, ser.formatoImpresion as FormatoImpresion, ser.razonarComprobantes as Razonar, " +
                                   "ser.razonesComprobantes as Razones, ser.segundoFormatoImpresion as SegundoFormatoImpresion, ser.formatoAvisoPago as FormatoAvisoPago, " +
                                   "r.clave as RegimenFiscalClave, r.nombre as RegimenFiscalNombre, i.clave as ImpuestoClave, i.nombre as ImpuestoNombre, " +
                                   "'Alta: ' + isnull(convert(varchar(10), ser.alta, 103), '') + '  Cambio: ' + isnull(convert(varchar(10), ser.cambio, 103), '') + '  Baja: ' + isnull(convert(varchar(10), ser.baja, 103), '') as Fechas, " +
                                   "ser.imprimirObservaciones as ImprimirObservaciones, '' as PolizaAgenerar1, '' as PolizaAgenerar2", filtros, ordenadoDespuesPor);
        }
    }
}
