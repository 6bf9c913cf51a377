using System;
using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The budget still free for a purchase line's article (015 EmitirComprobantesCompras, when the purchase checks
    /// budgets and asks a purchase account by line).
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// Answers "what the budget account carries|its budget" for the article of clave, as the purchase's own read of its
        /// lines works them out: the account is the article type's account and the article's purchase account, with the
        /// line's purchase account (cuentadeCompras) in front when cuentaMayorEnCuentadeComprasPresupuestos; the charges of
        /// the months 1 to the document's (only the current month when validarPresupuestosSolodelMes) of the document's
        /// year, and the budget to that month. "" when the article or its type is not there.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarPresupuestoDisponibleArticuloPorEmpresaSucursalSL(string clave, int empresa, int sucursal, string fechaDocumento, string cuentadeCompras,
            bool cuentaMayorEnCuentadeComprasPresupuestos, bool validarPresupuestosSolodelMes, string listaCosto = "")
        {
            var contexto = ContextRegistry.GetContext();
            ArticuloServicio articulo = ((IServiciosArticuloServicio)contexto.GetObject("ServiciosArticuloServicio"))
                .BuscarArticuloPorEmpresaSucursal((clave ?? "").Replace("_mas_", "+").Replace("_ampersam_", "&"), empresa, sucursal, false, false, "");
            if (articulo == null || articulo.TipoArticulo == null)
                return new JsonDataResult("");
            string cuenta = articulo.TipoArticulo.CuentaContable + " " + (articulo.CuentaContablePolizaCompras ?? "").Trim();
            if (cuentaMayorEnCuentadeComprasPresupuestos && !string.IsNullOrEmpty(cuentadeCompras))
                cuenta = cuentadeCompras.Trim() + " " + cuenta.Trim();
            DateTime fecha = Convert.ToDateTime(fechaDocumento);
            int periodo = validarPresupuestosSolodelMes ? DateTime.Now.Month : fecha.Month;
            string periodos = validarPresupuestosSolodelMes ? periodo.ToString() : string.Join(",", Enumerable.Range(1, periodo));
            int empresaClave = ((IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa")).FindById(empresa).Clave;
            int sucursalClave = ((IServiciosSucursal)contexto.GetObject("ServiciosSucursal")).FindById(sucursal).Clave;
            var baseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            decimal saldo = baseDatos.SACargoAbono(1, cuenta, periodos, fecha.Year, empresaClave, "1", sucursalClave, "", "", "");
            decimal presupuesto = baseDatos.SASaldoAcumPresupuesto(cuenta, periodo, fecha.Year, empresaClave, sucursalClave, "", true);
            return new JsonDataResult(saldo + "|" + presupuesto);
        }
    }
}
