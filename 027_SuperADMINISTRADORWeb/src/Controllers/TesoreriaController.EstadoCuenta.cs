using System;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The account statement of a treasury account (EstadoCuenta): its twelve months to the cut-off date with their
    /// opening balance, income, expenses and closing balance, and the movements of one month. The client sends the
    /// cut-off date in its es-MX short form (dd/MM/yyyy).
    /// </summary>
    public partial class TesoreriaController
    {
        [SessionPerRequestFilter]
        public ActionResult ObtenerTotalesMensuales(int idEmp, int idSuc, int idCuenta, string fechaCorte, bool consolidado = false)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosMovimientos.ObtenerTotalesMensuales(idEmp, idSuc, idCuenta, DateTime.Parse(fechaCorte, new System.Globalization.CultureInfo("es-MX")), consolidado)));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosTesoreriaPorAnioMes(int idEmp, int idSuc, int idCuenta, int anio, int mes, bool consolidado = false)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosMovimientos.ObtenerMovimientosTesoreriaPorAnioMes(idEmp, idSuc, idCuenta, anio, mes, consolidado)));
        }
    }
}
