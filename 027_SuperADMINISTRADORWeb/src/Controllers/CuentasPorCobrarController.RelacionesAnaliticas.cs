// The customers' analytical relations in detail (015 CuentasPorCobrar/VerificadorRelacionesAnaliticasClientes, content 1;
// contents 2 and 3 go to ObtenerRelacionesAnaliticas): the receivables lines up to the month's end as CuentasPorPagar's
// twin selects them, in the columns ServiciosMovimientoCXC.ConvertirRelaciones reads, through ObtenerRelacionesAnaliticas
// (or its annualised form), printed by rptRelacionesAnaliticasClientes.
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>
        /// parametros: title, order (1 key, 2 name), annualised, month, to month, filter (HQL on det), content, page break by
        /// account, by company/branch, year, order first, DIOT, consolidation, credit notes negative, credit limit, less,
        /// equal, greater, account filter, in pesos.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosRelacionesAnaliticasClientes(string[] parametros)
        {
            bool anual = bool.Parse(parametros[2]);
            int anio = int.Parse(parametros[9]), mes = int.Parse(parametros[3]);
            int alMes = anual && int.TryParse(parametros[4], out alMes) ? alMes : mes;
            string corte = anio + alMes.ToString("00") + System.DateTime.DaysInMonth(anio, alMes).ToString("00");
            string filtro = (parametros[5] ?? "").Trim();
            string hql = "select det.Cliente.Id, det.Cliente.Clave, det.Cliente.Nombre, det.MovimientoCXC.Empresa.Id, det.MovimientoCXC.Empresa.Clave, det.MovimientoCXC.Empresa.Nombre,"
                + " det.MovimientoCXC.Sucursal.Id, det.MovimientoCXC.Sucursal.Clave, det.MovimientoCXC.Sucursal.Nombre, det.ImporteCargo, det.ImporteAbono, det.DocuSerie, det.DocuNumero,"
                + " det.DocuAfectaSerie, det.DocuAfectaNumero, det.CXC.Clave, det.CXC.Nombre, det.ConceptoCargoAbonoCXC.Clave, det.ConceptoCargoAbonoCXC.Nombre, det.FormaPago,"
                + " det.MovimientoCXC.Fecha, det.MovimientoCXC.Mes, det.CXC.Id, det.CargoAbono, det.FechaCancelacion, det.Diferencia, det.ImporteFactura, det.ConceptoCargoAbonoCXC.Tipo.Clave,"
                + " det.DocuAfectaSerie, det.NumeroGuia, det.ImpMonedaExtranjera from MovimientoCXCDetalle det "
                + (filtro == "" ? "where" : (filtro.StartsWith("where") ? filtro : "where " + filtro) + " and")
                + " (convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoCXC.Fecha),112) < '" + corte + "' or convert(varchar,det.MovimientoCXC.Fecha,112) <= '" + corte + "')"
                + " and convert(varchar,det.MovimientoCXC.Fecha,112) between '20100101' and '" + corte + "'";
            var servicios = (IServiciosMovimientoCXC)ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            object lista = anual
                ? (object)servicios.ObtenerRelacionesAnaliticasAnualizadas(hql, int.Parse(parametros[1]), mes, alMes, anio, filtro)
                : servicios.ObtenerRelacionesAnaliticas(hql, int.Parse(parametros[1]), mes, anio, filtro, bool.Parse(parametros[13]), false, parametros.Length > 19 && parametros[19] == "True");
            string titulo = parametros[0] + string.Format(" del MES de {0} de {1}", VelleLio.Base.Utils.Tools.ObtenerMesNombre(mes, true), anio);
            return Impresion(titulo, anual ? "RelacionAnaliticaClienteAnualizado" : "RelacionAnaliticaCliente", lista, parametros[6] + "|" + parametros[7] + "|" + parametros[8]);
        }
    }
}
