// The pre-applied payments (015 CuentasPorCobrar/ProcesarPreAplicacionPagos and HistoricoPreAplicaciones): the payments
// saved as pre-applied (parked in an account until they are applied), their summary, their processing to the final
// account, date and bank (ServiciosProcesarPreAplicacionPago) with its print, and the runs of a date, which can be undone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using NHibernate;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        private static IServiciosProcesarPreAplicacionPago ServiciosPreAplicacion()
        {
            return (IServiciosProcesarPreAplicacionPago)ContextRegistry.GetContext().GetObject("ServiciosProcesarPreAplicacionPago");
        }

        /// <summary>The payments (tblMovimientosPagos mp, its customer Cliente) that the condition names, as the screen lists
        /// them, with the account their receivables credits are in.</summary>
        private IList<PreAplicacionPago> PagosPreAplicados(string condicion, Action<ISQLQuery> parametros)
        {
            ISQLQuery consulta = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).CreateSQLQuery(
                "select mp.fecha, mp.id, Cliente.clave, Cliente.nombre, mp.abonado, ISNULL(cxc.id, 0) as cuentaId, ISNULL(cxc.clave, 0) as cuentaClave, ISNULL(cxc.nombre, '') as cuentaNombre "
                + "from tblMovimientosPagos mp inner join tblClientes Cliente on Cliente.id = mp.idCliente "
                + "left join tblCuentasDeCuentasPorCobrar cxc on cxc.id = ISNULL((select top 1 d.idcxc from tblMovimientosPagosDetalle det "
                + "inner join tblMovimientosCXCDetalle d on d.id = det.idMovimientoCXCDetalle where det.idMovimientoPago = mp.id), mp.idCuenta) where " + condicion + " order by mp.fecha, mp.id");
            parametros(consulta);
            return consulta.List<object[]>().Select(r => new PreAplicacionPago
            {
                Fecha = Convert.ToDateTime(r[0]),
                IdPago = Convert.ToInt64(r[1]),
                ClienteClave = Convert.ToString(r[2]),
                ClienteNombre = Convert.ToString(r[3]),
                Importe = Convert.ToDecimal(r[4]),
                CuentaId = Convert.ToInt32(r[5]),
                CuentaClave = Convert.ToInt32(r[6]),
                CuentaNombre = Convert.ToString(r[7])
            }).ToList();
        }

        /// <summary>The pre-applied payments dated fechaInicio to fechaFin (yyyyMMdd), with the screen's customer filter
        /// (" where (Cliente.Clave ...)").</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPagosPreAplicadosPendientes(string fechaInicio, string fechaFin, string filtroClientes = "")
        {
            string filtro = string.IsNullOrWhiteSpace(filtroClientes) ? "" : " and " + filtroClientes.Trim().Replace("where", "");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(PagosPreAplicados(
                "mp.esPreAplicacionPago = 1 and CONVERT(varchar(8), mp.fecha, 112) between :inicio and :fin" + filtro,
                q => q.SetString("inicio", fechaInicio).SetString("fin", fechaFin))));
        }

        /// <summary>
        /// "oldest pending date|date of the last run|pending total|total processed this month" (dates dd/MM/yyyy, N/A
        /// when there is none).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDatosPreAplicacion()
        {
            ISession sesion = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase);
            var pendientes = (object[])sesion.CreateSQLQuery("select min(fecha) as fecha, ISNULL(sum(abonado), 0) as total from tblMovimientosPagos where esPreAplicacionPago = 1").UniqueResult();
            ProcesarPreAplicacionPago ultimo = ServiciosPreAplicacion().FindAll().OrderByDescending(p => p.Id).FirstOrDefault();
            object procesado = sesion.CreateSQLQuery("select ISNULL(sum(totalProcesado), 0) as total from tblProcesarPreAplicacionPagos where anioMes = :anioMes")
                .SetInt32("anioMes", int.Parse(DateTime.Today.ToString("yyyyMM"))).UniqueResult();
            return new JsonDataResult((pendientes[0] == null ? "N/A" : Convert.ToDateTime(pendientes[0]).ToString("dd/MM/yyyy")) + "|"
                + (ultimo == null ? "N/A" : ultimo.FechaFinal.ToString("dd/MM/yyyy")) + "|"
                + Convert.ToDecimal(pendientes[1]).ToString("#,##0.00") + "|" + Convert.ToDecimal(procesado).ToString("#,##0.00"));
        }

        /// <summary>Processes the payments ("id|amount" by commas) to the final account, date (dd-MM-yyyy) and bank; the
        /// processed payments are left in the session for Reportes/Visualizador (report PreAplicacionPagos).</summary>
        [SessionPerRequestFilter]
        public ActionResult ProcesarPreAplicacionPagos(string idsProcesar, int idCuentaFinal, int idCuentaAnterior, string fechaAplicacion, string fechaAnterior, decimal total, int idBanco)
        {
            try
            {
                ServiciosPreAplicacion().Procesar(idsProcesar, idCuentaFinal, idCuentaAnterior, fechaAplicacion, fechaAnterior, total, idBanco);
                long[] ids = idsProcesar.Split(',').Select(i => long.Parse(i.Split('|')[0].Trim())).ToArray();
                Session.Add("ImpresionParametros", new ParametrosReporteDTO
                {
                    Titulo = "PRE-APLICACION DE PAGOS PROCESADA " + total.ToString("#,##0.00"),
                    TipoReporte = "true",
                    Entidad = "PreAplicacionPagos",
                    Hql = "",
                    IsTotalesDetalles = "",
                    NombrePantalla = "",
                    NumeroCeros = "",
                    Seleccion = "",
                    ExtraParams = "",
                    OcultarEncabezados = false
                });
                Session.Add("ImpresionListObject", PagosPreAplicados("mp.id in (:ids)", q => q.SetParameterList("ids", ids)));
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>The processing runs whose application date is fecha (yyyyMMdd): id, date, user and total.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerHistoricoPreAplicacionPagos(string fecha)
        {
            DateTime dia = DateTime.ParseExact(fecha, "yyyyMMdd", CultureInfo.InvariantCulture);
            IServiciosUsuario usuarios = (IServiciosUsuario)ContextRegistry.GetContext().GetObject("ServiciosUsuario");
            var historico = ServiciosPreAplicacion().FindAll().Where(p => p.FechaFinal.Date == dia).OrderBy(p => p.Id).Select(p => new PreAplicacionPagoHistorico
            {
                Id = p.Id,
                Fecha = p.FechaFinal,
                UsuarioNombre = usuarios.obtenerUsuarioClaveNombrePorId(p.IdUsuarioProcesa).Nombre,
                Importe = p.TotalProcesado
            }).ToList();
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(historico));
        }

        /// <summary>Undoes a processing run: its payments go back to pre-applied in their account and date.</summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarMovimientoPreAplicacion(int idMovimiento)
        {
            try
            {
                ServiciosPreAplicacion().DeshacerMovimientos(idMovimiento);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }
    }
}
