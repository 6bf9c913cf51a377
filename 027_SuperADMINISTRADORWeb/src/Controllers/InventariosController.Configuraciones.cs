using System;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The inventory settings that the movement, article and production captures read at their start.
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>
        /// The settings (tblConfiguracionGlobal) in the order the captures read them, separated by '|': the concepts that
        /// ask for origins and destinations (text), then yes/no values (True/False) and at 13 and 14 the cost-center kinds of
        /// the main and second destination (text). Keys that no source names take the name of the client's field.
        /// </summary>
        private static readonly string[] CamposConfiguraciones =
        {
            "DiversosInventariosConceptosParaOrigenesyDestinos", "DiversosInventariosCapturarOrigenEnEntradas",
            "DiversosInventariosCapturarDestinoEnSalidas", "DiversosInventariosManejaOrigenesyDestinosEnSalidas",
            "DiversosInventariosManejaOrigenesyDestinosEnEntradas", "DiversosInventariosUtilizarControlExistenciadePedimento",
            "DiversosInventariosPermitirArticulosMismoNombre", "DiversosInventariosUsaCapturaRapida",
            "DiversosInventariosManejaCentrodeCostos", "DiversosInventariosManejaGeneraciondeDetallesPorDestino",
            "DiversosInventariosManejaActividadesEnCapturadeMovtos", "DiversosInventariosManejaDosDestinosEnCaptura",
            "DiversosInventariosManejaDosOrigenesEnCaptura", "DiversosInventariosTiposCCparaODPrincipal",
            "DiversosInventariosTiposCCparaODAlterno", "DiversosInventariosColocarEnReferenciaDestinoPrincipal",
            "DiversosInventariosColocarEnReferenciaDestinoAlterno", "DiversosInventariosColocarEnReferenciaActividad",
            "DiversosInventariosOcultarControlesEnCapturadeDestinos",
        };

        /// <summary>The settings of the company and branch (the session's when the screen sends none), as CamposConfiguraciones lists them.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConfiguraciones(int idEmpresa = 0, int idSucursal = 0)
        {
            if (idEmpresa == 0)
            {
                idEmpresa = int.Parse(sm.idEmpresa.ToString());
                idSucursal = int.Parse(sm.idSucursal.ToString());
            }
            var valores = CamposConfiguraciones.Select((campo, i) =>
            {
                string valor = ObtenerConfiguracionDiveros(campo, idEmpresa, idSucursal);
                bool si;
                return i == 0 || i == 13 || i == 14 ? valor : (bool.TryParse(valor, out si) ? si : valor == "1").ToString();
            });
            return new JsonDataResult(string.Join("|", valores));
        }
    }
}
