/*
 * Lets the user pick an accounts-payable movement through the generic search and then loads it
 * from the server. MostrarBusquedaGenerica filters by policy type, company, branch and an optional
 * month or year range built by HQLFiltroFechaTipoPoliza. When a row is picked, its Id goes to
 * BuscarMovimientoId, which deserializes the full MovimientoCXP and passes it as the sender of the
 * caller's callback.
 */
using System;
using System.Text;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Servicios
{
    public class ServiciosMovimientoCXP
    {
        public static void MostrarBusquedaGenerica(int idTipoPoliza, int idEmpresa, int idSucursal, int inciaNumeracion, DateTime fecha, CajaTexto txtNumero, EventHandler _callback = null)
        {
            ServiciosBusquedaGenerica _servBusGen = new ServiciosBusquedaGenerica();
            // The fourth placeholder takes the date clause, which starts with "and" or is empty,
            // so the filter stays valid either way.
            string _hqlAux = string.Format("TipoPoliza.Id={0} and obj.IdEmpresa={1} and obj.IdSucursal={2} {3} Order by obj.Clave asc ", idTipoPoliza, idEmpresa, idSucursal, HQLFiltroFechaTipoPoliza(inciaNumeracion, fecha));
            _servBusGen.FiltrarBusqueda(Key.F2, typeof(SuperADMINISTRADOR.UI.Core.CapturaMovimientoCXPBusqueda), txtNumero, false, (ss, aa) =>
            {
                if (ss != null)
                {
                    var _busqueda = (CapturaMovimientoCXPBusqueda)ss;
                    MovimientoCXP _mov = new MovimientoCXP();
                    _mov.Id = _busqueda.Id;
                    _mov.Empresa = new EmpresaDTO() { Id = _busqueda.IdEmpresa };
                    _mov.Sucursal = new SucursalDTO() { Id = _busqueda.IdSucursal };
                    _mov.TipoPoliza = new TipoPoliza() { Id = _busqueda.TipoPoliza.Id };
                    _mov.Fecha = _busqueda.Fecha;
                    // The caller's callback runs only after this second server round trip.
                    ServiciosMovimientoCXP.BuscarMovimientoId(_busqueda.Id, _callback);
                }
            }, "Clave", 0, _hqlAux);
        }

        public static void BuscarMovimientoId(int id, EventHandler _callback = null)
        {
            AjaxRequest _request = new AjaxRequest
            {
                Uri = "CuentasPorPagar/BuscarMovimientoPrimeroDelMesCompletoId",
                Params = new System.Collections.Generic.Dictionary<string, object> 
                { 
                    { "idmovimiento",id}
                },
                AjaxResponse = (s, a) =>
                {
                    // On a server error the callback is not invoked, so callers hear back only on
                    // success.
                    if (a.Error == null)
                    {
                        MovimientoCXP _movimientoCXP = (MovimientoCXP)JsonManager.ConvertJsonToObject(typeof(MovimientoCXP), a.Result);
                        if (_callback != null)
                            _callback(_movimientoCXP, EventArgs.Empty);
                    }
                }
            };
            _request.Request();
        }

        private static string HQLFiltroFechaTipoPoliza(int _iniciaNumeracion, DateTime _fecha)
        {
            DateTime? _inicio = null; DateTime? _fin = null;
            var _strBuilder = new StringBuilder();
            // Modes 1 and 2 bound the range to the date's month or year. Any other value leaves
            // both bounds null and returns an empty string, so no date filter applies.
            switch (_iniciaNumeracion)
            {
                //Mensual
                case 1:
                    _inicio = new DateTime(_fecha.Year, _fecha.Month, 1);
                    _fin = new DateTime(_fecha.Year, _fecha.Month, DateTime.DaysInMonth(_fecha.Year, _fecha.Month));
                    break;
                //Anual
                case 2:
                    _inicio = new DateTime(_fecha.Year, 1, 1);
                    _fin = new DateTime(_fecha.Year, 12, 31);
                    break;
            }
            if (_inicio != null && _fin != null)
            {
                // Style 112 renders dates as yyyyMMdd text, so string comparison orders by day and
                // ignores the time of day. For example, mode 1 on any day of a 30-day month gives
                // bounds ending in 01 and 30.
                _strBuilder.Append(string.Format("and ( convert(varchar,obj.Fecha,112)>='{0}' and convert(varchar,obj.Fecha,112)<='{1}' ) ", ((DateTime)_inicio).ToString("yyyyMMdd"), ((DateTime)_fin).ToString("yyyyMMdd")));
            }
            return _strBuilder.ToString();
        }
    }
}
