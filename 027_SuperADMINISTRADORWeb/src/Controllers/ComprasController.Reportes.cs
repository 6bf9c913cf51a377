using System.Collections.Generic;
using System.Text;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController
    {
        /// <summary>
        /// The purchases journal (DiariodeCompras): its values joined by '|' (title, from and to as yyyy/MM/dd, content,
        /// first order (2: without the company and branch groups), second order (the group: 1 none, 3 credit or cash, 4
        /// buyer, 5 purchase account, "c.Proveedor.Clave" supplier, 7 vehicle), page breaks by company and by branch, the
        /// filters' where over Compra c, file name, range text, "", by kind, without extra charges, ..., [21] national
        /// currency, ..., [29] total kilos); the purchases of the period (ServiciosCompra.ObtenerComprasDiariasSL) go to the
        /// session for Reportes/Visualizador (rptDiarioCompras).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosDiarioComprasSL(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            // Sorted as the report groups them: company and branch, the supplier when it is the group, then by date and folio.
            var orden = new StringBuilder(" order by c.Empresa.Clave asc, c.Sucursal.Clave asc, ");
            if (p[5].Trim() == "c.Proveedor.Clave")
                orden.Append("c.Proveedor.Clave asc, ");
            orden.Append("c.FechaEmision asc, c.Serie asc, c.Folio asc");
            IList<object> lista = ServiciosCompra().ObtenerComprasDiariasSL(p[1], p[2], new StringBuilder(p[8]), orden, p, bool.Parse(p[21]));
            Session.Add("ImpresionListObject", lista);
            Session.Add("ImpresionParametros", new ParametrosReporteDTO
            {
                Titulo = p[0],
                Entidad = "rptDiarioCompras",
                // rptDiarioCompras reads [2] and [3] the page breaks, [4] the group, [5] the first order, [6] total kilos.
                Seleccion = string.Join("|", p[3], p[4], p[6], p[7], p[5], p[4], p[29]),
                Rango = p[10]
            });
            return new JsonDataResult("{success:true}");
        }
    }
}
