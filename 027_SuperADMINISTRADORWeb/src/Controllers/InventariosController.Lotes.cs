using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>The lots verifier (015 VerificadordeLotes) and maintenance (015 MantenimientoLotesdeInventarios): the lots'
    /// movements printed, a lot's balances recalculated from its movements.</summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Keeps in the session the lots verifier (015 VerificadordeLotes; key MovimientosLotesInventario) of the lot movements
        /// that parametrosSL selects, by position: 0 name, 1 and 2 dates, 3 content (1 the lots alone), 4 the lots' order,
        /// 5 and 6 the account and company/branch orders ("Ninguno" for none; the lot's company and branch), 8 and 9 page
        /// breaks, 10 the filters' where, 11 the dates' text, 14 totals, 15 the dates are expiry dates, 16 the line levels
        /// (a~b~c~d~e~), 17 the balance kind (1 all, 2 with balance, 3 without, 4 negative).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosVerificadorLotesInventarioSL(string parametrosSL)
        {
            string[] p = parametrosSL.Split('|');
            var orden = new List<string>();
            if (!string.Equals(p[6], "Ninguno", StringComparison.OrdinalIgnoreCase)) orden.Add("e.Clave,s.Clave");
            if (!string.Equals(p[5], "Ninguno", StringComparison.OrdinalIgnoreCase)) orden.Add(p[5]);
            orden.Add(p[4].Replace("mid.Fecha", "lod.Fecha"));
            var condiciones = new List<string>();
            string[] niveles = p[16].Split('~');
            for (int i = 0; i < niveles.Length && i < 5; i++)
            {
                if (niveles[i].Trim() != "") condiciones.Add("li.LineaNivel" + (i + 1) + " in (" + niveles[i] + ")");
            }
            string where = p[10];
            if (condiciones.Count > 0) where = (where.Trim() == "" ? " where " : where + " and ") + string.Join(" and ", condiciones);

            var servicio = (IServiciosLotesdeInventario)ContextRegistry.GetContext().GetObject("ServiciosLotesdeInventario");
            int tipoSaldo;
            IList<object> lineas = servicio.ObtenerLotesInventarioVerificador(p[1], p[2], where, " order by " + string.Join(",", orden),
                p[15] == "True", int.TryParse(p[17], out tipoSaldo) && tipoSaldo > 0 ? (enumTipoSaldoLotes)tipoSaldo : enumTipoSaldoLotes.Todos);
            Session["ImpresionListObject"] = lineas;
            Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = p[0] + p[11],
                TipoReporte = "true",
                Entidad = "MovimientosLotesInventario",
                Reporte = "VERIFICADOR DE LOTES " + p[11],
                Hql = "",
                IsTotalesDetalles = p[3] == "1" ? "true" : "false",
                NombrePantalla = "",
                NumeroCeros = "",
                Rango = p[11],
                Seleccion = p[4] + "|" + p[5] + "|" + p[6] + "|" + p[8] + "|" + p[9] + "|" + p[14]
            };
            return new JsonDataResult(lineas.Count > 0 ? "{success:true}" : "{success:false}");
        }

        /// <summary>
        /// Recalculates the entries, exits and balance of the lots of the company and branch that the account key, article key
        /// and lot identifier select (empty: any); answers the service's message, or the error's, which the screen shows (the lots' updates run the licence check).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegenerarSaldoslotes(int idEmpresa, int idSucursal, string claveCuentaInventario, string claveArticulo, string identificadorLote)
        {
            var servicio = (IServiciosLotesdeInventario)ContextRegistry.GetContext().GetObject("ServiciosLotesdeInventario");
            int cuenta;
            int.TryParse(claveCuentaInventario, out cuenta);
            try
            {
                return new JsonDataResult(servicio.RegenerarSaldoslotes(idEmpresa, idSucursal, cuenta, claveArticulo ?? "", identificadorLote ?? "", 0, 0, 0));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(ex.Message);
            }
        }
    }
}
