using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta
    {
        /// <summary>
        /// Keeps a reason for reprinting a sale (VentasController.24's MarcarComprobanteComoImpreso) as a
        /// ReimpresionComprobanteVenta (tblBitacoraReimpresiones) of the sale's company, branch and series-folio, by the
        /// session's user; with no reason nothing is kept.
        /// </summary>
        public void GrabarBitacoraReimpresion(long idComprobante, bool esImpreso, System.Data.SqlClient.SqlTransaction sqlTrans, string motivoReimpresion)
        {
            if (string.IsNullOrEmpty(motivoReimpresion))
                return;

            DataTable venta = Consultar("select idEmpresa, idSucursal, isnull(serie, ''), folio from tblDocumentosVentasEmitidos with(nolock) where id = @p0", idComprobante);
            if (venta.Rows.Count == 0)
                return;
            var reimpresiones = (IServiciosReimpresionComprobanteVenta)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosReimpresionComprobanteVenta");
            reimpresiones.Save(new ReimpresionComprobanteVenta
            {
                Empresa = new EmpresaDTO { Id = Convert.ToInt32(venta.Rows[0][0]) },
                Sucursal = new SucursalDTO { Id = Convert.ToInt32(venta.Rows[0][1]) },
                Usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario) },
                SerieFolio = venta.Rows[0][2].ToString() + venta.Rows[0][3].ToString(),
                Motivo = motivoReimpresion,
                Fecha = DateTime.Now
            });
        }

        /// <summary>
        /// Assigns received CFDIs to a cashier user for reimbursement (015 ctrlBusquedaComprobantes, PopupXmlsAsignados):
        /// each line's CFDI (IdCFD) gets the user (tblUsuariosCajas) and kind of reimbursement with their names, the day it
        /// was first assigned, the amounts to reimburse and the special percentages, the payment concept and, when the
        /// popup gives them, the policy, its number and date and the form of payment. The list then reads them back
        /// (CFDDAO: idUsuarioAsignado, nombreTipoReposicion, subTotalPagado, ...).
        /// </summary>
        public void AsignarXMLUsuarioCaja(IList<ReposicionXMLDetalle> comps)
        {
            foreach (ReposicionXMLDetalle d in comps ?? new List<ReposicionXMLDetalle>())
            {
                Consultar(@"update tblCFD set idUsuarioAsignado = @p1, nombreUsuarioAsignado = (select nombre from tblUsuariosCajas where id = @p1),
                        idTipoReposicion = @p2, nombreTipoReposicion = (select nombre from tblTiposReposicionesXml where id = @p2), fechaAsignacionXML = isnull(fechaAsignacionXML, getdate()),
                        subTotalPagado = @p3, ivaPagado = @p4, totalPagado = @p5, porcentajeSubtotalEspecial = @p6, porcentajeIvaEspecial = @p7, idConceptoPagoXml = @p8,
                        idTipoPoliza = @p9, numeroPoliza = @p10, fechaPoliza = @p11, formaPagoReposicion = @p12
                    where id = @p0",
                    d.IdCFD, d.Usuario == null ? (object)DBNull.Value : d.Usuario.Id, d.TipoReposicion == null ? (object)DBNull.Value : d.TipoReposicion.Id,
                    d.SubtotalReponer, d.IvaReponer, d.TotalReponer, (int)d.PorcentajeSubtotalEspecial, (int)d.PorcentajeIvaEspecial,
                    d.Concepto == null ? (object)DBNull.Value : d.Concepto.Id, d.TipoPoliza == null ? (object)DBNull.Value : d.TipoPoliza.Id,
                    d.NumeroPoliza, d.TipoPoliza == null || d.FechaPoliza == null ? (object)DBNull.Value : d.FechaPoliza.Value, (object)d.FormaPago ?? DBNull.Value);
            }
        }

        /// <summary>
        /// Takes the assignment off the received CFDIs given (ids, comma-separated, from the list's selection); one already
        /// paid (xmlPagado) keeps it, as the screen sends none of those.
        /// </summary>
        public void DesasignarXML(string ids)
        {
            foreach (string id in (ids ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                Consultar(@"update tblCFD set idUsuarioAsignado = null, nombreUsuarioAsignado = null, idCajaAsignado = null, idTipoReposicion = null,
                        nombreTipoReposicion = null, fechaAsignacionXML = null, subTotalPagado = null, ivaPagado = null, totalPagado = null,
                        porcentajeSubtotalEspecial = null, porcentajeIvaEspecial = null, idConceptoPagoXml = null
                    where id = @p0 and isnull(xmlPagado, 0) = 0", long.Parse(id.Trim()));
        }

        /// <summary>
        /// The reimbursements paid (015 ctrlBusquedaComprobantes' payment panel, one summary per user): the CFDIs of each
        /// summary (IdsComprobantes) are marked paid today, with the summary's policy kind, number and date and form of payment.
        /// </summary>
        public void ActualizarXmlsPagados(IList<ResumenPagosXML> lista)
        {
            foreach (ResumenPagosXML r in lista ?? new List<ResumenPagosXML>())
                foreach (string id in (r.IdsComprobantes ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    Consultar(@"update tblCFD set xmlPagado = 1, fechaPagoXML = getdate(), idTipoPoliza = @p1, numeroPoliza = @p2, fechaPoliza = @p3, formaPagoReposicion = @p4 where id = @p0",
                        long.Parse(id.Trim()), r.TipoPoliza == null ? (object)DBNull.Value : r.TipoPoliza.Id, r.NumeroPoliza,
                        r.FechaPoliza == DateTime.MinValue ? (object)DBNull.Value : r.FechaPoliza, (object)r.FormaPago ?? DBNull.Value);
        }
    }
}
