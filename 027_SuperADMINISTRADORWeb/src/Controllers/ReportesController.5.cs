/*
 * Static helpers that test dynamic records on PagoA, SucursalClave and GrupoClave, and read their
 * SucursalId and MonedaId as untyped values.
 */
using System.Net.Mail;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Controllers
{
    using System.IO.Compression;
    using VelleLio.Base;

    public partial class ReportesController : Controller
    {
        /// <summary>
        /// The two predicates are exact complements, so they split any record set into two disjoint
        /// parts.
        /// </summary>
        private static bool EsPagoSucursalFueraDeGrupoNueve(dynamic registro)
        {
            return registro.PagoA == 2 && registro.SucursalClave == 1 && registro.GrupoClave != 9;
        }

        private static bool NoEsPagoSucursalFueraDeGrupoNueve(dynamic registro)
        {
            // The condition is repeated, so change it together with the one above.
            return !(registro.PagoA == 2 && registro.SucursalClave == 1 && registro.GrupoClave != 9);
        }

        /// <summary>
        /// Members resolve at runtime, so a record lacking them throws there.
        /// </summary>
        private static object ObtenerSucursalId(dynamic registro)
        {
            return registro.SucursalId;
        }

        private static object ObtenerMonedaId(dynamic registro)
        {
            return registro.MonedaId;
        }
    }
}
