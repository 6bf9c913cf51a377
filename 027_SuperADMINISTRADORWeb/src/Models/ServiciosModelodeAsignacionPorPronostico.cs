using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The Spring object ServiciosModelodeAsignacionPorPronostico (IServiciosModelodeAsignacionPorPronostico): its catalogue through ModelodeAsignacionPorPronosticoDAO,
    /// and the allocation of AsignacionPorPronosticos. No source gives it, so it is the plainest the screen implies, per article and branch:
    /// the forecast is the average monthly sale of the 12 months before the projection's month (as ServiciosPlaneacionyPronosticosProductosSucursal
    /// reads them), the stock is the balance of the branch's lots, the shortage is the forecast less the stock, and the company's surplus
    /// (stock over forecast at the other branches) is shared among the shortages in proportion to them, whole pieces only.
    /// </summary>
    public class ServiciosModelodeAsignacionPorPronostico : ServiciosBarraBotones<ModelodeAsignacionPorPronostico, int>, IServiciosModelodeAsignacionPorPronostico
    {
        private readonly IModelodeAsignacionPorPronosticoDAO _DAO;

        public ServiciosModelodeAsignacionPorPronostico(IModelodeAsignacionPorPronosticoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public List<ModelodeAsignacionPorPronostico> ObtenerDatosParaModelodeAsignacionPorProducto(string idEmpresa, string idSucursal = "", int numPeriodo = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false, int anioP = 0, int mesP = 0, bool soloFaltantes = false)
        {
            return Asignar(idEmpresa, idSucursal, numPeriodo, articulo, anioP, mesP, soloFaltantes);
        }

        public List<ModelodeAsignacionPorPronostico> ObtenerDatosParaModelodeAsignacionTODOS(string idEmpresa, string idSucursal = "", int numPeriodo = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false, int anioP = 0, int mesP = 0, bool generarListadoTraspaso = false, bool soloFaltantes = false)
        {
            return Asignar(idEmpresa, idSucursal, numPeriodo, articulo, anioP, mesP, soloFaltantes || generarListadoTraspaso);
        }

        /// <summary>The transfer list: the rows that get whole pieces, only those of sucursalAGenerar when it is given (my choice:
        /// the requests are listed for printing, no document is saved). The requests, one per receiving branch (SucursalTraspaso)
        /// with its pieces as Total, are left in Session "TraspasosAsignacion", which the action answers.</summary>
        public List<ModelodeAsignacionPorPronostico> GenerarSolicitudesdeTraspasosPorAsignacion(string idEmpresa, string idSucursal = "", int numPeriodo = 0, string articulo = "", bool calcular = false, bool esParaConsolidar = false, int anioP = 0, int mesP = 0, bool generarListadoTraspaso = false, bool soloFaltantes = false, int sucursalAGenerar = 0, bool regresarExistencia = false)
        {
            List<ModelodeAsignacionPorPronostico> lista = Asignar(idEmpresa, idSucursal, numPeriodo, articulo, anioP, mesP, true)
                .Where(m => m.AsignadoReal > 0 && (sucursalAGenerar == 0 || m.Sucursal.Id == sucursalAGenerar)).ToList();
            System.Web.HttpContext.Current.Session["TraspasosAsignacion"] = lista.GroupBy(m => m.Sucursal.Id)
                .Select(g => new VentaBusqueda { Empresa = g.First().Empresa, SucursalTraspaso = g.First().Sucursal, Total = g.Sum(m => m.AsignadoReal) }).ToList();
            return lista;
        }

        private List<ModelodeAsignacionPorPronostico> Asignar(string idEmpresa, string idSucursal, int numPeriodo, string articulo, int anioP, int mesP, bool soloFaltantes)
        {
            DateTime fin = anioP > 0 && mesP > 0 ? new DateTime(anioP, mesP, 1) : new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DataTable ventas = ServiciosPlaneacionyPronosticosProductosSucursal.VentasMensuales(idEmpresa, "", articulo, fin.AddMonths(-12), fin, true);
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos baseDatos = (IServiciosBaseDatos)contexto["ServiciosBaseDatos"];
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(new VelleLio.Base.View.SessionManager().currentDataBase.ToString());
            // Both ids are whole numbers (int.Parse), so they go into the text safely.
            DataTable existencias = baseDatos.ObtenerDataTable(transaccion, "select idSucursal, idArticulo, SUM(saldo) as existencia from tblLotesdeInventario where idEmpresa = "
                + int.Parse(idEmpresa) + " group by idSucursal, idArticulo");
            List<ModelodeAsignacionPorPronostico> lista = new List<ModelodeAsignacionPorPronostico>();
            foreach (IGrouping<long, DataRow> articuloVendido in ventas.Rows.Cast<DataRow>().GroupBy(r => Convert.ToInt64(r["idArticulo"])))
            {
                List<ModelodeAsignacionPorPronostico> filas = new List<ModelodeAsignacionPorPronostico>();
                DataRow primera = articuloVendido.First();
                List<int> sucursales = articuloVendido.Select(r => Convert.ToInt32(r["idSucursal"]))
                    .Union(existencias.Rows.Cast<DataRow>().Where(r => Convert.ToInt64(r["idArticulo"]) == articuloVendido.Key).Select(r => Convert.ToInt32(r["idSucursal"]))).Distinct().ToList();
                foreach (int sucursal in sucursales)
                {
                    List<DataRow> meses = articuloVendido.Where(r => Convert.ToInt32(r["idSucursal"]) == sucursal).ToList();
                    decimal vendido = meses.Sum(r => Convert.ToDecimal(r["cantidad"]));
                    decimal pronostico = meses.Count == 0 ? 0 : vendido / meses.Count;
                    decimal existencia = existencias.Rows.Cast<DataRow>().Where(r => Convert.ToInt64(r["idArticulo"]) == articuloVendido.Key && Convert.ToInt32(r["idSucursal"]) == sucursal)
                        .Sum(r => Convert.ToDecimal(r["existencia"]));
                    filas.Add(new ModelodeAsignacionPorPronostico
                    {
                        Proyecciones = new ProyeccionesParaPronosticos { Id = numPeriodo },
                        Periodo = numPeriodo,
                        Empresa = new EmpresaDTO { Id = Convert.ToInt32(primera["idEmpresa"]) },
                        Sucursal = new SucursalDTO { Id = sucursal },
                        Articulo = new ArticuloDTO { Id = articuloVendido.Key, Clave = primera["clave"].ToString(), Nombre = primera["nombre"].ToString() },
                        Mes = fin.Month,
                        Anio = fin.Year,
                        Existencia = existencia,
                        PedidosDedamanda = vendido,
                        Pronostico = pronostico,
                        Faltante = Math.Max(pronostico - existencia, 0),
                        Cobertura = pronostico == 0 ? 0 : existencia / pronostico
                    });
                }
                decimal totalFaltante = filas.Sum(f => f.Faltante);
                decimal sobrante = filas.Sum(f => Math.Max(f.Existencia - f.Pronostico, 0));
                decimal factor = totalFaltante == 0 ? 0 : Math.Min(1, sobrante / totalFaltante);
                foreach (ModelodeAsignacionPorPronostico fila in filas)
                {
                    fila.Porcentaje = totalFaltante == 0 ? 0 : fila.Faltante * 100 / totalFaltante;
                    fila.FactorAsignacion = factor;
                    fila.Asignacion = fila.Faltante * factor;
                    fila.AsignadoReal = Math.Floor(fila.Asignacion);
                }
                lista.AddRange(filas.Where(f => (string.IsNullOrEmpty(idSucursal) || f.Sucursal.Id == int.Parse(idSucursal)) && (!soloFaltantes || f.Faltante > 0)));
            }
            return lista;
        }
    }
}
