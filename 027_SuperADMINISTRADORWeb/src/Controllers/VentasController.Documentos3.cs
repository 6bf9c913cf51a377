using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController
    {
        /// <summary>
        /// The delivery signature of a sales document (015 ConsultaFirmasdeRecibidoPorDocumento, PopupVerFirmadeRecibido):
        /// the picture <paramref name="nombre"/> (kind + series + folio + ".png", "chofer_" before it for the driver's) kept
        /// under the web app's RutaRaiz, in &lt;database&gt;\&lt;company&gt;\&lt;branch&gt;\FirmasEntregas (FirmasDevoluciones for a
        /// return's), as CuentasPorCobrar/MostrarImagen gives a customer's signatures: its path with '|' for '/', which the
        /// screen loads from the server; "" when there is none (the screen then shows nothing).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult MostrarImagenFirmaSL(string nombre, int idEmpresa, int idSucursal, long idTipodeComprobante, string serie, string folio, bool esDevolucion = false)
        {
            var rutas = (VelleLio.Base.Handlers.PathSettings)ConfigurationManager.GetSection("pathSettings");
            string ruta = (rutas.RutaRaiz.TrimEnd('\\', '/') + "|" + sm.idBaseDatos + "|" + idEmpresa + "|" + idSucursal + "|"
                + (esDevolucion ? "FirmasDevoluciones" : "FirmasEntregas") + "|" + Path.GetFileName(nombre ?? "")).Replace('\\', '|');
            bool existe = System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(ruta.Split('|'))));
            return new JsonDataResult(existe ? ruta : "");
        }

        /// <summary>
        /// Whether a requisition (a live sales document of kind 24, REQUISICION) of the session's company exists with the
        /// branch key, series and folio given (015 PopupCargaAutomatica, the requisitions of a load): the count, which the
        /// screen reads as a number (more than 0: it exists).
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult VerifacionExisteRequisicion(string sucursal, string serie, long folio)
        {
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var cmd = new SqlCommand(@"select count(*) from tblDocumentosVentasEmitidos doc with(nolock)
                    inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                    inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                    inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                    where tdv.clave = 24 and doc.idEmpresa = @p0 and cast(suc.clave as varchar(20)) = @p1 and isnull(doc.serie, '') = @p2
                        and doc.folio = @p3 and doc.fechaCancelacion is null", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@p0", int.Parse(sm.idEmpresa));
                cmd.Parameters.AddWithValue("@p1", (sucursal ?? "").Trim());
                cmd.Parameters.AddWithValue("@p2", serie ?? "");
                cmd.Parameters.AddWithValue("@p3", folio);
                return new JsonDataResult(Convert.ToInt32(cmd.ExecuteScalar()).ToString());
            }
        }

        /// <summary>
        /// Whether a fuel load may be deleted (015 ConsumodeCombustiblesHistoricodeConsumos, its delete button): "1" when a
        /// consumption of the load (tblConsumosCombustiblesDetalle.idControldeCargasCombustible) is of a purchase that a live
        /// cheque pays, as ValidarDetalleEliminarDetalleConsumo answers for one consumption; else "0".
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ConsumosCombustiblesDetalleEnCheque(long idControldeCargasCombustible)
        {
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var cmd = new SqlCommand(@"select count(*) from tblConsumosCombustiblesDetalle ccd with(nolock)
                    inner join tblChequeDetalle chd with(nolock) on chd.idCompra = ccd.idDocumentosComprasEmitidos
                    inner join tblCheques ch with(nolock) on ch.id = chd.idCheque
                    where ccd.idControldeCargasCombustible = @p0 and ccd.idDocumentosComprasEmitidos > 0 and ch.fechaCancelacion is null", t.Connection, t))
            {
                cmd.Parameters.AddWithValue("@p0", idControldeCargasCombustible);
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, Convert.ToInt32(cmd.ExecuteScalar()) > 0 ? "1" : "0", ""));
            }
        }
    }
}
