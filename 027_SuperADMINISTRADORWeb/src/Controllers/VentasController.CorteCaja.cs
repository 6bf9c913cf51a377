using System;
using System.Collections.Generic;
using System.Web.Mvc;
using log4net;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The cashier's cash close of a day (015 CorteCajaGeneral): its cashiers, its amounts, its search, save and print.
    /// </summary>
    public partial class VentasController
    {
        private static IServiciosCorteCajaGeneral ServiciosCorte()
        {
            return (IServiciosCorteCajaGeneral)ContextRegistry.GetContext().GetObject("ServiciosCorteCajaGeneral");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCajeros(int idsucursal)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosCorte().ObtenerCajeros(idsucursal), ""));
        }

        /// <summary>
        /// The deposit accounts of a branch for the close's account combo (those of the cash close settings' catalogue with
        /// that branch or with none): Id, Clave the account number, Nombre and ClaveNombre the bank and number.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasDeposito(int idSucursal)
        {
            var servicios = (IServiciosCuentaDepositoCorteCaja)ContextRegistry.GetContext().GetObject("ServiciosCuentaDepositoCorteCaja");
            var cuentas = new List<ConsultaGenerica>();
            foreach (CuentaDepositoCorteCaja cuenta in servicios.FindAll())
                if (cuenta.Sucursal == null || cuenta.Sucursal.Id == idSucursal)
                    cuentas.Add(new ConsultaGenerica { Id = cuenta.Id, Clave = cuenta.NumeroCuenta, Nombre = cuenta.NombreBanco + " " + cuenta.NumeroCuenta, ClaveNombre = cuenta.NombreBanco + " " + cuenta.NumeroCuenta });
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cuentas, ""));
        }

        /// <summary>The close of a company, branch, cashier and day (fecha dd-MM-yyyy), or a new one (Id 0).</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarCorteCajaPorParametros(int idEmpresa, int idSucursal, int idCajero, string fecha)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosCorte().BuscarCorteCajaPorParametros(idEmpresa, idSucursal, idCajero, fecha), ""));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerImportesCorteCaja(int idEmp, int idSuc, int idTrabajador, string fecha)
        {
            return new JsonDataResult(ServiciosCorte().ObtenerImportesCorteCaja(idEmp, idSuc, idTrabajador, Convert.ToDateTime(fecha)));
        }

        /// <summary>
        /// Saves the close the screen sends (strJson, '&amp;' sent as ";amp_") under the date strFecha (dd/MM/yyyy); a close of
        /// the same cashier and day replaces the one saved. Errors answer success:false with the message and its number
        /// (55: a close of a former day needs an authorisation key).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCorte(string strJson, string strFecha)
        {
            try
            {
                CorteCajaGeneral corte = ServiciosCorte().GuardarCorte(strJson, int.Parse(sm.idUsuario.ToString()), strFecha);
                return new JsonDataResult("{success:true, id:" + corte.Id + "}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                LogManager.GetLogger(typeof(VentasController)).Error(ex);
                int numero = ex is VelleLioException ? ((VelleLioException)ex).NumeroError : 0;
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "', NumError:" + numero + "}");
            }
        }

        /// <summary>Stores the print of a saved close (report key CorteCajaPorCajero) for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCorteCajaPorCajero(long idCorte, bool tienePPDs)
        {
            CorteCajaGeneral corte = ServiciosCorte().FindById(idCorte);
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            parametros.Titulo = "CORTE DE CAJA " + corte.Fecha.ToString("dd/MM/yyyy");
            parametros.Entidad = "CorteCajaPorCajero";
            parametros.Reporte = "CorteCajaPorCajero";
            parametros.Rango = corte.Cajero == null ? "" : corte.Cajero.Nombre;
            parametros.Hql = "";
            parametros.Seleccion = "";
            Session["ImpresionParametros"] = parametros;
            Session["ImpresionListObject"] = new List<CorteCajaGeneral> { corte };
            return new JsonDataResult("");
        }

        /// <summary>The cheques of a close (015 CorteCajaCheques' print), for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCorteCajaCheques(long idCorte)
        {
            CorteCajaGeneral corte = ServiciosCorte().FindById(idCorte);
            return ImprimirDetalleCorte(corte, "CHEQUES", "CorteCajaCheques", new List<ChequeCajaGeneral>(corte.Cheques ?? new List<ChequeCajaGeneral>()));
        }

        /// <summary>The deposit slips of a close (015 CorteCajaDepositos' print), for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCorteCajaDepositos(long idCorte)
        {
            CorteCajaGeneral corte = ServiciosCorte().FindById(idCorte);
            return ImprimirDetalleCorte(corte, "DEPÓSITOS", "CorteCajaDepositos", new List<FichaDepositoCajaGeneral>(corte.FichasDeposito ?? new List<FichaDepositoCajaGeneral>()));
        }

        /// <summary>The bank terminal movements of a close (015 PopupTransaccionesTerminal's print), for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCorteCajaTerminales(long idCorte)
        {
            CorteCajaGeneral corte = ServiciosCorte().FindById(idCorte);
            return ImprimirDetalleCorte(corte, "TERMINALES", "CorteCajaTerminales", new List<CorteCajaMovimientoTerminal>(corte.Terminales ?? new List<CorteCajaMovimientoTerminal>()));
        }

        /// <summary>The documents left to settle in a close (015 CorteCajaFacturasPendientes' print), for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCorteCajaFacturasPendientes(long idCorte)
        {
            CorteCajaGeneral corte = ServiciosCorte().FindById(idCorte);
            return ImprimirDetalleCorte(corte, "FACTURAS PENDIENTES", "CorteCajaFacturasPendientes", new List<ComprobantePendienteLiquidar>(corte.FacturasPorLiquidar ?? new List<ComprobantePendienteLiquidar>()));
        }

        /// <summary>The documents left to settle in the closes of a branch on a day (015 PantallaCorteCajaGeneralSupervisor's
        /// print; delDia: those of that day, else of former days), for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCorteCajaFacturasPendientesSucursal(int idSucursal, string fecha, bool delDia)
        {
            DateTime dia = Convert.ToDateTime(fecha);
            return ImprimirFacturasPendientes(dia, ServiciosCorte().ObtenerListaComprobantesPendienteLiquidarSucursal(idSucursal, dia, delDia));
        }

        /// <summary>The documents left to settle in a cashier's (0: every cashier's) close before that day (015 CorteCajaGlobal's
        /// print), for Reportes/Visualizador.</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCorteCajaFacturasPendientesSucursalPorCajero(int idEmpresa, int idSucursal, string fecha, bool delDia, int idCajero)
        {
            DateTime dia = Convert.ToDateTime(fecha);
            return ImprimirFacturasPendientes(dia, ServiciosCorte().ObtenerListaComprobantesPendienteLiquidarSucursal(idEmpresa, idSucursal, dia, delDia, idCajero));
        }

        private ActionResult ImprimirFacturasPendientes(DateTime dia, IList<ComprobantePendienteLiquidar> renglones)
        {
            Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "FACTURAS PENDIENTES DE LIQUIDAR " + dia.ToString("dd/MM/yyyy"), Entidad = "CorteCajaFacturasPendientesSucursal",
                Reporte = "CorteCajaFacturasPendientesSucursal", Rango = "", Hql = "", Seleccion = ""
            };
            Session["ImpresionListObject"] = new List<ComprobantePendienteLiquidar>(renglones);
            return new JsonDataResult("");
        }

        /// <summary>Replaces a saved close's credit sales with those of the close's popup (json: the list; idCorte).</summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarCreditosCorte(string json, long idCorte)
        {
            return ActualizarDetalleCorte<CorteCajaDetalleCredito>(json, idCorte, c => c.DetalleCredito, (d, c) => { d.Id = 0; d.CorteCaja = c; });
        }

        /// <summary>Replaces a saved close's credit notes on credit sales with those of the close's popup.</summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizaNotasCreditosCorte(string json, long idCorte)
        {
            return ActualizarDetalleCorte<CorteCajaDetalleNotaCredito>(json, idCorte, c => c.DetalleNotasCredito, (d, c) => { d.Id = 0; d.CorteCaja = c; });
        }

        /// <summary>Replaces a saved close's credit notes on cash sales with those of the close's popup.</summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizaNotasCreditosContadoCorte(string json, long idCorte)
        {
            return ActualizarDetalleCorte<CorteCajaDetalleNotaCreditoContado>(json, idCorte, c => c.DetalleNotasCreditoContado, (d, c) => { d.Id = 0; d.CorteCaja = c; });
        }

        private ActionResult ActualizarDetalleCorte<T>(string json, long idCorte, Func<CorteCajaGeneral, IList<T>> detalle, Action<T, CorteCajaGeneral> asignar)
        {
            try
            {
                CorteCajaGeneral corte = ServiciosCorte().FindById(idCorte);
                IList<T> lista = detalle(corte);
                lista.Clear();
                foreach (T renglon in (List<T>)JsonManager.ConvertJsonToObject(typeof(List<T>), json))
                {
                    asignar(renglon, corte);
                    lista.Add(renglon);
                }
                ServiciosCorte().Update(corte);
                return new JsonDataResult("{success:true, message:''}");
            }
            catch (Exception ex)
            {
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }

        /// <summary>Stores one of the close's detail lists for its report (Entidad entidad), titled with what it lists and the close's day.</summary>
        internal ActionResult ImprimirDetalleCorte(CorteCajaGeneral corte, string que, string entidad, object renglones)
        {
            Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = que + " DEL CORTE DE CAJA " + corte.Fecha.ToString("dd/MM/yyyy"), Entidad = entidad, Reporte = entidad,
                Rango = corte.Cajero == null ? "" : corte.Cajero.Nombre, Hql = "", Seleccion = ""
            };
            Session["ImpresionListObject"] = renglones;
            return new JsonDataResult("");
        }

        /// <summary>The date (dd/MM/yyyy) of the cashier's first or last close, which the close screen then looks up; empty when none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPrimerUltimoCorte(int idEmpresa, int idSucursal, int idCajero, bool esprimero)
        {
            DateTime? fecha = ServiciosCorte().ObtenerPrimerUltimoCorte(idEmpresa, idSucursal, idCajero, esprimero);
            return new JsonDataResult(fecha.HasValue ? fecha.Value.ToString("dd/MM/yyyy") : "");
        }
    }
}
