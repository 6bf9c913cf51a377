/*
 * Reads named members from late-bound values and returns them as object, and checks late-bound
 * records for a zero child count or for positive tax amounts. Every helper is static and keeps no
 * state, so calls can come in any order. Members are looked up at runtime, so a value that lacks
 * the member fails when the helper is called, not at compile time.
 */
using System.Web.Mvc;

using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ReportesController : Controller
    {
        #region Lectura de valores dinamicos

        private static object GetPagoA(dynamic valor)
        {
            return valor.PagoA;
        }

        private static object GetGrupoTipoId(dynamic valor)
        {
            return valor.GrupoTipoId;
        }

        private static object GetGrupoId(dynamic valor)
        {
            return valor.GrupoId;
        }

        private static object GetSucursalId(dynamic valor)
        {
            return valor.SucursalId;
        }

        private static object GetSucursalIdPerfil(dynamic valor)
        {
            // Reads the same SucursalId member as GetSucursalId and GetSucursalIdPoliza, so all
            // three return equal results for the same value.
            return valor.SucursalId;
        }

        private static object GetGrupoIdPerfil(dynamic valor)
        {
            return valor.GrupoId;
        }

        /// <summary>
        /// Bound at compile time, unlike the dynamic readers above, and returns an int instead of
        /// an object.
        /// </summary>
        private static int GetDestinoEmpresaId(DestinoForaneoDetalle destino)
        {
            return destino.EmpresaId;
        }

        private static int GetDestinoSucursalId(DestinoForaneoDetalle destino)
        {
            return destino.SucursalId;
        }

        private static bool NoTieneCuentasHijas(dynamic cuenta)
        {
            // True only when the child count is exactly zero; the dynamic comparison is converted
            // to bool on return.
            return cuenta.CuentaContableNumeroHijos == 0;
        }

        private static object GetTipoPolizaId(dynamic valor)
        {
            return valor.TipoPolizaId;
        }

        private static object GetCapturaPolizaId(dynamic valor)
        {
            return valor.CapturaPolizaId;
        }

        private static object GetSucursalIdPoliza(dynamic valor)
        {
            return valor.SucursalId;
        }

        private static object GetFecha(dynamic valor)
        {
            return valor.Fecha;
        }

        private static bool TieneIEPS(dynamic documento)
        {
            // Zero and negative amounts both count as absent, e.g. an IEPS of -5 gives false.
            return documento.IEPS > 0;
        }

        private static bool TieneISRRetenido(dynamic documento)
        {
            return documento.ISRRetenido > 0;
        }

        private static bool TieneIVARetenido(dynamic documento)
        {
            return documento.IVARetenido > 0;
        }

        private static bool TieneImpLocTrasladado(dynamic documento)
        {
            // Follows the same strictly-greater-than-zero rule as the three tax checks above.
            return documento.ImpLocTrasladado > 0;
        }

        #endregion
    }
}
