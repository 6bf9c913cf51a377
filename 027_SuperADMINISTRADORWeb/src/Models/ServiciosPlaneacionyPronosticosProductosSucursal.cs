using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosPlaneacionyPronosticosProductosSucursal (IServiciosPlaneacionyPronosticosProductosSucursal): its catalogue through PlaneacionyPronosticosProductosSucursalDAO,
    /// and the demand calculations of TabladeProyeccionesVentas. No source gives them, so they are the plainest the screen implies:
    /// the sales (documents of type clave 10, not cancelled) of the 12 months before the projection's month, per article and branch
    /// (per company when consolidated), as X = 1..n and Y = the month's quantity, with their average, variance, deviation and a
    /// least-squares trend times each month's seasonal factor (Y / average) for the same month of the projected year.
    /// </summary>
    public class ServiciosPlaneacionyPronosticosProductosSucursal : ServiciosBarraBotones<PlaneacionyPronosticosProductosSucursal, long>, IServiciosPlaneacionyPronosticosProductosSucursal
    {
        private readonly IPlaneacionyPronosticosProductosSucursalDAO _DAO;

        public ServiciosPlaneacionyPronosticosProductosSucursal(IPlaneacionyPronosticosProductosSucursalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>The calculation for one article (its key in articulo).</summary>
        public List<PlaneacionyPronosticosProductosSucursal> ObtenerCalculosyProyeccionesPorProducto(String idEmpresa, String idSucursal = "", int numPeriodo = 0, String articulo = "", bool calcular = false, bool esParaConsolidar = false, int anioP=0, int mesP=0)
        {
            return Calcular(idEmpresa, esParaConsolidar ? "" : idSucursal, numPeriodo, articulo, anioP, mesP);
        }

        /// <summary>The calculation for every article sold in the months read.</summary>
        public List<PlaneacionyPronosticosProductosSucursal> ObtenerCalculosyProyeccionesGeneral(String idEmpresa, String idSucursal = "", int numPeriodo = 0, String articulo = "",bool calcular = false, bool esParaConsolidar = false, int anioP = 0, int mesP = 0)
        {
            return Calcular(idEmpresa, esParaConsolidar ? "" : idSucursal, numPeriodo, "", anioP, mesP);
        }

        /// <summary>The share of deviation over average up to which a demand counts as forecastable (my choice).</summary>
        public const double RadioPronosticable = 0.5;

        /// <summary>Reads the monthly sales (company id, branch id or all branches when empty, article key or all) and works out
        /// each group's rows. The projection month is anioP/mesP, else the current month.</summary>
        internal static List<PlaneacionyPronosticosProductosSucursal> Calcular(string idEmpresa, string idSucursal, int numPeriodo, string articulo, int anioP, int mesP)
        {
            DateTime fin = anioP > 0 && mesP > 0 ? new DateTime(anioP, mesP, 1) : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DataTable tabla = VentasMensuales(idEmpresa, idSucursal, articulo, fin.AddMonths(-12), fin, !string.IsNullOrEmpty(idSucursal));
            List<PlaneacionyPronosticosProductosSucursal> lista = new List<PlaneacionyPronosticosProductosSucursal>();
            foreach (IGrouping<string, DataRow> grupo in tabla.Rows.Cast<DataRow>().GroupBy(r => r["idSucursal"] + "|" + r["idArticulo"]))
            {
                List<DataRow> filas = grupo.ToList();
                int n = filas.Count;
                decimal promedio = filas.Sum(r => Convert.ToDecimal(r["cantidad"])) / n;
                decimal sx = 0, sy = 0, sxx = 0, sxy = 0, varianza = 0;
                for (int i = 0; i < n; i++)
                {
                    decimal y = Convert.ToDecimal(filas[i]["cantidad"]);
                    sx += i + 1; sy += y; sxx += (i + 1) * (i + 1); sxy += (i + 1) * y;
                    varianza += (y - promedio) * (y - promedio) / n;
                }
                decimal pendiente = n > 1 ? (n * sxy - sx * sy) / (n * sxx - sx * sx) : 0;
                decimal ordenada = (sy - pendiente * sx) / n;
                double desviacion = Math.Sqrt((double)varianza);
                for (int i = 0; i < n; i++)
                {
                    DataRow r = filas[i];
                    decimal y = Convert.ToDecimal(r["cantidad"]);
                    int x = i + 1, mes = Convert.ToInt32(r["mes"]), anio = Convert.ToInt32(r["anio"]);
                    decimal factor = promedio == 0 ? 0 : y / promedio;
                    lista.Add(new PlaneacionyPronosticosProductosSucursal
                    {
                        Empresa = new EmpresaDTO { Id = Convert.ToInt32(r["idEmpresa"]) },
                        Sucursal = string.IsNullOrEmpty(idSucursal) ? null : new SucursalDTO { Id = Convert.ToInt32(r["idSucursal"]) },
                        Proyecciones = new ProyeccionesParaPronosticos { Id = numPeriodo },
                        Clave = x,
                        Articulo = new ArticuloDTO { Id = Convert.ToInt64(r["idArticulo"]), Clave = r["clave"].ToString(), Nombre = r["nombre"].ToString() },
                        Mes = mes,
                        Anio = anio,
                        CantidadPedida = y,
                        DescripcionProyeccion = "M" + x,
                        RegistroX = x,
                        DemandaMesRegistroX = mes + "/" + anio,
                        PedidosDemandaY = y,
                        XporX = x * x,
                        XporY = x * y,
                        Varianza = (y - promedio) * (y - promedio) / n,
                        FactorEstacional = factor,
                        ProyeccionEstacionalMes = Math.Round((ordenada + pendiente * (x + 12)) * factor, 2),
                        FechaProyeccion = new DateTime(anio, mes, 1).AddMonths(12),
                        NumerodeProyeccionNX = x + 12,
                        RadioDispersionPronosticable = RadioPronosticable,
                        RadioDispersion = promedio == 0 ? 0 : desviacion / (double)promedio,
                        DesviacionEstandar = desviacion,
                        Promedio = (double)promedio
                    });
                }
            }
            return lista;
        }

        /// <summary>Quantity sold per company, branch (0 when all are summed), article, year and month, from desde up to before hasta;
        /// only at idSucursal when it is given.</summary>
        internal static DataTable VentasMensuales(string idEmpresa, string idSucursal, string articulo, DateTime desde, DateTime hasta, bool porSucursal)
        {
            string sql = "select ven.idEmpresa, " + (porSucursal ? "ven.idSucursal" : "0") + " as idSucursal, art.id as idArticulo, art.clave, art.nombre, "
                + "YEAR(ven.fechaEmision) as anio, MONTH(ven.fechaEmision) as mes, SUM(ved.cantidad1) as cantidad "
                + "from tblDocumentosVentasEmitidos ven "
                + "inner join tblDocumentosVentasEmitidosDetalle ved on ved.idDocumentoVentaEmitido = ven.id "
                + "inner join tblArticulos art on art.id = ved.idArticulo "
                + "inner join tblTiposDocumentos tdv on tdv.id = ven.idDocumentoVenta "
                + "where tdv.clave = 10 and ven.fechaCancelacion is null and ven.idEmpresa = @empresa "
                + (string.IsNullOrEmpty(idSucursal) ? "" : "and ven.idSucursal = @sucursal ") + (string.IsNullOrEmpty(articulo) ? "" : "and art.clave = @articulo ")
                + "and ven.fechaEmision >= @desde and ven.fechaEmision < @hasta "
                + "group by ven.idEmpresa, " + (porSucursal ? "ven.idSucursal, " : "") + "art.id, art.clave, art.nombre, YEAR(ven.fechaEmision), MONTH(ven.fechaEmision) "
                + "order by " + (porSucursal ? "ven.idSucursal, " : "") + "art.clave, YEAR(ven.fechaEmision), MONTH(ven.fechaEmision)";
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(new VelleLio.Base.View.SessionManager().currentDataBase.ToString());
            using (SqlCommand comando = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                comando.Parameters.AddWithValue("@empresa", Convert.ToInt32(idEmpresa));
                if (!string.IsNullOrEmpty(idSucursal)) comando.Parameters.AddWithValue("@sucursal", Convert.ToInt32(idSucursal));
                if (!string.IsNullOrEmpty(articulo)) comando.Parameters.AddWithValue("@articulo", articulo.Trim());
                comando.Parameters.AddWithValue("@desde", desde);
                comando.Parameters.AddWithValue("@hasta", hasta);
                DataTable tabla = new DataTable();
                new SqlDataAdapter(comando).Fill(tabla);
                return tabla;
            }
        }
    }
}
