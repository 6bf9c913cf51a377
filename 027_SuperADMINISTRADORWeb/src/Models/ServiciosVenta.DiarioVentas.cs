using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The daily sales journal (015 DiariodeVentas, Ventas/GuardarParametrosDiarioVentasSL): its documents and the sale
    /// accounts' totals, stored for Reportes/Visualizador under the report key rptDiarioVentas.
    /// </summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// parametrosSL is the screen's '|'-joined array: 0 title, 1 and 2 the dates (yyyy/MM/dd), 3 content, 4 and 5 the
        /// first and second ordering, 6 and 7 the company and branch breaks, 8 the filter (HQL over VentaDetalle vd), 10 the
        /// date range's text, 12 the document-type break, 18 the discount column, 28 the source document, 29 the kilos
        /// totals, 30 the seller's name, 31 the utility column, 34 the requisition column. The report reads its options in
        /// its own order (rptDiarioVentas's constructor) and six lists of sale-account totals: the period's, the year's to
        /// the end date and their sum, for sale accounts and for the others (none here: the schema marks no account as
        /// other than sales).
        /// </summary>
        public void ObtenerVentasDiariasSL(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            Func<int, string> valor = i => i < p.Length ? p[i] : "";
            Func<int, string> opcion = i => string.IsNullOrEmpty(valor(i)) ? "False" : valor(i);
            DateTime inicio = DateTime.ParseExact(valor(1), "yyyy/MM/dd", null);
            DateTime fin = DateTime.ParseExact(valor(2), "yyyy/MM/dd", null).AddDays(1);

            string filtro = valor(8).Trim();
            string hql = "select distinct vd.Venta.Id from VentaDetalle vd " + (filtro.Length > 0 ? filtro + " and " : " where ")
                + "vd.Venta.FechaEmision >= :inicio and vd.Venta.FechaEmision < :fin";
            List<long> ids = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).CreateQuery(hql)
                .SetParameter("inicio", inicio).SetParameter("fin", fin).List<long>().ToList();

            List<DiarioVenta> filas = new List<DiarioVenta>();
            if (ids.Count > 0)
            {
                DataTable tabla = Consultar(@"select doc.id, emp.clave, emp.nombre, suc.clave, suc.nombre, cli.clave, cli.nombre, doc.fechaEmision, doc.horaEmision,
                        isnull(doc.serie,''), doc.folio, doc.fechaCancelacion, tcv.clave, tcv.nombre, doc.totalComprobante, doc.tipoCambio,
                        isnull((select sum(det.subtotal) from tblDocumentosVentasEmitidosDetalle det where det.idDocumentoVentaEmitido = doc.id),0),
                        isnull(cv.abreviacion,''), isnull(cv.nombre,''), isnull(cv.pagoA,0), doc.idEmpresa
                    from tblDocumentosVentasEmitidos doc
                    inner join tblEmpresas emp on emp.id = doc.idEmpresa
                    inner join tblSucursales suc on suc.id = doc.idSucursal
                    left join tblClientes cli on cli.id = doc.idCliente
                    inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta
                    left join tblCuentasVentas cv on cv.id = doc.idCuentaVenta
                    where doc.id in (" + string.Join(",", ids) + ") order by emp.clave, suc.clave, doc.fechaEmision, doc.serie, doc.folio");
                foreach (DataRow r in tabla.Rows)
                {
                    decimal importe = Convert.ToDecimal(r[14]), subtotal = Convert.ToDecimal(r[16]);
                    filas.Add(new DiarioVenta
                    {
                        Id = (long)r[0], IdVenta = (long)r[0], EmpresaClave = Convert.ToInt32(r[1]), EmpresaNombre = r[2].ToString(),
                        SucursalClave = Convert.ToInt32(r[3]), SucursalNombre = r[4].ToString(),
                        ClienteClave = r[5] == DBNull.Value ? 0 : Convert.ToInt32(r[5]), ClienteNombre = r[6].ToString(),
                        Fecha = r[7] as DateTime?, HoraEmision = r[8] as DateTime?, Serie = r[9].ToString(), Folio = Convert.ToInt64(r[10]),
                        FechaCancelacion = r[11] as DateTime?, Estado = r[11] == DBNull.Value,
                        DocumentoClave = Convert.ToInt32(r[12]), DocumentoNombre = r[13].ToString(),
                        Total = importe, SubTotal = subtotal, IVA = importe - subtotal, TipoCambio = Convert.ToDecimal(r[15]),
                        CuentaVentaAbreviacion = r[17].ToString(), CuentaVentaNombre = r[18].ToString(), PagoA = Convert.ToInt32(r[19]),
                        IdEmpresa = Convert.ToInt32(r[20])
                    });
                }
            }

            // The sale accounts' totals of the period, of the year to the end date, and both added.
            Func<IEnumerable<DiarioVenta>, IList<DiarioVentaAcumulado>> porCuenta = ventas => ventas.Where(v => v.Estado)
                .GroupBy(v => v.CuentaVentaNombre).Select(g => new DiarioVentaAcumulado
                {
                    NombreCuenta = g.Key, NumRegistro = g.Count(), SubTotal = g.Sum(v => v.SubTotal), Iva = g.Sum(v => v.IVA), Total = g.Sum(v => v.Total)
                }).ToList();
            IList<DiarioVentaAcumulado> periodo = porCuenta(filas);
            IList<DiarioVentaAcumulado> acumulado = porCuenta(filas.Where(v => v.Fecha >= new DateTime(inicio.Year, 1, 1)));
            IList<DiarioVentaAcumulado> total = new List<DiarioVentaAcumulado>
            {
                new DiarioVentaAcumulado { NombreCuenta = "TOTAL", NumRegistro = periodo.Sum(a => a.NumRegistro), SubTotal = periodo.Sum(a => a.SubTotal), Iva = periodo.Sum(a => a.Iva), Total = periodo.Sum(a => a.Total) }
            };

            string[] opciones =
            {
                valor(3), valor(4), opcion(6), opcion(7), valor(5), valor(4), valor(10), opcion(12), opcion(18), opcion(28),
                opcion(30), opcion(31), opcion(29), opcion(34), sm.nombreEmpresa == null ? "" : sm.nombreEmpresa.ToString()
            };
            GuardarParametrosImpresion("rptDiarioVentas", valor(0), 0, valor(10), null, filas);
            ((ParametrosReporteDTO)HttpContext.Current.Session["ImpresionParametros"]).Seleccion = string.Join("|", opciones);
            HttpContext.Current.Session["ImpresionObjetos"] = new List<object> { periodo, acumulado, total, new List<DiarioVentaAcumulado>(), new List<DiarioVentaAcumulado>(), new List<DiarioVentaAcumulado>() };
        }
    }
}
