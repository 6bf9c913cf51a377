using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Sales reports reached by the client's report screens whose members no other piece of the class holds.
    /// </summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// The pending-to-supply documents' lines (015 PedidosRemisionesPorSurtir): the rows of the SQL that
        /// VentasController.ConsultaPendientesSurtir builds, in its select's order; the delivered-in-period column is there
        /// when <paramref name="mostrarColSurtidoPerido"/>, the cost column with content 2.
        /// </summary>
        public DataTable GuardarParametrosComprobantesPendientesSurtirExcel(string conn, string query, bool mostrarColSurtidoPerido, int contenido = 1)
        {
            return BaseDatos().ObtenerDataTable(conn, query);
        }

        /// <summary>
        /// The same rows as objects for Reportes/Visualizador (report PedidosRemisionesPorSurtir), named by their columns,
        /// with the document's series and folio joined and the pending amount (pending quantity by base price).
        /// </summary>
        public IList<object> GuardarParametrosComprobantesPendientesSurtir(string conn, string query, bool mostrarColSurtidoPerido, int contenido = 1)
        {
            var campos = new List<string> { "Tipo", "EmpresaId", "EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "VendedorClave",
                "VendedorNombre", "ElaboraClave", "ElaboraNombre", "ClienteClave", "ClienteNombre", "Serie", "Folio", "FechaEmision", "ClaveArticulo",
                "Descripcion", "Solicitado", "Entregado", "PrecioBase", "OtrasConversiones", "UnidadMedida", "Subtotal", "Total", "OrdenCompraCliente",
                "Pendiente", "Otro1", "Nivel1", "Nivel2", "Nivel3", "Nivel4" };
            if (mostrarColSurtidoPerido) campos.Add("EntregadoPeriodo");
            if (contenido == 2) campos.Add("Costo");
            campos.AddRange(new[] { "NumRequisicion", "SerieFolio", "ImportePendiente" });
            DataTable tabla = GuardarParametrosComprobantesPendientesSurtirExcel(conn, query, mostrarColSurtidoPerido, contenido);
            IList<object> filas = Tools.GetDynamicObjects(tabla.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList(), campos.ToArray(), "PendientePorSurtir");
            foreach (dynamic f in filas)
            {
                f.SerieFolio = (f.Serie ?? "").ToString() + f.Folio;
                f.ImportePendiente = Convert.ToDecimal(f.Pendiente) * Convert.ToDecimal(f.PrecioBase);
            }
            return filas;
        }
    }
}
