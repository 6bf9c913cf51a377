// The receivables movement screen's reads (015 CuentasPorCobrar/MovimientoCXC, Servicios/ServiciosMovimientoCXC): the
// last number of an entry kind, a movement by its number of the day or of the month, or by its id, as the payables
// screen's (CuentasPorPagarController) answer them; the receivables accounts (the movement screen's account keys, the
// account summary popup) as ObtenerConceptosCXC answers the concepts; the header of a movement's lines changed
// (PopupEditarEncabezadoMovimiento).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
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
        /// <summary>The last number of the entry kind on the date (dd-MM-yyyy), as the message of a ServerResult.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha)
        {
            int numero = ServiciosEstadoCuenta().BuscarNumeroPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, DateTime.Parse(fecha));
            return new JsonDataResult("{success:true, message:'" + numero + "'}");
        }

        /// <summary>The movement of that number on the date as JSON; its number alone when it has no lines.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPorNumeroCompleto(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha, int numero)
        {
            MovimientoCXC movimiento = ServiciosEstadoCuenta().ObtenerMovimientoCXC(idEmpresa, idSucursal, idTipoPoliza, DateTime.Parse(fecha), numero, sm.cadenaConexion);
            if (movimiento.MovimientosCXCDetalles == null || movimiento.MovimientosCXCDetalles.Count == 0)
                return new JsonDataResult(movimiento.Clave.ToString());
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimiento, ""));
        }

        /// <summary>The earliest movement of that number in the month of the date as JSON; empty when it has no lines.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPrimeroDelMesCompleto(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha, int numero)
        {
            DateTime dia = DateTime.Parse(fecha);
            return MovimientoConLineas(ServiciosEstadoCuenta().ObtenerMovimientoCXCPrimeroDelMes(idEmpresa, idSucursal, idTipoPoliza, numero, dia.Month, dia.Year));
        }

        /// <summary>The movement of that id as JSON; empty when it has no lines.</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarMovimientoPrimeroDelMesCompletoId(long idmovimiento = 0)
        {
            return MovimientoConLineas(ServiciosEstadoCuenta().ObtenerMovimientoCXCPrimeroDelMes(idmovimiento: idmovimiento));
        }

        private static ActionResult MovimientoConLineas(MovimientoCXC movimiento)
        {
            if (movimiento == null || movimiento.MovimientosCXCDetalles == null || movimiento.MovimientosCXCDetalles.Count == 0)
                return new JsonDataResult("");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimiento, ""));
        }

        /// <summary>The receivables accounts as JSON in the message of a ServerResult.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentas()
        {
            IServiciosCuentaDeCuentaPorCobrar servicios = (IServiciosCuentaDeCuentaPorCobrar)ContextRegistry.GetContext().GetObject("ServiciosCuentaDeCuentaPorCobrar");
            IList<CuentaDeCuentaPorCobrar> cuentas = servicios.FindAll();
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(cuentas, string.Empty) + "'}");
        }

        /// <summary>The payables accounts, as ObtenerCuentas answers the receivables' (the inventory movement screen reads
        /// the keys of its lines' accounts from them).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasDeCuentasPorPagar()
        {
            var servicios = (IServiciosCuentaDeCuentaPorPagar)ContextRegistry.GetContext().GetObject("ServiciosCuentaDeCuentaPorPagar");
            return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(servicios.FindAll(), string.Empty) + "'}");
        }

        /// <summary>The movement screen's lookup of the accounts of its lines: the receivables accounts, as ObtenerCuentas.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConceptosSL()
        {
            return ObtenerCuentas();
        }

        /// <summary>
        /// The lines idsDetalles (ids by commas) of the movement idEncabezado go to the company, branch, entry kind, number
        /// and date (yyyyMMdd) given: the movement itself changes when they are all its lines, else they move to a new
        /// movement with those data.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarCabeceraMovCXC(int idEmp, int idSuc, int idtipoPoliza, string fecha, int numero, int anio, int mes, string hora, string idsDetalles, int idEncabezado)
        {
            try
            {
                var sesion = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase);
                var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
                long[] ids = idsDetalles.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(long.Parse).ToArray();
                DateTime dia = DateTime.ParseExact(fecha, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                int otras = Convert.ToInt32(sesion.CreateSQLQuery("select count(*) as lineas from tblMovimientosCXCDetalle where idMovimientoCXC = :id and id not in (:ids)")
                    .SetInt32("id", idEncabezado).SetParameterList("ids", ids).UniqueResult());
                int idDestino = idEncabezado;
                if (otras == 0)
                    sesion.CreateSQLQuery("update tblMovimientosCXC set idEmpresa = :emp, idSucursal = :suc, idTipoPoliza = :tipo, clave = :numero, fecha = :fecha, anio = :anio, mes = :mes, hora = :fecha where id = :id")
                        .SetInt32("emp", idEmp).SetInt32("suc", idSuc).SetInt32("tipo", idtipoPoliza).SetInt32("numero", numero).SetDateTime("fecha", dia)
                        .SetInt32("anio", anio).SetInt32("mes", mes).SetInt32("id", idEncabezado).ExecuteUpdate();
                else
                {
                    var sbd = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
                    sbd.InsertarCabeceraMovimientoCXC(idEmp, idSuc, anio, mes, idtipoPoliza, numero, fecha, transaccion);
                    idDestino = ServiciosEstadoCuenta().ObtenerIdMovimientoCXC(idEmp, idSuc, idtipoPoliza, numero, dia.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                }
                sesion.CreateSQLQuery("update tblMovimientosCXCDetalle set idMovimientoCXC = :destino, idEmpresa = :emp, idSucursal = :suc where id in (:ids)")
                    .SetInt32("destino", idDestino).SetInt32("emp", idEmp).SetInt32("suc", idSuc).SetParameterList("ids", ids).ExecuteUpdate();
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
