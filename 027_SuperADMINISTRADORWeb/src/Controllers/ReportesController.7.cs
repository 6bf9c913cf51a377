/*
 * Adds static helpers to the report controller, each returning one key property of its argument,
 * so they work as selector functions.
 */
using System;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ReportesController : Controller
    {
        private static Object _listObject2 = null;
        private static Object _listObject3 = null;

        /// <summary>
        /// The property is bound at run time through dynamic, so an argument without ClaveEmpresaR
        /// fails only when called.
        /// </summary>
        private static dynamic ClaveEmpresaR(dynamic f)
        {
            return f.ClaveEmpresaR;
        }
        private static dynamic ClaveSucursalR(dynamic f)
        {
            return f.ClaveSucursalR;
        }

        /// <summary>
        /// Unlike the dynamic helpers, the ClaveMoneda access here is checked at compile time.
        /// </summary>
        static int TMONEDACLAVE(TipoCambio p)
        {
            return p.ClaveMoneda;
        }
        static dynamic Clave(dynamic f)
        {
            return f.Clave;
        }
    }
}
