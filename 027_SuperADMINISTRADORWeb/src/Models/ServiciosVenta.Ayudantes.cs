using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using DataDynamics.ActiveReports.Document;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Helpers that the ServiciosVenta pieces call and that no piece holds.
    /// </summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// Customer check of the pieces (.11, .26): true in the IXVITEC company. The pieces name the
        /// customer only, so the current company's name is matched.
        /// </summary>
        private bool EsIXVITEC()
        {
            return sm.nombreEmpresa != null && sm.nombreEmpresa.ToUpper().Contains("IXVITEC");
        }

        /// <summary>
        /// Customer check of the pieces (.8), the same database id that ServiciosMovimientoCXC uses.
        /// </summary>
        private bool EsTALLANEX()
        {
            return sm.idBaseDatos == "634967876626995318";
        }

        /// <summary>
        /// Writes the reason text in red at the foot of every page from <paramref name="inicia"/> on,
        /// as VelleLio.CFD's ComprobanteFiscalBase does for its reasoned copies. The pieces (.22 and
        /// iiKkKQ__) pass "", 0 and "" for the last three values, which add nothing to the page.
        /// </summary>
        private void DibujarTextoRazonado(PagesCollection paginas, string texto, int inicia, string textoAdicional, int renglon, string leyenda)
        {
            System.Drawing.Font fuente = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Bold);
            System.Drawing.RectangleF recCuadro = new System.Drawing.RectangleF(1f, 1f, 6.5f, 9f);
            for (int pagina = inicia; pagina < paginas.Count; pagina++)
            {
                paginas[pagina].ForeColor = System.Drawing.Color.Red;
                paginas[pagina].Font = fuente;
                paginas[pagina].TextAlignment = DataDynamics.ActiveReports.TextAlignment.Right;
                paginas[pagina].TextAngle = 0;
                paginas[pagina].VerticalTextAlignment = DataDynamics.ActiveReports.VerticalTextAlignment.Bottom;
                paginas[pagina].DrawText(texto, recCuadro);
                paginas[pagina].ForeColor = System.Drawing.Color.Black;
            }
        }

        private static IServiciosBaseDatos BaseDatos()
        {
            return (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
        }

        /// <summary>
        /// Runs a query with its values as parameters @p0, @p1 … inside the request's transaction.
        /// </summary>
        private DataTable Consultar(string sql, params object[] valores)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            var dt = new DataTable("tabla");
            using (var cmd = new SqlCommand(sql, trans.Connection, trans))
            {
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                using (IDataReader dr = cmd.ExecuteReader())
                    dt.Load(dr);
            }
            return dt;
        }

        /// <summary>
        /// The CRM charts: each name's sales less its credit notes (two tables of name and amount from
        /// ServiciosBaseDatos), names in the order the sales give them, then names with credit notes only.
        /// </summary>
        private static IList<LineaVenta> VentasMenosNotas(DataTable ventas, DataTable notas)
        {
            var lineas = new List<LineaVenta>();
            var porNombre = new Dictionary<string, LineaVenta>();
            foreach (DataRow r in ventas.Rows)
                Acumular(lineas, porNombre, r, 1);
            foreach (DataRow r in notas.Rows)
                Acumular(lineas, porNombre, r, -1);
            return lineas;
        }

        private static void Acumular(List<LineaVenta> lineas, Dictionary<string, LineaVenta> porNombre, DataRow r, int signo)
        {
            string nombre = r[0] == DBNull.Value ? "" : r[0].ToString();
            decimal importe = r[1] == DBNull.Value ? 0 : Convert.ToDecimal(r[1]);
            LineaVenta linea;
            if (!porNombre.TryGetValue(nombre, out linea))
            {
                linea = new LineaVenta { Nombre = nombre };
                porNombre.Add(nombre, linea);
                lineas.Add(linea);
            }
            linea.Importe += signo * importe;
        }

        /// <summary>
        /// Leaves a report's data and parameters in the session under "ImpresionParametros", as the other
        /// services do, for Reportes/Visualizador to print under the key <paramref name="entidad"/>.
        /// </summary>
        private static void GuardarParametrosImpresion(string entidad, string titulo, int contenido, string rango, object rptParametros, object lista)
        {
            HttpContext.Current.Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = (titulo ?? "").ToUpper(),
                TipoReporte = "true",
                Entidad = entidad,
                Hql = "",
                OcultarEncabezados = false,
                IsTotalesDetalles = contenido.ToString(),
                NombrePantalla = "",
                NumeroCeros = "",
                Seleccion = JsonManager.ConvertObjectToJSON(rptParametros),
                Rango = rango,
                ListObject = lista
            };
        }
        /// <summary>
        /// Monthly sales of one year per name, built as ObtenerVentasAnualesSucursal (.32) builds them per
        /// branch: the same lines (advances left out), filter, thousands and excluded customers, grouped
        /// by <paramref name="nombre"/> (an SQL expression over the same aliases).
        /// </summary>
        private IList<VentaVendedorAnual> VentasAnualesPorNombre(string nombre, string where, int ordenado, bool miles, string excluir)
        {
            where = (where ?? "").Replace("where", "and");
            string consulta = string.Format(@"select {1} as nombre, doc.mes, doc.anio, (
                                sum((det.subtotal - det.descuentoGlobalProrrateado) + det.subtotalNotaCredito) {2}
                                ) as subotalVENTA
                                 from tblDocumentosVentasEmitidosDetalle det with(nolock)
                                inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                inner join tblArticulos art with(nolock) on art.id = det.idarticulo
                                inner join tblCategoriasArticulos cat  with(nolock) on cat.id = art.idcategoria
                                inner join tblEmpresas emp with(nolock) on emp.id = doc.idempresa
                                inner join tblsucursales suc with(nolock) on suc.id = doc.idsucursal
                                inner join tblTiposComprobantesVentas dv with(nolock) on dv.id = doc.idDocumentoVenta
                                left join tblUsuarios ven with(nolock) on ven.id = doc.idVendedor
                                inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idcuentaventa
                                where art.esAnticipo = 0 {0} {3}
                                   group by {1}, doc.mes, doc.anio
                                 order by doc.mes, doc.anio, {1} asc", where, nombre, (miles ? " /1000 " : ""),
                (string.IsNullOrEmpty(excluir) ? "" : " and cli.clave not in(" + string.Join(",", excluir.Split(',').Select(ValorSql)) + ")"));

            var ventas = new List<VentaVendedorAnual>();
            DataTable lista = BaseDatos().ObtenerDataTable(sm.cadenaConexion, consulta);
            foreach (DataRow r in lista.Rows)
            {
                string nombreFila = r[0] == DBNull.Value ? "" : r[0].ToString();
                VentaVendedorAnual v = ventas.FirstOrDefault(p => p.NombreVendedor == nombreFila);
                if (v == null)
                {
                    v = new VentaVendedorAnual { NombreVendedor = nombreFila };
                    ventas.Add(v);
                }
                AgregarImporteMes(v, Convert.ToInt32(r[1]), r[3] == DBNull.Value ? 0 : Convert.ToDecimal(r[3]));
            }
            IList<VentaVendedorAnual> ordenadas = ordenado == 1
                ? ventas.OrderBy(P => P.SucursalClave).ThenByDescending(P => P.General).ToList()
                : ventas.OrderByDescending(P => P.General).ToList();
            return ordenadas.Where(P => P.General != 0).ToList();
        }
    }
}
