/*
 * Provides static helpers for finding receivables movements. MostrarBusquedaGenerica opens the
 * shared search filtered by policy type, company and branch, plus an optional date range built by
 * HQLFiltroFechaTipoPoliza. Choosing a row leads to BuscarMovimientoId, which loads the full
 * movement from the server. The result reaches the caller only through the optional callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosMovimientoCXC
    {
        public static void MostrarBusquedaGenerica(int idTipoPoliza, int idEmpresa, int idSucursal, int inciaNumeracion, DateTime fecha, CajaTexto txtNumero, EventHandler _callback = null)
        {
            ServiciosBusquedaGenerica sv = new ServiciosBusquedaGenerica();
            // The date fragment is either empty or begins with "and", so it can sit directly
            // before the ORDER BY clause.
            String filtro = string.Format("TipoPoliza.Id={0} and obj.IdEmpresa={1} and obj.IdSucursal={2} {3} Order by obj.Clave asc ",
                  idTipoPoliza, idEmpresa, idSucursal, HQLFiltroFechaTipoPoliza(inciaNumeracion, fecha));
            sv.FiltrarBusqueda(Key.F2, typeof(CapturaMovimientoCXCBusqueda), txtNumero, false, (ss, aa) =>
            {
                if (ss != null)
                {
                    CapturaMovimientoCXCBusqueda movimiento = (CapturaMovimientoCXCBusqueda)ss;
                    MovimientoCXC m = new MovimientoCXC();
                    m.Id = movimiento.Id;
                    m.Empresa = new EmpresaDTO() { Id = movimiento.IdEmpresa };
                    m.Sucursal = new SucursalDTO() { Id = movimiento.IdSucursal };
                    m.TipoPoliza = new TipoPoliza() { Id = movimiento.TipoPoliza.Id };
                    m.Fecha = movimiento.Fecha;
                    // The full record is fetched by id, and the loaded movement is passed to
                    // _callback as the sender.
                    BuscarMovimientoId(movimiento.Id, _callback);
                }
            }, "Clave", 0, filtro);
        }

        public static void BuscarMovimientoId(int id, EventHandler _callback = null)
        {
            AjaxRequest req = new AjaxRequest
            {
                Uri = "CuentasPorCobrar/BuscarMovimientoPrimeroDelMesCompletoId",
                Params = new Dictionary<string, object> { { "idmovimiento", id } },
                AjaxResponse = (s, a) =>
                    {
                        // On an error the reply is ignored and the callback is not invoked.
                        if (a.Error == null)
                        {
                            MovimientoCXC result = (MovimientoCXC)JsonManager.ConvertJsonToObject(typeof(MovimientoCXC), a.Result);
                            if (_callback != null)
                                _callback(result, new EventArgs());
                        }
                    }
            };
            req.Request(null, null);
        }

        /// <summary>
        /// Returns an HQL condition that limits obj.Fecha to the month (mode 1) or the year (mode
        /// 2) of _fecha. Any other mode gives an empty string and no date limit.
        /// </summary>
        private static string HQLFiltroFechaTipoPoliza(int _iniciaNumeracion, DateTime _fecha)
        {
            DateTime? tFecha = null;
            DateTime? fFecha = null;
            StringBuilder funcionSB = new StringBuilder();
            switch (_iniciaNumeracion)
            {
                     case 1:
                    tFecha = new DateTime(_fecha.Year, _fecha.Month, 1);
                                               // DaysInMonth handles leap years, so a February in a
                                               // leap year ends on day 29.
                                               fFecha = new DateTime(_fecha.Year, _fecha.Month, DateTime.DaysInMonth(_fecha.Year, _fecha.Month));
                    break;
                                case 2:
                                                tFecha = new DateTime(_fecha.Year, 1, 1);
                     fFecha = new DateTime(_fecha.Year, 12, 31);
                    break;
            }
            if (tFecha != null && fFecha != null)
                funcionSB.Append(string.Format("and ( convert(varchar,obj.Fecha,112)>='{0}' and convert(varchar,obj.Fecha,112)<='{1}' ) ", tFecha.Value.ToString("yyyyMMdd"), fFecha.Value.ToString("yyyyMMdd")));
            return funcionSB.ToString();
        }
    }
}
