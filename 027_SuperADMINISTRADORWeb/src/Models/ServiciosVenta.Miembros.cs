using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core.Dashboard;
using VelleLio.Base.Handlers;
using SuperADMINISTRADOR.Core.Enumeraciones;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using System.Text;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Members of IServiciosVenta that no other piece of the class holds. Those with a query in VentaDAO
    /// or ServiciosBaseDatos, and those the credit check of a sale needs, are written; the others throw
    /// NotImplementedException, each with a note: either no server code calls it, or it is called but its
    /// logic (tables, rules) is in no file of the sources and is still to be written from its callers.
    /// </summary>
    public partial class ServiciosVenta
    {
        public void ActualizarComprobanteCuentaVenta(int idCuentaVenta, long idComprobante, string conn)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ActualizarComprobanteCuentaVenta");
        }

        /// <summary>
        /// Recounts what the document has delivered: each line's cantidadEntregada is what the live documents copied from
        /// it (idVentaCopiada) carry of its article; the document is surtido (fechaSurtido set) once every line is
        /// delivered in full, and not otherwise. The document's kind is not needed for the count.
        /// </summary>
        public void ActualizarEntregas(long idVenta, int tipoDeTipoComprobante = 0)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            string sql = "update tblDocumentosVentasEmitidosDetalle set cantidadEntregada = isnull((select sum(c.cantidad1) from tblDocumentosVentasEmitidosDetalle c "
                + "inner join tblDocumentosVentasEmitidos v on v.id = c.idDocumentoVentaEmitido where v.idVentaCopiada = @idVenta and v.fechaCancelacion is null "
                + "and c.idArticulo = tblDocumentosVentasEmitidosDetalle.idArticulo), 0) where idDocumentoVentaEmitido = @idVenta; "
                + "update tblDocumentosVentasEmitidos set surtido = case when exists (select 1 from tblDocumentosVentasEmitidosDetalle d where d.idDocumentoVentaEmitido = @idVenta "
                + "and d.cantidadEntregada < d.cantidad1) then 0 else 1 end where id = @idVenta; "
                + "update tblDocumentosVentasEmitidos set fechaSurtido = case when surtido = 1 then isnull(fechaSurtido, getdate()) end where id = @idVenta";
            using (var cmd = new SqlCommand(sql, trans.Connection, trans))
            {
                cmd.Parameters.AddWithValue("@idVenta", idVenta);
                cmd.ExecuteNonQuery();
            }
        }

        public void actualizaridComprobanteRemision(long remisionId, long comprobanteId)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.actualizaridComprobanteRemision");
        }

        /// <summary>
        /// Advances the series' last folio (tblSeriesFoliosDocumentos.ultimoFolio) to the folio the sale just
        /// took, so that the next document of the series gets the following one; a series already past it
        /// keeps its number. The callers (.3, .4, .9, .10, NotasCredito) run it right after Save.
        /// </summary>
        public void ActualizarSerieFolioDocumento(Venta entity, SerieFolioDocumento sfd)
        {
            if (sfd == null)
                return;
            Ejecutar("update tblSeriesFoliosDocumentos set ultimoFolio = @p0 where id = @p1 and isnull(ultimoFolio, 0) < @p0", entity.Folio, sfd.Id);
            if (sfd.UltimoFolio < entity.Folio)
                sfd.UltimoFolio = entity.Folio;
        }

        public void ActualizarTicketIdFactura(long idTicket, long idFactura)
        {
            BaseDatos().ActualizarTicketIdFactura(idTicket, idFactura, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public void ActualizarTotalesPorFecha(DateTime fechaInicio, DateTime fechaFin)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ActualizarTotalesPorFecha");
        }

        public IList<VentaDetalle> AcumularRecetasFacturar(string fechaInicio, string fechaFin, string filtro, int idCliente)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.AcumularRecetasFacturar");
        }

        /// <summary>
        /// On the central server (Api/SincronizarService.asmx's AgregarComprobante): adds a sale that an offline branch
        /// made, as received (its lines, taxes, payments and related documents are new rows here; the catalogues' ids are
        /// the central's, which the branch copies). It keeps its series and folio, and is marked received from offline
        /// (actualizadoOffline, with the branch's folio in folioRecibido), as ImprimirDiarioVentasSinInternet lists it.
        /// </summary>
        public Venta AgregarComprobanteOffline(Venta v)
        {
            v.Id = 0;
            v.ModificadoOffline = false;
            v.ActualizadoOffline = true;
            v.FolioRecibido = v.Folio;
            foreach (VentaDetalle detalle in v.Detalle ?? new List<VentaDetalle>())
            {
                detalle.Id = 0;
                detalle.Venta = v;
                foreach (VentaImpuesto impuesto in detalle.Impuestos ?? new List<VentaImpuesto>())
                {
                    impuesto.Id = 0;
                    impuesto.Detalle = detalle;
                }
            }
            foreach (VentaPago pago in v.Pagos ?? new List<VentaPago>())
            {
                pago.Id = 0;
                pago.Venta = v;
                if (pago.DatosDeposito != null) pago.DatosDeposito.Id = 0;
            }
            foreach (AnticipoRelacionado anticipo in v.AnticiposRelacionados ?? new List<AnticipoRelacionado>())
            {
                anticipo.Id = 0;
                anticipo.Venta = v;
            }
            foreach (VentaCfdiRelacionado relacionado in v.CfdisRelacionados ?? new List<VentaCfdiRelacionado>())
            {
                relacionado.Id = 0;
                relacionado.Venta = v;
            }
            return _DAO.Save(v);
        }

        public void AplicarPagosPagares(VentaMovimientoCXCPagos venta, decimal importe)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.AplicarPagosPagares");
        }

        public void AuditoriaReCancelarCFDI(IList<Comprobante> comps)
        {
            BaseDatos().AuditoriaReCancelarCFDI(comps, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sm.cadenaConexion, sm.idBaseDatos);
        }

        public void AutorizarEmisionComprobante(int idEmp, int idSuc, int idTipoComp, string serie, long folio, string token, string contrasenaActual)
        {
            // Called from Controllers/ConfiguracionController.3.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.AutorizarEmisionComprobante");
        }

        /// <summary>
        /// Marks the invoices chosen (of the company and branch) as having their credit note authorized, which
        /// ObtenerNotasCreditoAutorizadas lists and GenerarNotaCreditoAutomatica makes.
        /// </summary>
        public void AutorizarNotasDeCreditoFacturas(IList<VentaNotaCredito> listaFacturas, int idEmpresa, int idSucursal)
        {
            foreach (VentaNotaCredito factura in listaFacturas)
                Consultar("update tblDocumentosVentasEmitidos set notaCreditoAutorizada = 1 where id = @p0 and idEmpresa = @p1 and idSucursal = @p2", factura.Id, idEmpresa, idSucursal);
        }

        public IList<Tique> BusquedaTiques(int start, int limit, string where, out long numRegs)
        {
            // The search tab of the invoice from tickets: the tickets (documents of class 1) that the screen's filter (HQL over
            // the alias v, "where ..." or blank) keeps, newest first, a page of them; numRegs, how many in all.
            string filtro = (string.IsNullOrWhiteSpace(where) ? " where " : where + " and ") + "v.TipoComprobanteVenta.Tipo.Clave = 1";
            numRegs = Convert.ToInt64(_DAO.BusquedaTiques("select count(v.Id) from Venta v" + filtro, 0, 1)[0]);
            long total = numRegs;
            return _DAO.BusquedaTiques("select v.Id, v.Empresa.Clave, v.Sucursal.Clave, v.TipoComprobanteVenta.Clave, coalesce(v.Serie,''), v.Folio, v.FechaEmision"
                + ", (select sum(vd.Subtotal) from VentaDetalle vd where vd.Venta.Id = v.Id)"
                + ", (select sum(vi.Importe) from VentaImpuesto vi where vi.Detalle.Venta.Id = v.Id and vi.Tipo = 'G')"
                + ", (select sum(vi.Importe) from VentaImpuesto vi where vi.Detalle.Venta.Id = v.Id and vi.Impuesto.Id = 2)"
                + ", v.Total, v.TiquetFacturado, coalesce(v.SerieFolioFacturado,'') from Venta v" + filtro + " order by v.FechaEmision desc, v.Id desc", start, limit)
                .Cast<object[]>().Select(r => new Tique
                {
                    IdVenta = Convert.ToInt64(r[0]), ClaveEmpresa = Convert.ToInt32(r[1]), ClaveSucursal = Convert.ToInt32(r[2]),
                    ClaveTipoComprobante = Convert.ToInt32(r[3]), SerieFolio = r[4].ToString() + r[5], Folio = Convert.ToInt64(r[5]),
                    Fecha = r[6] == null ? DateTime.MinValue : (DateTime)r[6], SubTotal = Convert.ToDecimal(r[7] ?? 0m), Iva = Convert.ToDecimal(r[8] ?? 0m),
                    Ieps = Convert.ToDecimal(r[9] ?? 0m), Total = Convert.ToDecimal(r[10]), TiquetFacturado = Convert.ToBoolean(r[11]),
                    SerieFolioFactura = r[12].ToString(), TotalRegistros = total
                }).ToList();
        }

        public Venta Cancelar(Venta venta, bool bCancelarCeros = false, string strFechaEmision = "", bool bValidarCSD = true)
        {
            // The cancellation of Update (.10): the receivables lines of the document are cancelled with it, and the
            // document keeps its cancellation date, hour, user and observations.
            // A stamped sale's CFDI is cancelled at the PAC first.
            if (!string.IsNullOrEmpty(venta.Uuid) && !venta.EsVistaPrevia)
                CancelarTimbre(venta, bValidarCSD);
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            ComandoCXC(t, "update tblMovimientosCXCDetalle set fechaCancelacion = @p0 where idVenta = @p1 and fechaCancelacion is null", venta.FechaCancelacion ?? DateTime.Today, venta.Id);
            venta.CancelarCeros = bCancelarCeros;
            _DAO.Update(venta);
            return venta;
        }

        public Venta CancelarComprobante(long id, DateTime fechaCancelacion, string observaciones, int idUsuarioAutoriza, string contrasenaAutoriza, int estadoCancelacionSAT, bool verificarAbonosAlCancelar, bool cancelaCeros, bool validarCsd, bool cancelarAlSustituir = false, bool esPedidoDividirConError = false, int idMotivoCancelacionSAt = 0, string uuidSustituye = "", bool esPantallaCancelar = false, bool esamsarentasalida = false, bool NoMoverInventario = false)
        {
            // The cancellation screen's action: the document is cancelled on the date given (Update with the
            // cancellation date and hour set), unless it does not exist, is already cancelled, or, when asked,
            // has credits in the customer's receivables.
            IServiciosSerieFolioDocumento servicioSerie = (IServiciosSerieFolioDocumento)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento");
            IServiciosMovimientoCXC servicioCXC = (IServiciosMovimientoCXC)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            Venta venta = _DAO.FindById(id);
            if (venta == null)
                throw new VelleLio.Base.Excepciones.VelleLioException("El Comprobante no existe.", 0, "");
            if (venta.FechaCancelacion.HasValue)
                throw new VelleLio.Base.Excepciones.VelleLioException("El Comprobante: " + venta.Serie + " " + venta.Folio + " ya está cancelado.", 0, "");
            if (verificarAbonosAlCancelar && servicioCXC.ObtenerAbonosPorComprobante(venta.Empresa.Id, venta.Sucursal.Id, venta.Serie, venta.Folio) > 0)
                throw new VelleLio.Base.Excepciones.VelleLioException("No se permite cancelar el Comprobante: " + venta.Serie + " " + venta.Folio + ", tiene movimientos en cartera de Clientes.", 0, "");
            venta.FechaCancelacion = fechaCancelacion.Date;
            venta.HoraCancelacion = DateTime.Now;
            venta.Estado = false;
            venta.ObservacionesCancelacion = observaciones;
            venta.UsuarioCancela = new UsuarioDTO { Id = idUsuarioAutoriza > 0 ? idUsuarioAutoriza : int.Parse(sm.idUsuario.ToString()) };
            venta.EstatusCanceladoSAT = estadoCancelacionSAT;
            venta.UuidSustitucion = string.IsNullOrEmpty(uuidSustituye) ? venta.UuidSustitucion : uuidSustituye;
            venta.NoMoverInventario = NoMoverInventario;
            venta.MotivoCancelacionSat = new c_MotivosCancelacion { Id = idMotivoCancelacionSAt };
            return Update(venta, servicioSerie.ObtenerEsquema(venta.IdSerie), cancelaCeros, venta.FechaEmision.HasValue ? venta.FechaEmision.Value.ToString("dd/MM/yyyy") : "", validarCsd);
        }

        public void CancelarMovimientoInventario(IList<MovimientoInventario> movs, DateTime fechaCancelacion, bool eliminarRelacionDeInventario = false)
        {
            // Each stock movement of the document is cancelled by the inventory service on the cancellation date.
            var servicio = (IServiciosMovimientoInventario)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
            foreach (MovimientoInventario movimiento in movs ?? new List<MovimientoInventario>())
                servicio.CancelarMovimientoInventario(movimiento, fechaCancelacion, eliminarRelacionDeInventario);
        }

        public void CancelarMovimientoInventarioModificado(Venta venta)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.CancelarMovimientoInventarioModificado");
        }

        public IList<ReposicionXMLDetalle> ColocarConceptoXml(IList<ReposicionXMLDetalle> detalle)
        {
            // Each XML gets the concept of payment stored with its assignment (tblCFD.idConceptoPagoXml), with its name and
            // account; an XML without one keeps what it has.
            foreach (ReposicionXMLDetalle reg in detalle)
            {
                DataTable concepto = Consultar("select c.id, isnull(c.nombre,''), isnull(c.codigoContableCargo,''), isnull(c.orden,0) from tblCFD cfd " +
                    "inner join tblConceptosPagoXml c on c.id = cfd.idConceptoPagoXml where cfd.id = @p0", reg.IdCFD);
                if (concepto.Rows.Count > 0)
                    reg.Concepto = new ConceptoPagoXml { Id = Convert.ToInt32(concepto.Rows[0][0]), Nombre = Convert.ToString(concepto.Rows[0][1]),
                        CodigoContableCargo = Convert.ToString(concepto.Rows[0][2]), Orden = Convert.ToInt32(concepto.Rows[0][3]) };
            }
            return detalle;
        }

        public string ConsultarInformacionFacturaOriginalParcialidades(int idEmp, int idSuc, int idtipoComp, string serie, long folio)
        {
            // uuid|metodo de pago (PUE, PPD)|moneda|payments so far|amount paid so far|invoice total, of the
            // invoice not cancelled; its payments are the receivables credits ('A') that name it.
            var bd = (IServiciosBaseDatos)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            DataTable factura = bd.ObtenerDataTable(t, "select isnull(v.uUID,''), isnull(v.tipoFormaPago,1), isnull(m.claveEstandarMoneda,'MXN'), v.totalComprobante from tblDocumentosVentasEmitidos v with(nolock) left join tblMonedas m with(nolock) on m.id = v.idMoneda where v.idEmpresa = " + idEmp + " and v.idSucursal = " + idSuc + " and v.idDocumentoVenta = " + idtipoComp + " and isnull(v.serie,'') = '" + (serie ?? "").Replace("'", "''") + "' and v.folio = " + folio + " and v.fechaCancelacion is null");
            if (factura.Rows.Count == 0)
                throw new VelleLio.Base.Excepciones.VelleLioException("No existe la factura " + serie + folio + ".", 0, "");
            DataRow f = factura.Rows[0];
            DataTable pagos = bd.ObtenerDataTable(t, "select count(det.id), isnull(sum(det.importeAbono),0) from tblMovimientosCXCDetalle det with(nolock) inner join tblMovimientosCXC mov with(nolock) on mov.id = det.idMovimientoCXC where mov.idEmpresa = " + idEmp + " and mov.idSucursal = " + idSuc + " and det.cargoAbono = 'A' and det.fechaCancelacion is null and isnull(det.docuAfectaSerie,'') = '" + (serie ?? "").Replace("'", "''") + "' and det.docuAfectaNumero = " + folio);
            return string.Join("|", new[] { f[0].ToString(), Convert.ToInt32(f[1]) == 2 ? "PPD" : "PUE", f[2].ToString(), pagos.Rows[0][0].ToString(), Convert.ToDecimal(pagos.Rows[0][1]).ToString(System.Globalization.CultureInfo.InvariantCulture), Convert.ToDecimal(f[3]).ToString(System.Globalization.CultureInfo.InvariantCulture) });
        }

        public Venta ConsultarTicket(ConsultaTicket ct)
        {
            return _DAO.ConsultarTicket(ct).FirstOrDefault();
        }

        public Array[] ConvertirVentaAfectaEnArray(IList<VentaAfecta> afecta)
        {
            // The rows ObtenerVentaAfectaPorArray reads: [id, idSucursal, serie, folio, importe, idVentaOrigen].
            return (afecta ?? new List<VentaAfecta>()).Select(a => (Array)new object[] { a.Id, a.Sucursal != null ? a.Sucursal.Id : 0, a.Serie ?? "", a.Folio, a.Importe, a.IdVentaOrigen }).ToArray();
        }

        public Array ConvertirVentaDetalleEnArray(IList<VentaDetalle> detalle)
        {
            // The rows ObtenerVentaDetallePorArray (.14) reads, 60 cells as the capture screen sends them: id, customs (1-3),
            // article, quantities, key, cost, inventory account, property account, description, discounts (12-15), 18
            // currency, order (19-20), line, series, subtotal, kind, total, units (26-27), price, taxes (29, as array text),
            // short name (32), 35 IEPS kind, 41-43 subtotals, 46 price before VAT, 49 price before discount.
            return (detalle ?? new List<VentaDetalle>()).Select(d =>
            {
                var c = Enumerable.Repeat((object)"", 60).ToArray();
                c[0] = d.Id; c[1] = d.Aduana ?? ""; c[2] = d.AduanaFecha.HasValue ? d.AduanaFecha.Value.ToString("dd/MM/yyyy") : "";
                c[3] = d.AduanaPedimento ?? ""; c[4] = d.Articulo != null ? d.Articulo.Id : 0; c[5] = d.Cantidad1; c[6] = d.Cantidad2;
                c[7] = !string.IsNullOrEmpty(d.CodigoBarra) ? d.CodigoBarra : d.Articulo != null ? d.Articulo.Clave ?? "" : "";
                c[8] = d.CostoVenta; c[9] = d.CuentaInventario != null ? d.CuentaInventario.Id : 0; c[10] = d.CuentaPredial ?? "";
                c[11] = d.Descripcion ?? (d.Articulo != null ? d.Articulo.Nombre : ""); c[12] = d.DescuentoGlobalProrrateado;
                c[13] = d.DescuentoUnidadMedida1; c[14] = d.DescuentoUnidadMedida2; c[15] = d.DescuentoUnidadMedidaTotal;
                c[16] = d.DocumentoFuente != null ? d.DocumentoFuente.Id : 0; c[17] = 0; c[18] = d.Moneda != null ? d.Moneda.Id : 1;
                c[19] = d.OrdenCompraCliente ?? ""; c[20] = d.OrdenCompraFecha.HasValue ? d.OrdenCompraFecha.Value.ToString("dd/MM/yyyy") : "";
                c[21] = d.Partida; c[22] = d.Series ?? ""; c[23] = d.Subtotal; c[24] = d.TipoRenglon ?? ""; c[25] = d.Total;
                c[26] = d.UnidadMedida1 != null ? d.UnidadMedida1.Id : 0; c[27] = d.UnidadMedida2 != null ? d.UnidadMedida2.Id : 0;
                c[28] = d.PrecioBase; c[29] = ImpuestosComoTexto(d.Impuestos); c[32] = d.Articulo != null ? d.Articulo.NombreCorto ?? "" : "";
                c[35] = d.TipoIeps ?? ""; c[41] = d.SubTotalQueGravaIva; c[42] = d.SubTotalIeps; c[43] = d.SubTotalCompleto;
                c[46] = d.PrecioBaseantesIva; c[49] = d.PrecioBaseAntesDescuento;
                return (Array)c;
            }).ToArray();
        }

        public Array ConvertirVentaOtroEnArray(IList<VentaOtro> otros)
        {
            // The rows ObtenerVentaOtroPorArray reads: [id, tipo, etiqueta, valor].
            return (otros ?? new List<VentaOtro>()).Select(o => (Array)new object[] { o.Id, o.Tipo, o.Etiqueta ?? "", o.Valor ?? "" }).ToArray();
        }

        public Array ConvertirVentaPagoEnArray(IList<VentaPago> pagos)
        {
            // The rows ObtenerFormaDePagoPorArray reads: [id, idFormaPago, idMetodoPago, vencimiento, importe].
            return (pagos ?? new List<VentaPago>()).Select(p => (Array)new object[] { p.Id, p.Condicion != null ? p.Condicion.Id : 0, p.Metodo != null ? p.Metodo.Id : 0, p.Vencimiento.HasValue ? p.Vencimiento.Value.ToString("dd/MM/yyyy") : "", p.Importe }).ToArray();
        }

        public void CorregirDatosNotaCredito(long idNotaCredito, int idCuentaventa, int idCXC, string serieOrigina, long folioOrigina, IList<VentaAfecta> listaAfectar, int idEmpAplica, int idSucAplica, decimal remanente)
        {
            // The correction of a credit note (PopupCorreccionNotaCredito): its sale account and the invoice it comes from
            // are set, and its receivables credits made again: the live ones are cancelled and one is made per document it
            // affects, in the receivables account, company and branch given, with its type's concept (as Save makes them).
            DataTable nota = Consultar(@"select doc.idCliente, doc.serie, doc.folio, doc.fechaEmision, tcv.idConceptoxCobrar from tblDocumentosVentasEmitidos doc
                inner join tblDocumentosVentas tcv on tcv.id = doc.idDocumentoVenta where doc.id = @p0 and doc.fechaCancelacion is null", idNotaCredito);
            if (nota.Rows.Count == 0)
                throw new VelleLio.Base.Excepciones.VelleLioException("No se encontró la Nota de Crédito.", 0, "");
            DataRow r = nota.Rows[0];
            Consultar("update tblDocumentosVentasEmitidos set idCuentaVenta = @p1, afectaSerie = @p2, afectaFolio = @p3 where id = @p0", idNotaCredito, idCuentaventa, serieOrigina ?? "", folioOrigina);
            Consultar("update tblMovimientosCXCDetalle set fechaCancelacion = getdate() where idVenta = @p0 and cargoAbono = 'A' and fechaCancelacion is null", idNotaCredito);
            DateTime fecha = r[3] == DBNull.Value ? DateTime.Today : (DateTime)r[3];
            foreach (VentaAfecta afecta in listaAfectar ?? new List<VentaAfecta>())
                InsertaMovimientoCXC(idEmpAplica, idSucAplica, fecha, idCXC, Convert.ToInt32(r[0]), Convert.ToInt32(r[4]), r[1].ToString(), Convert.ToInt64(r[2]),
                    afecta.Importe, idNotaCredito, int.Parse(sm.idUsuario.ToString()), "A", "", true, 0, afecta.Serie, afecta.Folio.ToString());
        }

        public void Delete(long idVenta, int iUsuarioAutoriza, string strContrasenaUsuarioAutoriza, bool solicitarAutorizacionEliminar = true)
        {
            // Called from Controllers/VentasController.22.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.Delete");
        }

        public void DescancelarCeroCancelaRojo(long idComprobante)
        {
            // Called from Controllers/VentasController.12.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.DescancelarCeroCancelaRojo");
        }

        public void DescancelarComprobante(long idComprobante)
        {
            // Called from Controllers/VentasController.15.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.DescancelarComprobante");
        }

        public void DescancelarNuevo(long idVenta)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.DescancelarNuevo");
        }

        public string DescargarComprobantesSL(string ids, string tipoBusqueda, string pantalla)
        {
            // Called from Api/Comercio/Comprobante.svc.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.DescargarComprobantesSL");
        }

        public void DesmarcarFacturaParaNotaCredito(Int64 idFactura)
        {
            _DAO.DesmarcarFacturaParaNotaCredito(idFactura);
        }

        public void DesmarcarFacturaParaNotaCreditoBonificacion(string serie, long folio)
        {
            _DAO.DesmarcarFacturaParaNotaCreditoBonificacion(serie, folio);
        }

        public void DesmarcarTiquesFacturados(long idFactura)
        {
            _DAO.DesmarcarTiquesFacturados(idFactura);
        }

        public string DividirComprobanteFactura(long idPedido)
        {
            // Called from Controllers/VentasController.13.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.DividirComprobanteFactura");
        }

        public void EliminaRelacionesConCortes(int idTipoComp,int idSerie, long folio, DateTime fechaEmision, long idVenta)
        {
            // Update (.10) on a document of type key 30 cancelled at zeros with DiversosVentasEnviarFormaPagoCorteCaja: the document's payment
            // forms leave the cash closes, as Ventas/ActualizarFormaPago removes them (deposit slips, terminal and cheque rows
            // that carry its type, series id and folio; also the close's cheques grid). Other documents' rows and the closes themselves stay.
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            foreach (string tabla in new[] { "tblFichasDepositoCajaGeneral", "tblMovimientosTerminalCorteCaja", "tblChequesCajaGeneral", "tblCortesCajaGeneralCheques" })
                ComandoCXC(t, "delete from " + tabla + " where idTipoComprobante = @p0 and idSerie = @p1 and folio = @p2", idTipoComp, idSerie, folio);
        }

        public void EliminarMovimientoCXCDetalleComprobante(long idComprobante)
        {
            _DAO.EliminarMovimientoCXCDetalleComprobante(idComprobante);
        }

        /// <summary>
        /// Takes importe off the sale's paid payments, first payment first, none below zero (a receivables line tied to the
        /// sale is reversed: ServiciosMovimientoCXC.RevertirPagosVentas), as ServiciosCompra.EliminarPagosPagares for purchases.
        /// </summary>
        public void EliminarPagosPagares(VentaMovimientoCXCPagos venta, decimal importe)
        {
            foreach (VentaPagoMovimientoCXCPago pago in (venta.Pagos ?? new List<VentaPagoMovimientoCXCPago>()).OrderBy(p => p.Id))
            {
                decimal quitado = Math.Min(pago.ImporteAbono, importe);
                pago.ImporteAbono -= quitado;
                importe -= quitado;
                if (importe <= 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// On the offline branch (Configuracion/ActualizarClientesComprobantesOffline, after the customers): sends each sale
        /// made offline and not yet sent (modificadoOffline, not actualizadoOffline) to the central server named by the
        /// backup system's settings (urlServidor + Api/SincronizarService.asmx, AgregarComprobante in its database
        /// currentDataBase), and marks it sent (actualizadoOffline) with the folio the server gave it (folioGenerado), as
        /// ImprimirDiarioVentasSinInternet reads them. Answers how many were sent.
        /// </summary>
        public int EnviarComprobantesOffline(System.ServiceModel.BasicHttpBinding bin)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosConfiguracionSistemaDeRespaldo serviciosConfigSistemaRespaldo = (IServiciosConfiguracionSistemaDeRespaldo)ctx.GetObject("ServiciosConfiguracionSistemaDeRespaldo");
            ConfiguracionSistemaDeRespaldo configRest = serviciosConfigSistemaRespaldo.FindAll().FirstOrDefault();

            WS_SINCRO.SincronizarServiceSoapClient ws = new WS_SINCRO.SincronizarServiceSoapClient(bin, new System.ServiceModel.EndpointAddress(configRest.UrlServidor + "Api/SincronizarService.asmx"));

            VelleLio.Base.Sockets.CFSocketServer.EscribirSocket("Verificando comprobantes generados sin conexión...", System.Web.HttpContext.Current.Session.SessionID);
            IList<Venta> ventas = _DAO.FindObjectsByQuery("from Venta where ModificadoOffline = 1 and ActualizadoOffline = 0", 1).Cast<Venta>().ToList();
            foreach (Venta venta in ventas)
            {
                VelleLio.Base.Sockets.CFSocketServer.EscribirSocket("Enviando el comprobante " + venta.Serie + venta.Folio + " al servidor...", System.Web.HttpContext.Current.Session.SessionID);
                venta.FolioGenerado = ws.AgregarComprobante(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(venta, ""), configRest.CurrentDataBase);
                venta.ActualizadoOffline = true;
            }
            return ventas.Count;
        }

        public void EnviarCorreoCE(string correoelectronico, string servidorSMTP, int puertoSMTP, bool SSL, string usuarioSMTP, string passwordSMTP, string para, string nombreEmpresa, string paginaDistribuidor = "http://www.distribuidor.example", string cuerpoCorreo = "", string asunto = "", string tipoComprobante = "", string serieFolio = "", string fechaEmision = "")
        {
            // Called from Controllers/VentasController.31.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.EnviarCorreoCE");
        }

        /// <summary>
        /// Mails a sale's stamped CFDI (its XML and PDF, as Fiscal/EnviarComprobantes does) to its customer's contacts
        /// that receive CFDI (ServiciosCliente.ObtenerCuentasCorreoContactosCliente), through the mail account of the
        /// sale's company and branch. A sale not stamped, a customer without such contacts or a branch without a mail
        /// account sends nothing (the invoice from an order, ServiciosVenta.3, and the payment receipts call it after
        /// saving).
        /// </summary>
        public void EnviarFacturaPorCorreo(long idVenta)
        {
            DataTable dt = Consultar(@"select doc.idEmpresa, doc.idSucursal, doc.idCliente, emp.nombre, (select top 1 cfd.id from tblCFD cfd with(nolock) where cfd.idDocumento = doc.id and cfd.cfdEnviado = 1 order by cfd.id desc)
                from tblDocumentosVentasEmitidos doc with(nolock) inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa where doc.id = @p0", idVenta);
            if (dt.Rows.Count == 0 || dt.Rows[0][4] == DBNull.Value || dt.Rows[0][2] == DBNull.Value) return;
            DataRow r = dt.Rows[0];
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            string correos = ((IServiciosCliente)ctx.GetObject("ServiciosCliente")).ObtenerCuentasCorreoContactosCliente(Convert.ToInt32(r[2]));
            ConfiguracionSMTP smtp = ((IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal")).ObtenerSMTPSettings(Convert.ToInt32(r[0]), Convert.ToInt32(r[1]), false, 1);
            if (string.IsNullOrEmpty(correos) || smtp == null || string.IsNullOrEmpty(smtp.Nombre)) return;
            DataTable ruta = Consultar("select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal where campo = 'DiversosRutaCFD'),'')");
            string rutaCFD = ruta.Rows[0][0].ToString();
            if (string.IsNullOrEmpty(rutaCFD))
                rutaCFD = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFD");
            ((IServiciosCFD)ctx.GetObject("ServiciosCFD")).EnviarComprobantes(r[4].ToString(), "Emitido", smtp.Correo, correos.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries),
                r[3].ToString(), rutaCFD, smtp.Nombre, smtp.Puerto, smtp.SSL, smtp.Usuario, smtp.Contrasena, false, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        public bool EsCALNORIA()
        {
            // The same databases that ServiciosMovimientoCXC.EsCALNORIA names.
            return sm.idBaseDatos == "637762251137637554" || sm.idBaseDatos == "637762251137637555";
        }

        public bool EsDocumentoEmitidoImpreso(long idVenta)
        {
            return _DAO.EsDocumentoEmitidoImpreso(idVenta);
        }

        public IList<EvaluacionClienteVentas> EvaluarClientesyVentasporFechadeCumplimiento(string fechaDesde1, string fechaHasta1, string where, bool esDetallado, string ordenPor, string numRegistros, string excluir, string tipoComprobante1 = "", string tipoComprobante2 = "" , string tipoComprobante3 = "")
        {
            // 015 EvaluacionClienteyVentas (Ventas/GuardarParametrosEvaluaciondeClientesyVentas): the documents of the kinds 1
            // (keys of tblTiposComprobantesVentas) issued in the dates (dd/MM/yyyy), not cancelled, each with the document it
            // was copied from (serie/folioDocumentoCopia) and the request's remarks, and each document of the kinds 2 or 3 made
            // from it (idVentaCopiada), with the document it applies to, its total and its credit note kind; a document 1 with
            // none makes one row with document 2 empty. The screen's filter (aliases doc, emp, suc, tcv, cli, vend) and the
            // customers to exclude (keys) apply; ordered by customer then series and folio (1) or date (2).
            Func<string, string> claves = v => new string((v ?? "").Where(c => char.IsDigit(c) || c == ',').ToArray()).Trim(',');
            string tipos1 = claves(tipoComprobante1), tipos23 = claves(tipoComprobante2 + "," + tipoComprobante3), excluidos = claves(excluir);
            DateTime desde = DateTime.ParseExact(fechaDesde1, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            DateTime hasta = DateTime.ParseExact(string.IsNullOrEmpty(fechaHasta1) ? fechaDesde1 : fechaHasta1, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).AddDays(1);
            string filtro = string.IsNullOrWhiteSpace(where) ? " where 1 = 1 " : (where.TrimStart().StartsWith("where", StringComparison.OrdinalIgnoreCase) ? where : " where " + where);
            string sql = "select emp.id, emp.clave, emp.nombre, suc.id, suc.clave, suc.nombre, cli.id, cli.clave, cli.nombre, tcv.id, tcv.clave, tcv.nombre, "
                + "isnull(doc.serie,''), doc.folio, doc.fechaEmision, isnull(doc.serieDocumentoCopia,''), isnull(doc.folioDocumentoCopia,0), isnull(doc.observacionesSolicitudNotaCredito,''), "
                + "tcv2.id, tcv2.clave, tcv2.nombre, isnull(dos.serie,''), isnull(dos.folio,0), dos.fechaEmision, isnull(dos.afectaSerie,''), isnull(dos.afectaFolio,0), isnull(dos.totalComprobante,0), isnull(dos.tipoNotaCredito,0) "
                + "from tblDocumentosVentasEmitidos doc with(nolock) "
                + "inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta "
                + "inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa "
                + "inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal "
                + "inner join tblClientes cli with(nolock) on cli.id = doc.idCliente "
                + "left join tblUsuarios vend with(nolock) on vend.id = doc.idVendedor "
                + "left join tblDocumentosVentasEmitidos dos with(nolock) on dos.idVentaCopiada = doc.id and dos.fechaCancelacion is null "
                + "and dos.idDocumentoVenta in (select id from tblTiposComprobantesVentas with(nolock) where clave in (" + (tipos23 == "" ? "-1" : tipos23) + ")) "
                + "left join tblTiposComprobantesVentas tcv2 with(nolock) on tcv2.id = dos.idDocumentoVenta "
                + filtro + " and doc.fechaCancelacion is null and tcv.clave in (" + (tipos1 == "" ? "-1" : tipos1) + ") and doc.fechaEmision >= @p0 and doc.fechaEmision < @p1 "
                + (excluidos == "" ? "" : " and cli.clave not in (" + excluidos + ") ")
                + (ordenPor == "2" ? " order by cli.clave, doc.fechaEmision, dos.fechaEmision" : " order by cli.clave, doc.serie, doc.folio, dos.serie, dos.folio");
            var lista = new List<EvaluacionClienteVentas>();
            foreach (DataRow r in Consultar(sql, desde, hasta).Rows)
            {
                DateTime fechaUno = Convert.ToDateTime(r[14]);
                var fila = new EvaluacionClienteVentas
                {
                    EmpresaId = Convert.ToInt32(r[0]), EmpresaClave = Convert.ToInt32(r[1]), EmpresaNombre = Convert.ToString(r[2]),
                    SucursalId = Convert.ToInt32(r[3]), SucursalClave = Convert.ToString(r[4]), SucursalNombre = Convert.ToString(r[5]),
                    ClienteId = Convert.ToInt32(r[6]), ClienteClave = Convert.ToString(r[7]), ClienteNombre = Convert.ToString(r[8]),
                    TipoDocumentoUnoId = Convert.ToInt32(r[9]), TipoDocumentoUnoClave = Convert.ToString(r[10]), TipoDocumentoUnoNombre = Convert.ToString(r[11]),
                    // The export takes the folio out of the series column: the series is given with its folio.
                    SerieDocumentoUno = Convert.ToString(r[12]) + r[13], FolioDocumentoUno = Convert.ToInt64(r[13]),
                    FechaEmisionDocumentoUno = fechaUno.ToString("dd/MM/yyyy"), HoraEmisionDocumentoUno = fechaUno.ToString("HH:mm:ss"),
                    SerieOrigina = Convert.ToString(r[15]), FolioOrigina = Convert.ToInt64(r[16]), Justificacion = Convert.ToString(r[17]),
                    TipoDocumentoDosClave = r[18] == DBNull.Value ? "0" : Convert.ToString(r[19]), TipoDocumentoDosNombre = r[18] == DBNull.Value ? "" : Convert.ToString(r[20]),
                    SerieDocumentoDos = "", FechaEmisionDocumentoDos = "", HoraEmisionDocumentoDos = "", SerieFolioAfecta = "0"
                };
                if (r[18] != DBNull.Value)
                {
                    DateTime fechaDos = Convert.ToDateTime(r[23]);
                    fila.TipoDocumentoDosId = Convert.ToInt32(r[18]);
                    fila.SerieDocumentoDos = Convert.ToString(r[21]) + r[22];
                    fila.FolioDocumentoDos = Convert.ToInt64(r[22]);
                    fila.FechaEmisionDocumentoDos = fechaDos.ToString("dd/MM/yyyy");
                    fila.HoraEmisionDocumentoDos = fechaDos.ToString("HH:mm:ss");
                    fila.DiasEmisionDocumentoDos = (fechaDos.Date - fechaUno.Date).Days;
                    fila.SerieFolioAfecta = Convert.ToInt64(r[25]) == 0 ? "0" : Convert.ToString(r[24]) + r[25];
                    fila.ImporteAfecta = Convert.ToDecimal(r[26]);
                    fila.TipoNotaCredito = Convert.ToInt32(r[27]);
                }
                lista.Add(fila);
            }
            return lista;
        }

        public bool ExisteFolioEnVenta(ref Int64 lFolio, SerieFolioDocumento oSfd, bool bAlReves = false)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ExisteFolioEnVenta");
        }

        public bool ExisteSerieEnVenta(SerieFolioDocumento oSfd)
        {
            return _DAO.ExisteSerieEnVenta(oSfd);
        }

        /// <summary>
        /// The payroll receipts of a CFDI (Fiscal/ImprimirComprobantesSL with esNomina) printed by rptReciboNomina into
        /// CFD/Temp/ReciboNomina_{ticks}.pdf; answers that path under the application, which the search screen opens.
        /// </summary>
        public string GenerarPdfReciboNomina(IList<ReciboNomina> lista)
        {
            var reporte = new SuperADMINISTRADOR.Web.Reports.rptReciboNomina(lista);
            reporte.Run();
            string ruta = "CFD/Temp/ReciboNomina_" + DateTime.Now.Ticks + ".pdf";
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFD", "Temp"));
            using (var exportar = new DataDynamics.ActiveReports.Export.Pdf.PdfExport())
            {
                exportar.Export(reporte.Document, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ruta));
            }
            return ruta;
        }

        /// <summary>
        /// Keeps in application state, under the key ObtenerDiversosEmpresaSucursal reads
        /// ("ObjetosDiversos{empresa}{sucursal}_{rfc}"), the settings (tblConfiguracionGlobal) of the company and
        /// branch, followed by the global ones (no company), so that a branch's value comes first.
        /// </summary>
        public void GrabarAplicacionConfiguracionVentaPorSucursal(int idEmpresa, int idSucursal, SqlTransaction transSql)
        {
            var se = (IServiciosEmpresa)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosEmpresa");
            IList<ConfiguracionGlobal> lista = new List<ConfiguracionGlobal>();
            using (SqlCommand comando = new SqlCommand("select campo, valor, idEmpresa from tblConfiguracionGlobal with(nolock) where (idEmpresa = @idEmpresa and idSucursal = @idSucursal) or idEmpresa is null order by case when idEmpresa is null then 1 else 0 end, id", transSql.Connection, transSql))
            {
                comando.Parameters.AddWithValue("@idEmpresa", idEmpresa);
                comando.Parameters.AddWithValue("@idSucursal", idSucursal);
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    while (lector.Read())
                    {
                        lista.Add(new ConfiguracionGlobal { Campo = lector.GetString(0), Valor = lector.IsDBNull(1) ? null : lector.GetString(1) });
                    }
                }
            }
            System.Web.HttpContext.Current.Application[string.Format("ObjetosDiversos{0}{1}_{2}", idEmpresa, idSucursal, se.BuscarRfcEmpresa(idEmpresa))] = lista;
        }

        public string GrabarArchivoFactura(Venta v)
        {
            // Called from CFD/Api/Documento.7.asmx.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.GrabarArchivoFactura");
        }

        public MovimientoInventario GuardarMovimientoInventario(Venta venta, TipoComprobanteVenta tcv, NHibernate.IStatelessSession SlSession = null)
        {
            // The stock exit of a sale: one movement of the sale's date with a line per article line, on the
            // document type's inventory concept and account (the line's own account first), at the line's cost.
            var servicio = (IServiciosMovimientoInventario)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
            DateTime fecha = venta.FechaEmision.Value.Date;
            var movimiento = new MovimientoInventario
            {
                Empresa = new EmpresaDTO { Id = venta.Empresa.Id },
                Sucursal = new SucursalDTO { Id = venta.Sucursal.Id },
                TipoPoliza = new TipoPoliza { Id = 1 },
                Anio = fecha.Year,
                Mes = fecha.Month,
                Fecha = fecha,
                Hora = venta.HoraEmision ?? DateTime.Now,
                Clave = servicio.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(venta.Empresa.Id, venta.Sucursal.Id, 1, fecha, null),
                MovimientosDetalle = new List<MovimientoInventarioDetalle>()
            };
            foreach (VentaDetalle detalle in venta.Detalle.Where(d => d.Articulo != null && d.Articulo.Id > 0))
            {
                movimiento.MovimientosDetalle.Add(new MovimientoInventarioDetalle
                {
                    MovimientoInventario = movimiento,
                    ArticuloServicio = new ArticuloDTO { Id = detalle.Articulo.Id },
                    CantidadVenta = detalle.Cantidad1,
                    CargoAbono = "A",
                    ConceptoEntradaSalida = tcv.ConceptoInventario,
                    CuentaInventario = detalle.CuentaInventario != null && detalle.CuentaInventario.Id > 0 ? new CuentaInventario { Id = detalle.CuentaInventario.Id } : tcv.CuentaInventario,
                    ComprobanteVentaDetalle = new VentaDetalleMovimientoInventario { Id = detalle.Id },
                    TipoComprobanteAfecta = new TipoComprobanteVenta { Id = venta.TipoComprobanteVenta.Id },
                    ComprobanteSerie = venta.Serie,
                    ComprobanteFolio = venta.Folio,
                    CostoUnitarioVenta = detalle.CostoVenta,
                    ImporteAbono = decimal.Round(detalle.CostoVenta * detalle.Cantidad1, 2),
                    Fecha = fecha,
                    Hora = movimiento.Hora,
                    MovimientoAutomatico = true,
                    Orden = detalle.Partida > 0 ? detalle.Partida - 1 : movimiento.MovimientosDetalle.Count,
                    Usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario.ToString()) }
                });
            }
            if (movimiento.MovimientosDetalle.Count > 0)
                servicio.SaveSL(movimiento);
            return movimiento;
        }

        public void ImprimirEtiquetas(long idComprobante)
        {
            // Called from Controllers/VentasController.2.cs, Controllers/VentasController.24.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ImprimirEtiquetas");
        }

        public IList<MejoresClientes> ImprimirMejoresClientes(string fechaInicio, string fechaFin, string where, int topClientes)
        {
            // Called from Controllers/VentasController.3.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ImprimirMejoresClientes");
        }

        public IList<ResumenVentaVendedor> ImprimirResumenVentasVendedor(string fechaInicio, string fechaFin, string where)
        {
            // Called from Controllers/VentasController.3.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ImprimirResumenVentasVendedor");
        }

        public IList<ResumenVentaSucursal> ImprimirVentasAcumuladasSucursal(string fechaInicio, string fechaFin, string where)
        {
            // Called from Controllers/VentasController.3.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ImprimirVentasAcumuladasSucursal");
        }

        public Object[] ImprimirVentasDeSucursales(string fechaInicio, string fechaFin, string where, string titulo, Object worksheet = null, int indiceRenglonInicial = 1)
        {
            // Called from Controllers/VentasController.2.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ImprimirVentasDeSucursales");
        }

        public string ImprimirVentasDeVendedores(string fechaInicio, string fechaFin, string where, string titulo)
        {
            // Called from Controllers/VentasController.3.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ImprimirVentasDeVendedores");
        }

        public void InsertaMovimientoCXC(int idEmpresa, int idSucursal, DateTime fechaEmision, int idCuentaCXC, int idCliente, int idConcepto, string serie, long folio, decimal total, long idVenta, int idUsuario, string tipo = "A", string formaPago = "", bool insertaDocuAfecta = true, int idCobrador = 0, string serieAfecta = "", string folioAfecta = "", long idMercaPago = 0, string fechaDeposito = "")
        {
            // One receivables movement (tblMovimientosCXC of the first entry kind, the next key of the company and branch) with one line
            // (tblMovimientosCXCDetalle): a charge ("C") or a credit ("A") of the document serie/folio to the customer's
            // account and concept; a credit names the document it settles (serieAfecta/folioAfecta, else the same).
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            object idMovimiento = ComandoCXC(t, @"insert into tblMovimientosCXC (idEmpresa, idSucursal, idTipoPoliza, clave, fecha, anio, mes, hora, alta, codigoUsuario)
                values (@p0, @p1, (select min(id) from tblTiposPolizas), (select isnull(max(clave),0) + 1 from tblMovimientosCXC where idEmpresa = @p0 and idSucursal = @p1), @p2, @p3, @p4, @p5, getdate(), @p6);
                select cast(scope_identity() as int)", idEmpresa, idSucursal, fechaEmision.Date, fechaEmision.Year, fechaEmision.Month, DateTime.Now, idUsuario);
            bool cargo = tipo == "C";
            ComandoCXC(t, @"insert into tblMovimientosCXCDetalle (idMovimientoCXC, idcxc, idCliente, idConceptoCargoAbonoCXC, idVenta, idUsuario, idCobrador, cargoAbono,
                docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, importeCargo, importeAbono, importeFactura, importePagar, referencia, fechaVencimiento, fechaDeposito, idEmpresa, idSucursal, diferencia)
                values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p14, @p15, @p16, @p17, @p18, @p19, 0)",
                idMovimiento, idCuentaCXC, idCliente, idConcepto, idVenta, idUsuario, idCobrador > 0 ? (object)idCobrador : DBNull.Value, tipo,
                serie ?? "", folio, insertaDocuAfecta ? (string.IsNullOrEmpty(serieAfecta) ? serie ?? "" : serieAfecta) : (object)DBNull.Value,
                insertaDocuAfecta ? (string.IsNullOrEmpty(folioAfecta) ? folio : long.Parse(folioAfecta)) : (object)DBNull.Value,
                cargo ? total : 0m, cargo ? 0m : total, total, formaPago ?? "", fechaEmision.Date,
                string.IsNullOrEmpty(fechaDeposito) ? (object)DBNull.Value : DateTime.Parse(fechaDeposito), idEmpresa, idSucursal);
        }

        public void MarcarComprobanteComoActualizable(long idComprobante, bool esActualizable)
        {
            // Called from Controllers/VentasController.24.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.MarcarComprobanteComoActualizable");
        }

        public void MarcarComprobanteComoCopiado(long idComprobante)
        {
            _DAO.MarcarComprobanteComoCopiado(idComprobante);
        }

        /// <summary>
        /// Sets the sale's printed mark (impreso). A reason for reprinting (VentasController.24) is kept as a
        /// ReimpresionComprobanteVenta of the sale's company, branch and series-folio, by the session's user.
        /// </summary>
        public void MarcarComprobanteComoImpreso(long idComprobante, bool esImpreso, System.Data.SqlClient.SqlTransaction sqlTrans, string motivoReimpresion)
        {
            SqlTransaction trans = sqlTrans ?? NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var cmd = new SqlCommand("update tblDocumentosVentasEmitidos set impreso = @p0 where id = @p1", trans.Connection, trans))
            {
                cmd.Parameters.AddWithValue("@p0", esImpreso);
                cmd.Parameters.AddWithValue("@p1", idComprobante);
                cmd.ExecuteNonQuery();
            }

            GrabarBitacoraReimpresion(idComprobante, esImpreso, trans, motivoReimpresion);
        }

        public void MarcarComprobanteEntregadoAlCliente(long idVenta, int idusuarioEntrega)
        {
            _DAO.MarcarComprobanteEntregadoAlCliente(idVenta, idusuarioEntrega);
        }

        public TableroGastos ObtenerAcumuladoGastosTablero(int idEmpresa, string fecha)
        {
            return TableroGastosEmpresa(idEmpresa, fecha);
        }

        public void ObtenerAnalisisVentaDia(rptAnalisisVentaDiaUI rptParametros)
        {
            GuardarParametrosImpresion("rptAnalisisVentaDia", rptParametros.NombreReporte, 0, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerAnalisisVentaDia(rptParametros));
        }

        public void ObtenerAnalisisVentaDiaVendedor(rptAnalisisVentaDiaUI rptParametros)
        {
            // By seller: the daily analysis's own rows by seller (VentaDAO.ObtenerAnalisisVentaDiaVendedor builds no list).
            rptParametros.TipoReporte = enumTipoReporteAnalisisVentaDia.Vendedor;
            GuardarParametrosImpresion("rptAnalisisVentaDia", rptParametros.NombreReporte, 0, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerAnalisisVentaDia(rptParametros));
        }

        public decimal ObtenerAnticiposFacturadosImporte(int idEmpresa, bool acumulado, string fecha)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerAnticiposFacturadosImporte");
        }

        public decimal ObtenerBonificacionesParaArticuloCosteo(int idEmpresa, int idSucursal, DateTime fechaInicial, DateTime fechaFinal)
        {
            return _DAO.ObtenerBonificacionesParaArticuloCosteo(idEmpresa, idSucursal, fechaInicial, fechaFinal);
        }

        public IList<VentaCantidadAcumulada> ObtenerCantidadesVentasNetasAcumuladas(DateTime fechaInicio, DateTime fechaFin, int idEmpresa = 0, int idSucursal = 0, int idArticulo = 0)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerCantidadesVentasNetasAcumuladas");
        }

        public List<ComisionVenta> ObtenerComisionesVentas(rptComisionesVentas rptParametros)
        {
            return _DAO.ObtenerComisionesVentas(rptParametros);
        }

        public void ObtenerComisionesVentasEntregadas(rptComisionesVentasEntregadasUI rptParametros)
        {
            GuardarParametrosImpresion("rptComisionesVentasEntregadas", rptParametros.NombreReporte, rptParametros.Contenido, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerComisionesVentasEntregadas(rptParametros));
        }

        public void ObtenerComisionesVentasGeneradas(rptComisionesVentasGeneradas rptParametros)
        {
            GuardarParametrosImpresion("rptComisionesVentasGeneradas", rptParametros.NombreReporte, rptParametros.Contenido, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerComisionesVentasGeneradas(rptParametros));
        }

        /// <summary>
        /// The customer's documents of that type in the company and branch still to be copied: not cancelled
        /// and not marked as copied (EstaCopiado, which MarcarComprobanteComoCopiado sets), in folio order.
        /// The copy screen (PopupComprobantesPorCopiar, Ventas/ObtenerComprobantesPendientesPorCopiar) lists
        /// them and marks each one it takes.
        /// </summary>
        public IList<Venta> ObtenerComprobantesPendientesPorCopiar(int idEmpresa, int idSucursal, int idTipoComprobante, int idCliente)
        {
            return NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase)
                .CreateQuery("from Venta v where v.Empresa.Id = :emp and v.Sucursal.Id = :suc and v.TipoComprobanteVenta.Id = :tipo and v.Cliente.Id = :cliente"
                    + " and v.FechaCancelacion is null and (v.EstaCopiado is null or v.EstaCopiado = :copiado) order by v.Serie, v.Folio")
                .SetParameter("emp", idEmpresa)
                .SetParameter("suc", idSucursal)
                .SetParameter("tipo", idTipoComprobante)
                .SetParameter("cliente", idCliente)
                .SetParameter("copiado", false)
                .List<Venta>();
        }

        public ListaComprobanteImportacion ObtenerComprobantesPorArchivo(System.IO.Stream archivo)
        {
            // Called from Controllers/FiscalController.8.cs, Controllers/FiscalController.9.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerComprobantesPorArchivo");
        }

        /// <summary>
        /// The sales of an opportunity's stage (ServiciosBaseDatos.ObtenerComprobantesPorEtapaOportunidad): their type's
        /// name, series, folio, dates and customer; the type's Clave carries the scheme key of the sale's series, which the
        /// CRM screen prints the sale with.
        /// </summary>
        public IList<Venta> ObtenerComprobantesPorEtapaOportunidad(int idOportunidad, int orden)
        {
            var servicioBaseDatos = (IServiciosBaseDatos)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            DataTable tabla = servicioBaseDatos.ObtenerComprobantesPorEtapaOportunidad(idOportunidad, orden, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            IList<Venta> lista = new List<Venta>();
            foreach (DataRow fila in tabla.Rows)
                lista.Add(new Venta
                {
                    Id = Convert.ToInt64(fila[0]),
                    TipoComprobanteVenta = new TipoComprobanteVenta { Nombre = fila[1].ToString(), Clave = fila[10] == DBNull.Value ? 0 : Convert.ToInt32(fila[10]) },
                    Serie = fila[2].ToString(),
                    Folio = Convert.ToInt64(fila[3]),
                    FechaEmision = fila[4] as DateTime?,
                    FechaCancelacion = fila[5] as DateTime?,
                    Cliente = new ClienteDTO { Clave = Convert.ToInt32(fila[6]), Rfc = fila[7].ToString(), Nombre = fila[8].ToString(), Id = Convert.ToInt32(fila[9]) }
                });
            return lista;
        }

        /// <summary>
        /// The sales documents copied from the given one (their sucursal, type, series and folio of copy name
        /// it, as the monitor's ObtenerComprobantesRelacionadosMonitor reads them) and, when idVenta is given,
        /// the document that sale was copied from; as ServiciosCompra.ObtenerComprobantesRelacionados does for
        /// purchases. The relations popup (PopupRelacionesComprobantes) lists them.
        /// </summary>
        public IList<VentaRelacionada> ObtenerComprobantesRelacionados(int idEmpresa, int idSucursal, int idTipoCom, string serie, long folio, long idVenta)
        {
            const string columnas = "select v.idEmpresa, v.idSucursal, s.nombre, tc.nombre, v.idDocumentoVenta, isnull(v.serie,''), v.folio, v.fechaEmision, v.fechaCancelacion " +
                                    "from tblDocumentosVentasEmitidos v with(nolock) " +
                                    "inner join tblSucursales s with(nolock) on s.id = v.idSucursal " +
                                    "inner join tblDocumentosVentas tc with(nolock) on tc.id = v.idDocumentoVenta ";
            var lista = new List<VentaRelacionada>();

            foreach (DataRow dr in Consultar(columnas +
                         "where v.idEmpresa = @p0 and isnull(v.idSucursalCopia, v.idSucursal) = @p1 and v.idTipoComprobanteCopia = @p2 and isnull(v.serieDocumentoCopia,'') = @p3 and v.folioDocumentoCopia = @p4 " +
                         "order by v.fechaEmision, v.id", idEmpresa, idSucursal, idTipoCom, serie ?? "", folio).Rows)
                lista.Add(Relacionada(dr));

            if (idVenta > 0)
            {
                foreach (DataRow dr in Consultar(columnas +
                             "inner join tblDocumentosVentasEmitidos o with(nolock) on isnull(o.idSucursalCopia, o.idSucursal) = v.idSucursal and o.idTipoComprobanteCopia = v.idDocumentoVenta " +
                             "and isnull(o.serieDocumentoCopia,'') = isnull(v.serie,'') and o.folioDocumentoCopia = v.folio and o.idEmpresa = v.idEmpresa " +
                             "where o.id = @p0", idVenta).Rows)
                    lista.Add(Relacionada(dr));
            }
            return lista;
        }

        private static VentaRelacionada Relacionada(DataRow dr)
        {
            return new VentaRelacionada
            {
                IdEmpresa = Convert.ToInt32(dr[0]),
                IdSucursal = Convert.ToInt32(dr[1]),
                NombreSucursal = dr[2].ToString(),
                NombreComprobante = dr[3].ToString(),
                Tipo = dr[3].ToString(),
                IdDocumentoVenta = Convert.ToInt32(dr[4]),
                Serie = dr[5].ToString(),
                Folio = Convert.ToInt64(dr[6]),
                SerieFolio = dr[5].ToString() + dr[6],
                Emision = Convert.ToDateTime(dr[7]),
                Cancelacion = dr[8] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(dr[8])
            };
        }

        public ConsignadoA ObtenerConsignadoVenta(long idVenta)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerConsignadoVenta");
        }

        /// <summary>
        /// The sale's financial discount (an amount: the pedido's credit note of ServiciosVenta.3 is made for it,
        /// and receivables take it off the balance): the percentage of the customer's kind
        /// (tblTiposClientes.descuentoFinanciero through tblClientes.idTipoCliente) over the lines' total.
        /// No customer, or a kind without it, gives 0.
        /// </summary>
        public decimal ObtenerDescuentoFinanciero(Venta v)
        {
            if (v == null || v.Cliente == null || v.Cliente.Id <= 0 || v.Detalle == null) return 0;
            DataTable dt = Consultar("select isnull(tc.descuentoFinanciero,0) from tblClientes cli with(nolock) inner join tblTiposClientes tc with(nolock) on tc.id = cli.idTipoCliente where cli.id = @p0", v.Cliente.Id);
            decimal porcentaje = dt.Rows.Count == 0 ? 0 : Convert.ToDecimal(dt.Rows[0][0]);
            if (porcentaje == 0) return 0;
            return Math.Round(v.Detalle.Sum(d => d.Total) * porcentaje / 100, 2);
        }

        /// <summary>
        /// The lines of an order for the POS monitor's products window: ordered, delivered and pending quantity, the
        /// stock of the monitor's product account (its settings, as the monitor's percentage takes it) and each line's
        /// share of that percentage (ServiciosArticuloCosteo.ObtenerExistenciaListaArticulosDocumento's rule: the
        /// covered TKL over the document's pending TKL, so the window's sum is the document's percentage).
        /// </summary>
        public List<VentaDetalleMonitor> ObtenerDetallePedido(int idEmpresa, int idSucursal, long idPedido)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var servArtCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            var servArtServicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            var servConfigMon = (IServiciosConfiguraciondeMonitorDocumentosdeVentas)ctx.GetObject("ServiciosConfiguraciondeMonitorDocumentosdeVentas");
            var conf = servConfigMon.ObtenerConfiguracionMonitordeDoctosdeVenta(idEmpresa, idSucursal);
            int idCuenta = conf != null ? conf.IdCuentaInventarioProductos : 0;

            DataTable dt = Consultar(@"select det.idArticulo, isnull(art.clave,''), isnull(art.nombre,''), isnull(um.nombre,''), det.cantidad1, isnull(det.cantidadEntregada,0)
                from tblDocumentosVentasEmitidosDetalle det with(nolock) inner join tblArticulos art with(nolock) on art.id = det.idArticulo
                left join tblUnidadesMedida um with(nolock) on um.id = det.idUnidadMedida1
                where det.idDocumentoVentaEmitido = @p0 order by det.id", idPedido);
            var lista = new List<VentaDetalleMonitor>();
            foreach (DataRow r in dt.Rows)
            {
                var d = new VentaDetalleMonitor
                {
                    ArticuloId = Convert.ToInt64(r[0]), ArticuloClave = r[1].ToString(), ArticuloNombre = r[2].ToString(),
                    UnidadMedidaArticulo = r[3].ToString(), Cantidad = Convert.ToDecimal(r[4]), Entregado = Convert.ToDecimal(r[5])
                };
                d.Diferencia = d.Cantidad - d.Entregado;
                d.Existencia = servArtCosteo.ObtenerExistenciaArticulo(idEmpresa, idSucursal, idCuenta, d.ArticuloId, null, false, "", "");
                d.TKL = servArtServicio.ObtenerTKL(d.ArticuloId, d.Diferencia);
                d.ExistenciaTKL = servArtServicio.ObtenerTKL(d.ArticuloId, Math.Max(0, Math.Min(d.Existencia, d.Diferencia)));
                lista.Add(d);
            }
            decimal totalTKL = lista.Sum(d => d.TKL);
            if (totalTKL > 0)
                foreach (var d in lista)
                    d.PorcentajeExistencia = d.TKL == 0 ? 0 : d.ExistenciaTKL * (d.TKL / totalTKL) / d.TKL * 100;
            return lista;
        }

        public IList<DiarioBancosCorteCaja> ObtenerDiarioBancosCaja(int idEmpresa, string fecha, int idSucursal)
        {
            // Called from Controllers/VentasController.4.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerDiarioBancosCaja");
        }

        public void ObtenerDiarioTiques(rptDiarioTiqueUI rptParametros)
        {
            GuardarParametrosImpresion("rptDiarioTiques", rptParametros.NombreReporte, rptParametros.Contenido, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerDiarioTiques(rptParametros));
        }

        public void ObtenerDiarioVentasGrupoCliente(rptDiariodeVentasUI rptParametros)
        {
            GuardarParametrosImpresion("rptDiarioVentasGrupoCliente", rptParametros.NombreReporte, rptParametros.Contenido, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerDiarioVentasGrupoCliente(rptParametros));
        }

        public int ObtenerDiasFacturaMasAntigua(int idEmp, int idCliente, int idSuc)
        {
            // Days since the movement date of the customer's oldest charge document that still has a
            // balance (charge above the payments and differences applied to it) in the company, and in
            // the branch when one is given; 0 when none is open.
            string sql = "select isnull(max(datediff(day, m.fecha, getdate())),0) from tblMovimientosCXCDetalle c inner join tblMovimientosCXC m on m.id = c.idMovimientoCXC" +
                " where c.fechaCancelacion is null and c.cargoAbono = 'C' and c.idCliente = @p0 and m.idEmpresa = @p1" + (idSuc > 0 ? " and m.idSucursal = @p2" : "") +
                " and c.importeCargo > (select isnull(sum(isnull(a.importeAbono,0) + isnull(a.diferencia,0)),0) from tblMovimientosCXCDetalle a" +
                " where a.fechaCancelacion is null and a.cargoAbono = 'A' and a.idCliente = c.idCliente and isnull(a.docuAfectaSerie,'') = isnull(c.docuSerie,'') and a.docuAfectaNumero = c.docuNumero)";
            object dias = Consultar(sql, idCliente, idEmp, idSuc).Rows[0][0];
            return dias == DBNull.Value ? 0 : Convert.ToInt32(dias);
        }

        /// <summary>
        /// Where the document's goods go: the address of its consignee (tblConsignadosA.idDireccion of the sale's
        /// idConsignadoA), the ship-to that GrabarArchivoSalidaVenta (.34) prints; null when the document has no
        /// consignee or the consignee no address (the action then answers "" and the guide screen keeps its address).
        /// </summary>
        public Direccion ObtenerDireccionEntregaPorComprobante(long idComprobante)
        {
            DataTable dt = Consultar("select c.idDireccion from tblDocumentosVentasEmitidos v with(nolock) inner join tblConsignadosA c with(nolock) on c.id = v.idConsignadoA where v.id = @p0", idComprobante);
            if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
                return null;
            return NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Get<Direccion>(Convert.ToInt32(dt.Rows[0][0]));
        }

        public string ObtenerDocumentosCompletosEmitidos(string ids, bool esVentas = false)
        {
            // Called from Controllers/FiscalController.7.cs, Controllers/FiscalController.8.cs, Controllers/VentasController.22.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerDocumentosCompletosEmitidos");
        }

        public IList<Venta> ObtenerDocumentosFuente(int idEmpresa, int idSucursal, int cliente, string cotizacion, string pedido, string remision, string factura, string serie, long folio, bool validarSerie = false)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerDocumentosFuente");
        }

        public IList<VentaCorteCaja> ObtenerFacturasCorteCaja(int idEmpresa, int idSucursal, int idCajero, string fecha, bool soloCortes = false)
        {
            // Called from Controllers/VentasController.4.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerFacturasCorteCaja");
        }

        public DateTime ObtenerFechaServisorPac(int empresa, int sucursal, int documento, string serie)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerFechaServisorPac");
        }

        public DateTime? ObtenerFechaUltimaFactura(int iempresa, int isucursal, int idocumento, string strserie)
        {
            return _DAO.ObtenerFechaUltimaFactura(iempresa, isucursal, idocumento, strserie);
        }

        /// <summary>
        /// The next folio of a series: the series' last folio (ServiciosSerieFolioDocumento.ObtenerUltimoFolio,
        /// which throws when the series is not set up) plus one. Save (.7), .9, .10, .29, .30 and
        /// VentasController.21 then advance the series' ultimoFolio themselves.
        /// </summary>
        public long ObtenerFolioFacturaGeneral(int empresa, int sucursal, int documento, string serie, bool nolock = false)
        {
            var series = (IServiciosSerieFolioDocumento)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento");
            return series.ObtenerUltimoFolio(empresa, sucursal, documento, serie) + 1;
        }

        /// <summary>The next folio of an order taken by the web service (CFD/Api/Services.asmx): the same as ObtenerFolioFacturaGeneral.</summary>
        public long ObtenerFolioPedidosWebServices(int empresa, int sucursal, int documento, string serie)
        {
            return ObtenerFolioFacturaGeneral(empresa, sucursal, documento, serie);
        }

        public string ObtenerFoliosCorteCaja(int idEmp, int idSuc, int idTrabajador, int tipo, DateTime fecha)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerFoliosCorteCaja");
        }

        public string ObtenerFoliosNotasCreditoAplicadas(int idEmp, int idSuc, int idTrabajador, int tipo, DateTime fecha)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerFoliosNotasCreditoAplicadas");
        }

        public void ObtenerGastosSalidasForaneas(rptGastosSalidasForaneas rptParametros)
        {
            GuardarParametrosImpresion("rptGastosSalidasForaneas", rptParametros.NombreReporte, rptParametros.Contenido, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerGastosSalidasForaneas(rptParametros));
        }

        public IList<VentaBusqueda> ObtenerHistorialPorCliente(int idEmpresa, int idSucursal, int idCliente, string tiposComprobantes, string fechaInicio, string fechaFin, bool esProduccion = false, bool soloNoSurtidos = false)
        {
            // Called from Controllers/VentasController.5.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerHistorialPorCliente");
        }

        /// <summary>
        /// The sale (tipo 1, a receivables line) or purchase (tipo 2, a payables line) a movement line comes from, and
        /// the scheme key of its series (tblEsquemasCFDs.clave, 0 when the series names none), which the account
        /// statement prints it with. A line of no document answers a message.
        /// </summary>
        public object[] ObtenerIdComprobanteyEsquemaPorIdMovimientoCXCDetalle(long idMovDetalle, int tipo)
        {
            string sql = tipo == 2
                ? @"select doc.id, isnull((select top 1 esq.clave from tblSeriesFoliosDocumentosCompras ser with(nolock) inner join tblEsquemasCFDs esq with(nolock) on esq.id = ser.idEsquema
                      where ser.idEmpresa = doc.idEmpresa and ser.idSucursal = doc.idSucursal and ser.idTipoDocto = doc.idDocumentoCompra and isnull(ser.serie,'') = isnull(doc.serie,'')),0)
                    from tblMovimientosCXPDetalle det with(nolock) inner join tblDocumentosComprasEmitidos doc with(nolock) on doc.id = det.idCompra where det.id = @p0"
                : @"select doc.id, isnull((select top 1 esq.clave from tblSeriesFoliosDocumentos ser with(nolock) inner join tblEsquemasCFDs esq with(nolock) on esq.id = ser.idEsquema
                      where ser.idEmpresa = doc.idEmpresa and ser.idSucursal = doc.idSucursal and ser.idTipoDocto = doc.idDocumentoVenta and isnull(ser.serie,'') = isnull(doc.serie,'')),0)
                    from tblMovimientosCXCDetalle det with(nolock) inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idVenta where det.id = @p0";
            DataTable dt = Consultar(sql, idMovDetalle);
            if (dt.Rows.Count == 0)
                throw new Exception("El movimiento no proviene de un comprobante.");
            return new object[] { Convert.ToInt64(dt.Rows[0][0]), Convert.ToInt32(dt.Rows[0][1]) };
        }

        public Int64 ObtenerIdVentaCanceladoRojo(Int64 idVentaOriginal)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerIdVentaCanceladoRojo");
        }

        public long ObtenerIDVentaPorUUID(string uuid)
        {
            return BaseDatos().ObtenerIDVentaPorUUID(uuid, sm.cadenaConexion);
        }

        public decimal ObtenerImporteCajaGeneral(int idEmp, int idSuc, int idTrabajador, DateTime fecha)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerImporteCajaGeneral");
        }

        public InformacionFactura ObtenerInformacionFactura(int idEmpresa, int idSucursal, int idDocto, string serie, long folio, string cadenaConexion)
        {
            // The invoice and its customer (ServiciosBaseDatos reads them), and what has been paid on it:
            // the payments and differences of the customer applied to its series and folio, lines not cancelled.
            DataTable dt = BaseDatos().ObtenerInformacionFactura(idEmpresa, idSucursal, idDocto, serie, folio, cadenaConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow r = dt.Rows[0];
            var informacion = new InformacionFactura
            {
                FechaEmision = Convert.ToDateTime(r[1]),
                Total = r[2] == DBNull.Value ? 0 : Convert.ToDecimal(r[2]),
                IdCliente = Convert.ToInt32(r[3]),
                Nombre = r[5] == DBNull.Value ? "" : r[5].ToString(),
                FechaCancelacion = r[6] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(r[6])
            };
            object abonado = Consultar("select isnull(sum(isnull(a.importeAbono,0) + isnull(a.diferencia,0)),0) from tblMovimientosCXCDetalle a" +
                " where a.fechaCancelacion is null and a.cargoAbono = 'A' and a.idCliente = @p0 and isnull(a.docuAfectaSerie,'') = @p1 and a.docuAfectaNumero = @p2",
                informacion.IdCliente, serie ?? "", folio).Rows[0][0];
            informacion.Abonado = abonado == DBNull.Value ? 0 : Convert.ToDecimal(abonado);
            return informacion;
        }

        public void ObtenerInformesVentasDiariasSL(string parametrosSL)
        {
            // The client's (Ventas/InformeDiariodeVenta) values joined by '|': company, branch, voucher type,
            // report name, from, to, filter (HQL where over v), date range text, font type, and the filter
            // without the folio for the credit notes. The daily sales report reads them in the session.
            string[] p = parametrosSL.Split('|');
            IList<InformeDiarioVenta> informe = _DAO.ObtenerInformesVentasDiarias(p[4], p[5], p[6], " order by e.Clave, s.Clave, t.Clave, v.Serie, v.Folio", _VPDAO, p.Length > 9 ? p[9] : "");
            GuardarParametrosImpresion("rptInformeDiarioVenta", p[3], 0, p[7], parametrosSL, informe);
        }

        public void ObtenerListadoTraspasos(rptListadoTraspasosUT rptParametros)
        {
            GuardarParametrosImpresion("rptListadoTraspasos", rptParametros.NombreReporte, rptParametros.Contenido, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerListadoTraspasos(rptParametros));
        }

        /// <summary>The currency of the sale.</summary>
        public Moneda ObtenerMonedaFactura(long idVenta)
        {
            return FindById(idVenta).Moneda;
        }


        /// <summary>
        /// The receivables voucher of the sale's invoice: ServiciosMovimientoCXC.ObtenerMovimientoFactura for the
        /// sale's company, branch and customer.
        /// </summary>
        public MovimientoCXC ObtenerMovimientoCXCVenta(long idVenta)
        {
            Venta venta = FindById(idVenta);
            var movimientos = (IServiciosMovimientoCXC)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosMovimientoCXC");
            return movimientos.ObtenerMovimientoFactura(venta.Empresa.Id, venta.Sucursal.Id, venta.Cliente.Id, idVenta);
        }

        public void ObtenerMovimientosSucursal(rptMovimientosSucursalUI rptParametros)
        {
            GuardarParametrosImpresion("rptMovimientosSucursal", rptParametros.NombreReporte, rptParametros.Contenido, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerMovimientosSucursal(rptParametros));
        }

        /// <summary>
        /// The invoices of the company and branch issued in the dates (of the customer, 0: all) not yet authorized for an
        /// automatic credit note, partly paid and with balance (ServiciosBaseDatos.ObtenerNotasCreditoAutomaticas); Total is
        /// the balance, as in ObtenerNotasCreditoAutorizadas.
        /// </summary>
        public IList<VentaNotaCredito> ObtenerNotasCreditoAutomaticas(int idEmpresa, int idSucursal, DateTime fechaInicio, DateTime fechaFin, int idCliente)
        {
            return BaseDatos().ObtenerNotasCreditoAutomaticas(idEmpresa, idSucursal, fechaInicio, fechaFin, idCliente, sm.cadenaConexion).Rows.Cast<DataRow>()
                .Select(r => new VentaNotaCredito { Id = Convert.ToInt64(r[0]), Serie = Convert.ToString(r[1]), Folio = Convert.ToInt64(r[2]), FechaEmision = Convert.ToDateTime(r[3]),
                    ClaveCliente = Convert.ToInt32(r[4]), NombreCliente = Convert.ToString(r[5]), Total = Convert.ToDecimal(r[7]) }).ToList();
        }

        /// <summary>
        /// The invoices of the company and branch issued in the dates whose credit note is authorized and not yet made,
        /// with balance (ServiciosBaseDatos.ObtenerNotasCreditoAutorizadas); Total is the balance, the amount that
        /// GenerarNotaCreditoAutomatica credits.
        /// </summary>
        public IList<VentaNotaCredito> ObtenerNotasCreditoAutorizadas(int idEmpresa, int idSucursal, DateTime fechaInicio, DateTime fechaFin)
        {
            return BaseDatos().ObtenerNotasCreditoAutorizadas(idEmpresa, idSucursal, fechaInicio, fechaFin, sm.cadenaConexion).Rows.Cast<DataRow>()
                .Select(r => new VentaNotaCredito { Id = Convert.ToInt64(r[0]), Serie = Convert.ToString(r[1]), Folio = Convert.ToInt64(r[2]), FechaEmision = Convert.ToDateTime(r[3]),
                    ClaveCliente = Convert.ToInt32(r[4]), NombreCliente = Convert.ToString(r[5]), Total = Convert.ToDecimal(r[7]) }).ToList();
        }

        public IList<VentaDiaria> ObtenerNotasCreditoImportes(int idEmpresa, bool acumulado, string fecha)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerNotasCreditoImportes");
        }

        public long ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoComprobante, string serie)
        {
            return _DAO.ObtenerNumeroComprobantes(idEmpresa, idSucursal, idTipoComprobante, serie);
        }

        public int ObtenerNumeroVentasPorCliente(int idCliente, int idTipoComp, int start)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerNumeroVentasPorCliente");
        }

        /// <summary>
        /// The PAC whose id the company or series keeps (tblEmpresas.pac, tblSeriesFoliosDocumentos.pac):
        /// its Value is the provider's name that VelleLio.CFD switches on (FiscalController.11/.12,
        /// ServiciosVenta.21, CFD/Documento).
        /// </summary>
        public PACSettings obtenerPACById(int id)
        {
            foreach (PACSettings pac in obtenerPACs().List)
            {
                if (pac.Id == id)
                    return pac;
            }
            throw new VelleLio.Base.Excepciones.VelleLioException("El PAC " + id + " no está configurado, favor de verificar.", 0, "");
        }

        /// <summary>
        /// The PACs of the application's configuration: the section of type ListPACSection (VelleLio.Base)
        /// in the application's config file, as pathSettings is read; no section, no PACs. The PAC screen
        /// lists them through Ventas/ObtenerPacsSL (VentasController.19).
        /// </summary>
        public ListPACSection obtenerPACs()
        {
            var mapa = new System.Configuration.ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(mapa, System.Configuration.ConfigurationUserLevel.None);
            foreach (System.Configuration.ConfigurationSection seccion in config.Sections)
            {
                if (seccion is ListPACSection)
                    return (ListPACSection)seccion;
            }
            return new ListPACSection();
        }

        /// <summary>
        /// The document's deliveries for its print (rptFacturaRemisiones): its header, what the live documents copied from
        /// it (idVentaCopiada) delivered, line by line, and what its lines still have to deliver (cantidad1 less
        /// cantidadEntregada), each valued at the line's base price with its share of the line's VAT.
        /// </summary>
        public PendienteEntregar ObtenerPendientesEntregarFactura(Int64 idFact)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            var resultado = new PendienteEntregar { Entregado = new List<PendienteEntregarDetalle>(), Pendiente = new List<PendienteEntregarDetalle>() };
            string columnas = "select v.serie, v.folio, v.fechaEmision, v.fechaCancelacion, isnull(u.nombre, ''), isnull(a.clave, ''), isnull(d.descripcion, ''), {0}, d.precioBase, "
                + "case when d.cantidad1 = 0 then 0 else d.importeIvaDetalle / d.cantidad1 end, isnull(t.nombre, '') from tblDocumentosVentasEmitidosDetalle d "
                + "inner join tblDocumentosVentasEmitidos v on v.id = d.idDocumentoVentaEmitido left join tblArticulos a on a.id = d.idArticulo "
                + "left join tblUsuarios u on u.id = v.idUsuarioElabora left join tblTiposComprobantesVentas t on t.id = v.idDocumentoVenta ";
            string[] consultas =
            {
                "select isnull(suc.nombre, ''), isnull(u.nombre, ''), c.clave, isnull(c.nombre, ''), v.serie, v.folio, v.fechaEmision, isnull(t.nombre, '') "
                + "from tblDocumentosVentasEmitidos v left join tblSucursales suc on suc.id = v.idSucursal left join tblUsuarios u on u.id = v.idUsuarioElabora "
                + "left join tblClientes c on c.id = v.idCliente left join tblTiposComprobantesVentas t on t.id = v.idDocumentoVenta where v.id = @id",
                string.Format(columnas, "d.cantidad1") + "where v.idVentaCopiada = @id order by v.fechaEmision, v.id, d.id",
                string.Format(columnas, "d.cantidad1 - d.cantidadEntregada") + "where v.id = @id and d.cantidad1 > d.cantidadEntregada order by d.id",
            };
            for (int i = 0; i < consultas.Length; i++)
            {
                using (var cmd = new SqlCommand(consultas[i], trans.Connection, trans))
                {
                    cmd.Parameters.AddWithValue("@id", idFact);
                    using (SqlDataReader lector = cmd.ExecuteReader())
                    {
                        if (i == 0 && lector.Read())
                        {
                            resultado.NombreSucursal = lector.GetString(0);
                            resultado.UsuarioElabora = lector.GetString(1);
                            resultado.ClienteClave = lector[2].ToString();
                            resultado.Cliente = new ClienteDTO { Nombre = lector.GetString(3), Direccion = new Direccion() };
                            resultado.SerieFolio = lector[4] + " " + lector[5];
                            resultado.FechaEmision = lector.IsDBNull(6) ? DateTime.MinValue : lector.GetDateTime(6);
                            resultado.ComprobanteNombre = lector.GetString(7);
                        }
                        while (i > 0 && lector.Read())
                        {
                            decimal cantidad = lector.GetDecimal(7), subTotal = cantidad * lector.GetDecimal(8), iva = cantidad * lector.GetDecimal(9);
                            (i == 1 ? resultado.Entregado : resultado.Pendiente).Add(new PendienteEntregarDetalle
                            {
                                Remision = lector[0] + " " + lector[1], RemisionOrden = lector[0] + " " + lector[1], FechaEmision = lector.IsDBNull(2) ? DateTime.MinValue : lector.GetDateTime(2),
                                FechaCancelacion = lector.IsDBNull(3) ? (DateTime?)null : lector.GetDateTime(3), TextoCancelado = lector.IsDBNull(3) ? "" : "CANCELADO",
                                ElaboradoPor = lector.GetString(4), ClaveArticulo = lector.GetString(5), Descripcion = lector.GetString(6), Entregado = cantidad,
                                SubTotal = subTotal, Iva = iva, Total = subTotal + iva, ComprobanteNombre = lector.GetString(10),
                            });
                        }
                    }
                }
            }
            return resultado;
        }

        public decimal ObtenerRealPorCuentaProyecto(long idAsignacionPresupuestoDetalle)
        {
            return _DAO.ObtenerRealPorCuentaProyecto(idAsignacionPresupuestoDetalle);
        }

        /// <summary>
        /// The live documents of another kind (tblTiposDocumentos.clave other than tipo, the origin's) copied from this
        /// document (its type, series and folio as the copy's idTipoComprobanteCopia/serieDocumentoCopia/
        /// folioDocumentoCopia) in its company and branch, as "series+folio" joined by ", ": the pending-delivery
        /// popup shows them as where it was delivered. None gives "" (the popup says "Sin Entregar.").
        /// </summary>
        public string ObtenerRemisionesSalidas(int idEmp, int idSuc, int idTipoCom, string serie, long folio, int tipo)
        {
            DataTable dt = Consultar(@"select isnull(doc.serie,'') + cast(doc.folio as varchar(20)) from tblDocumentosVentasEmitidos doc with(nolock)
                inner join tblTiposComprobantesVentas tc with(nolock) on tc.id = doc.idDocumentoVenta
                left join tblTiposDocumentos td with(nolock) on td.id = tc.idComprobanteTipo
                where doc.fechaCancelacion is null and doc.idEmpresa = @p0 and isnull(doc.idSucursalCopia, doc.idSucursal) = @p1
                and doc.idTipoComprobanteCopia = @p2 and isnull(doc.serieDocumentoCopia,'') = @p3 and doc.folioDocumentoCopia = @p4
                and isnull(td.clave,0) <> @p5 order by doc.id", idEmp, idSuc, idTipoCom, serie ?? "", folio, tipo);
            return string.Join(", ", dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        public decimal ObtenerSaldoGeneralCliente(int idCliente, int maximodias = 0)
        {
            // Open balance of the customer's charge documents (charges less the payments and differences
            // applied to them, lines not cancelled) whose movement date is at least maximodias days old;
            // 0 days takes every document.
            DateTime corte = DateTime.Today.AddDays(-maximodias);
            object saldo = Consultar(
                "select (select isnull(sum(c.importeCargo),0) from tblMovimientosCXCDetalle c inner join tblMovimientosCXC m on m.id = c.idMovimientoCXC" +
                " where c.fechaCancelacion is null and c.cargoAbono = 'C' and c.idCliente = @p0 and m.fecha <= @p1)" +
                " - (select isnull(sum(isnull(a.importeAbono,0) + isnull(a.diferencia,0)),0) from tblMovimientosCXCDetalle a" +
                " where a.fechaCancelacion is null and a.cargoAbono = 'A' and a.idCliente = @p0 and exists (select 1 from tblMovimientosCXCDetalle c" +
                " inner join tblMovimientosCXC m on m.id = c.idMovimientoCXC where c.fechaCancelacion is null and c.cargoAbono = 'C' and c.idCliente = @p0" +
                " and m.fecha <= @p1 and isnull(c.docuSerie,'') = isnull(a.docuAfectaSerie,'') and c.docuNumero = a.docuAfectaNumero))",
                idCliente, corte).Rows[0][0];
            return saldo == DBNull.Value ? 0 : Convert.ToDecimal(saldo);
        }

        /// <summary>The sale's series and folio; an empty array when there is no such sale.</summary>
        public string[] ObtenerSerieFolioPorId(long idVenta)
        {
            DataTable dt = Consultar("select isnull(serie,''), folio from tblDocumentosVentasEmitidos with(nolock) where id = @p0", idVenta);
            return dt.Rows.Count == 0 ? new string[0] : new[] { dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString() };
        }

        /// <summary>
        /// The live sales that relate the CFDI of this uuid (its related CFDIs, the advances they apply, or their
        /// list of related uuids), as "series+folio" joined by ", ": the cancellation screen shows them as what the
        /// SAT wants cancelled first (Fiscal/VerificaOcupaAceptacionCancelacion, "no cancelable"). None gives "".
        /// </summary>
        public string ObtenerSerieFoliosRelacionados(string uuid)
        {
            if (string.IsNullOrEmpty(uuid)) return "";
            DataTable dt = Consultar(@"select distinct isnull(doc.serie,'') + cast(doc.folio as varchar(20)) from tblDocumentosVentasEmitidos doc with(nolock)
                where doc.fechaCancelacion is null and isnull(doc.uUID,'') <> @p0
                and (exists (select 1 from tblDocumentosVentasEmitidosCfdiRelacionado r with(nolock) where r.idVenta = doc.id and r.uuid = @p0)
                  or exists (select 1 from tblDocumentosVentasEmitidosAnticiposRelacionados a with(nolock) where a.idDocumentoVentaEmitido = doc.id and a.uuid = @p0)
                  or isnull(doc.uuidsRelacionados,'') like '%' + @p0 + '%')", uuid);
            return string.Join(", ", dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        public decimal ObtenerTicketSinFacturar(int idEmpresa = 0, int idSucursal = 0, int idUsuario = 0, string fecha = "")
        {
            // The tickets (kind 1) of the day still to be invoiced (no invoice id), not cancelled, of the company,
            // branch and cashier given (0: all): their total, which the cash close checks before it prints.
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            DateTime dia = string.IsNullOrEmpty(fecha) ? DateTime.Today : DateTime.Parse(fecha);
            object total = ComandoCXC(t, @"select isnull(sum(doc.totalComprobante),0) from tblDocumentosVentasEmitidos doc with(nolock)
                inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                where tdv.clave = 1 and doc.fechaCancelacion is null and isnull(doc.idFactura,0) = 0
                and (@p0 = 0 or doc.idEmpresa = @p0) and (@p1 = 0 or doc.idSucursal = @p1) and (@p2 = 0 or doc.idTrabajador = @p2)
                and convert(varchar, doc.fechaEmision, 112) = @p3", idEmpresa, idSucursal, idUsuario, dia.ToString("yyyyMMdd"));
            return Convert.ToDecimal(total);
        }

        /// <summary>
        /// Tells a stored comprobante's kind from its XML: a Comprobante of version 2.x is a CFD, of version
        /// 3.x or later a CFDI; anything else (no XML, another root) is Otro.
        /// </summary>
        public SuperADMINISTRADOR.Core.Enumeraciones.enumTipoComprobante ObtenerTipoComprobante(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return SuperADMINISTRADOR.Core.Enumeraciones.enumTipoComprobante.Otro;
            System.Xml.Linq.XElement raiz;
            try
            {
                raiz = System.Xml.Linq.XElement.Parse(xml);
            }
            catch (System.Xml.XmlException)
            {
                return SuperADMINISTRADOR.Core.Enumeraciones.enumTipoComprobante.Otro;
            }
            string version = (string)raiz.Attribute("Version") ?? (string)raiz.Attribute("version") ?? "";
            decimal numero;
            if (raiz.Name.LocalName != "Comprobante" || !decimal.TryParse(version, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out numero))
                return SuperADMINISTRADOR.Core.Enumeraciones.enumTipoComprobante.Otro;
            return numero >= 3 ? SuperADMINISTRADOR.Core.Enumeraciones.enumTipoComprobante.CFDI : SuperADMINISTRADOR.Core.Enumeraciones.enumTipoComprobante.CFD;
        }

        public ImpresionDirecta ObtenerTique(long idComprobante, int tipoTiquetera, string formatoImpresion = "")
        {
            // Called from CFD/Api/Documento.7.asmx.cs, Controllers/VentasController.22.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerTique");
        }

        public IList<Tique> ObtenerTiquesFacturar(int idEmpresa, int idSucursal, int idTipoComp, string serie, DateTime? fechaInicio = null, DateTime? fechaFin = null, string folio = "", int idUsuarioElabora = 0 , int idTrabajador = 0)
        {
            // The live tickets of the type and series (blank: none) not yet invoiced, by emission date, folio ("1-3,7"),
            // user who made them and cashier (0: all); IVA and IEPS from their lines' taxes (kind G; tax type 2).
            var sql = new System.Text.StringBuilder(@"select doc.id, emp.clave, suc.clave, tcv.clave, isnull(doc.serie,''), doc.folio, doc.fechaEmision,
                isnull((select sum(d.subtotal) from tblDocumentosVentasEmitidosDetalle d with(nolock) where d.idDocumentoVentaEmitido = doc.id),0), isnull((select sum(i.importe) from tblDocumentosVentasEmitidosDetalleImpuestos i with(nolock) inner join tblDocumentosVentasEmitidosDetalle d with(nolock) on d.id = i.idDocumentoVentaEmitidoDetalle where d.idDocumentoVentaEmitido = doc.id and i.tipo = 'G'),0),
                isnull((select sum(i.importe) from tblDocumentosVentasEmitidosDetalleImpuestos i with(nolock) inner join tblDocumentosVentasEmitidosDetalle d with(nolock) on d.id = i.idDocumentoVentaEmitidoDetalle where d.idDocumentoVentaEmitido = doc.id and i.idImpuesto = 2),0),
                doc.totalComprobante, isnull((select sum(d.descuentoGlobalProrrateado) from tblDocumentosVentasEmitidosDetalle d with(nolock) where d.idDocumentoVentaEmitido = doc.id),0)
                from tblDocumentosVentasEmitidos doc with(nolock) inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal inner join tblDocumentosVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                where doc.idEmpresa = @p0 and doc.idSucursal = @p1 and doc.idDocumentoVenta = @p2 and isnull(doc.serie,'') = @p3 and doc.tiquetFacturado = 0
                and doc.fechaCancelacion is null and (@p4 = 0 or doc.idUsuarioElabora = @p4) and (@p5 = 0 or doc.idTrabajador = @p5)
                and (@p6 = '' or convert(varchar, doc.fechaEmision, 112) >= @p6) and (@p7 = '' or convert(varchar, doc.fechaEmision, 112) <= @p7)");
            var valores = new List<object> { idEmpresa, idSucursal, idTipoComp, serie ?? "", idUsuarioElabora, idTrabajador,
                fechaInicio.HasValue ? fechaInicio.Value.ToString("yyyyMMdd") : "", fechaFin.HasValue ? fechaFin.Value.ToString("yyyyMMdd") : "" };
            var folios = new List<string>();
            foreach (string parte in (folio ?? "").Split(',').Select(f => f.Trim()).Where(f => f.Length > 0))
            {
                string[] r = parte.Split('-');
                long a, b;
                if (r.Length == 2 && long.TryParse(r[0], out a) && long.TryParse(r[1], out b))
                {
                    folios.Add(string.Format("doc.folio between @p{0} and @p{1}", valores.Count, valores.Count + 1));
                    valores.Add(Math.Min(a, b)); valores.Add(Math.Max(a, b));
                }
                else if (long.TryParse(parte, out a))
                {
                    folios.Add("doc.folio = @p" + valores.Count);
                    valores.Add(a);
                }
            }
            if (folios.Count > 0)
                sql.Append(" and (" + string.Join(" or ", folios) + ")");
            sql.Append(" order by doc.folio");
            return Consultar(sql.ToString(), valores.ToArray()).Rows.Cast<DataRow>().Select(r => new Tique
            {
                IdVenta = Convert.ToInt64(r[0]), ClaveEmpresa = Convert.ToInt32(r[1]), ClaveSucursal = Convert.ToInt32(r[2]),
                ClaveTipoComprobante = Convert.ToInt32(r[3]), SerieFolio = r[4].ToString() + r[5], Folio = Convert.ToInt64(r[5]),
                Fecha = r[6] == DBNull.Value ? DateTime.MinValue : (DateTime)r[6], SubTotal = Convert.ToDecimal(r[7]), Iva = Convert.ToDecimal(r[8]),
                Ieps = Convert.ToDecimal(r[9]), Total = Convert.ToDecimal(r[10]), TotalDescuentoProrrateado = Convert.ToDecimal(r[11]), SerieFolioFactura = ""
            }).ToList();
        }

        public decimal ObtenerTotalVentasPorTipoCuentaDeVentaCopiadaDesdeTicket(int idEmp, int idSuc, int idTrabajador, int tipo, DateTime fecha)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerTotalVentasPorTipoCuentaDeVentaCopiadaDesdeTicket");
        }

        public decimal ObtenerTotalVentasTarjeta(int idEmp, int idSuc, int idTrabajador, DateTime fecha)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerTotalVentasTarjeta");
        }

        public IList<TraspasoTransito> ObtenerTraspasosTransito(int idEmpresaEnvia = 0, int idSucursalEnvia = 0, int idEmpresaRecibe = 0, int idSucursalRecibe = 0, DateTime? fechaInicio = null, DateTime? fechaFin = null, int idCuentaInventariosTransito = 0)
        {
            return TraspasosEnTransito(idEmpresaEnvia, idSucursalEnvia, idEmpresaRecibe, idSucursalRecibe, fechaInicio, fechaFin, idCuentaInventariosTransito);
        }

        public string ObtenerUUIDVentaPorId(long idVenta)
        {
            DataTable dt = Consultar("select top 1 uuid from tblDocumentosVentasEmitidos where id = @p0", idVenta);
            return dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value ? "" : dt.Rows[0][0].ToString();
        }

        public IList<VentaDiariaCategoria> ObtenerVentaCategorias(int idEmpresa, bool acumulado, string fecha)
        {
            // Called from Controllers/VentasController.5.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentaCategorias");
        }

        public IList<VentaDiaria> ObtenerVentaContadoCredito(int idEmpresa, bool acumulado, string fecha)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentaContadoCredito");
        }

        public Object[] ObtenerVentaCostoTablero(int idEmpresa, bool acumulado, string fecha, int claveEmpresaLineas = 0, int claveSucursalLineas = 0)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentaCostoTablero");
        }

        public Venta ObtenerVentaImprimir(long idComprobante, string conn)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentaImprimir");
        }

        /// <summary>
        /// The stored sale with its lines, which the callers write to the head office's file
        /// (GrabarArchivoFactura when esCFD, GrabarArchivoSalidaVenta otherwise: Documento.7,
        /// VentasController.7) or send to the client as JSON (VentasController.22). Both read the same
        /// sale: no source gives esCFD another effect on what is read.
        /// </summary>
        public Venta ObtenerVentaParaMatriz(long idVenta, bool esCFD = false)
        {
            return FindById(idVenta);
        }

        public IList<VentaVendedorAnual> ObtenerVentasAnualesCliente(string where, int ordenado, bool miles, string excluir)
        {
            // Per customer (key and name), as ObtenerVentasAnualesSucursal does per branch.
            return VentasAnualesPorNombre("cast(cli.clave as varchar(20)) + ' ' + cli.nombre", where, ordenado, miles, excluir);
        }

        public IList<VentaVendedorAnual> ObtenerVentasAnualesCondicionPago(string where, int ordenado, bool miles)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentasAnualesCondicionPago");
        }

        public IList<VentaVendedorAnual> ObtenerVentasAnualesVendedor(string where, int ordenado, bool miles, string excluir)
        {
            // Per seller, as ObtenerVentasAnualesSucursal does per branch.
            return VentasAnualesPorNombre("isnull(ven.nombre,'')", where, ordenado, miles, excluir);
        }

        public IList<VentaVendedorAnual> ObtenerVentasAnualesVendedorCategoria(string where, int ordenado, bool miles, string excluir)
        {
            // Called from Controllers/VentasController.36.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentasAnualesVendedorCategoria");
        }

        public IList<VentaVendedorAnual> ObtenerVentasAnualesVendedorSucursalCategoria(string where, int ordenado, bool miles, string excluir)
        {
            // Called from Controllers/VentasController.36.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentasAnualesVendedorSucursalCategoria");
        }

        public void ObtenerVentasBonos(rptVentasBonosUI rptParametros)
        {
            GuardarParametrosImpresion("rptVentasBonos", rptParametros.NombreReporte, 0, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerVentasBonos(rptParametros));
        }

        public IList<LineaVenta> ObtenerVentasPorCategoriaGraficaCRM(string fechaInicio, string fechaFin, int idEmpresa)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IServiciosBaseDatos bd = BaseDatos();
            return VentasMenosNotas(bd.ObtenerVentasPorCategoriaGraficaCRM(fechaInicio, fechaFin, trans, idEmpresa), bd.ObtenerNotasCreditoPorCategoriaGraficaCRM(fechaInicio, fechaFin, trans, idEmpresa));
        }

        public IList<LineaVenta> ObtenerVentasPorLineaGraficaCRM(string fechaInicio, string fechaFin, int idEmpresa)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IServiciosBaseDatos bd = BaseDatos();
            return VentasMenosNotas(bd.ObtenerVentasPorLineaGraficaCRM(fechaInicio, fechaFin, trans, idEmpresa), bd.ObtenerNotasDeCreditoPorLineaGraficaCRM(fechaInicio, fechaFin, trans, idEmpresa));
        }

        public IList<VentaCostoTablero> ObtenerVentasPorLineaVendedor(string where, string fechaInicio, string fechaFin)
        {
            // Called from Controllers/VentasController.4.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentasPorLineaVendedor");
        }

        public IList<SucursalVenta> ObtenerVentasPorSucursalCRM(string fechaInicio, string fechaFin, int idEmpresa)
        {
            return VentasPorSucursalCRM(fechaInicio, fechaFin, idEmpresa);
        }

        public IList<LineaVenta> ObtenerVentasPorVendedorGraficaCRM(string fechaInicio, string fechaFin, int idEmpresa)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IServiciosBaseDatos bd = BaseDatos();
            IList<LineaVenta> lineas = VentasMenosNotas(bd.ObtenerVentasPorVendedorGraficaCRM(fechaInicio, fechaFin, trans, idEmpresa), bd.ObtenerNotasCreditoPorVendedorGraficaCRM(fechaInicio, fechaFin, trans, idEmpresa));
            foreach (LineaVenta l in lineas) l.Vendedor = l.Nombre;
            return lineas;
        }

        public void ObtenerVentasProducto(rptVentasProductoUI rptParametros)
        {
            GuardarParametrosImpresion("rptVentasProducto", rptParametros.NombreReporte, rptParametros.Contenido, rptParametros.RangoFechas, rptParametros, _DAO.ObtenerVentasProducto(rptParametros));
        }

        public IList<VentaDiaria> ObtenerVentasSucursales(int idEmpresa, bool acumulado, string fecha)
        {
            // Called from Controllers/VentasController.5.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentasSucursales");
        }

        public object ObtenerVentasVerificador(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle)
        {
            return _DAO.ObtenerVentaVerificador(FechaInicio, FechaFin, where, orderBy, isDetalle);
        }

        public List<RptVentaVerificadorCartaPorte> ObtenerVentasVerificadorCartaPorte(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, int contenido)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerVentasVerificadorCartaPorte");
        }

        public List<RptVerificadorConsumos> ObtenerVerificadorConsumos(string FechaInicio, string FechaFin, string where, string orderBy)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ObtenerVerificadorConsumos");
        }

        public void OnlyDelete(long idVenta)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.OnlyDelete");
        }

        public IList<string> Regenerarcomprobantes(string[] ids)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.Regenerarcomprobantes");
        }

        /// <summary>
        /// The document delivered (tblFacturasEntregadas, which the delivered invoices' verifier reads): today, by that user, by our
        /// own means or not; a document already delivered keeps its first delivery.
        /// </summary>
        public void RegistrarEntregaFactura(long idVenta, int idusuarioEntrega, bool esPorNuestraCuenta)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var cmd = new SqlCommand("if not exists (select 1 from tblFacturasEntregadas where idcomprobante = @idVenta) "
                + "insert into tblFacturasEntregadas (idcomprobante, fecha, idusuario, porNuestraCuenta) values (@idVenta, getdate(), @idUsuario, @porNuestraCuenta)", trans.Connection, trans))
            {
                cmd.Parameters.AddWithValue("@idVenta", idVenta);
                cmd.Parameters.AddWithValue("@idUsuario", idusuarioEntrega);
                cmd.Parameters.AddWithValue("@porNuestraCuenta", esPorNuestraCuenta);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Marks the document that <paramref name="venta"/> copies (its TipoComprobanteVentaCopia, with this
        /// series and folio, not cancelled, in this company and branch) as copied (estaCopiado); a cancelled
        /// venta takes the mark back. False when there is no such document or it is copied already: the
        /// callers (VentasController.31/.32) then stop with "... Surtida"; Save (.7) calls it again for the
        /// same copy and ignores the answer.
        /// </summary>
        public bool RemisionarComprobante(Venta venta, int iEmpresa, int iSucursal, string strSerieDocumentoCopia, Int64 iFolioDocumentoCopia, SqlTransaction sqlTRans)
        {
            if (venta.TipoComprobanteVentaCopia == null)
                return false;

            SqlTransaction trans = sqlTRans ?? NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            bool cancelada = venta.FechaCancelacion.HasValue;
            string sql = "update tblDocumentosVentasEmitidos set estaCopiado = @p0 where idEmpresa = @p1 and idSucursal = @p2 and idDocumentoVenta = @p3 and folio = @p4 and fechaCancelacion is null"
                + " and isnull(serie, '') = @p5 and estaCopiado = @p6";
            using (var cmd = new SqlCommand(sql, trans.Connection, trans))
            {
                cmd.Parameters.AddWithValue("@p0", !cancelada);
                cmd.Parameters.AddWithValue("@p1", iEmpresa);
                cmd.Parameters.AddWithValue("@p2", iSucursal);
                cmd.Parameters.AddWithValue("@p3", venta.TipoComprobanteVentaCopia.Id);
                cmd.Parameters.AddWithValue("@p4", iFolioDocumentoCopia);
                cmd.Parameters.AddWithValue("@p5", strSerieDocumentoCopia ?? "");
                cmd.Parameters.AddWithValue("@p6", cancelada);
                return cmd.ExecuteNonQuery() > 0;
            }
        }

        public void SincronizarCFDICancelado(int idSerie, string cadenaConexion, string currentDatabase)
        {
            // The sync of the audit of cancelled CFDIs: each stamped sale of the series cancelled here whose cancellation the SAT
            // has not recorded (the list of Fiscal/ObtenerCFDISCancelados) is asked of the SAT's status service through the series'
            // PAC user (the one that cancelled it, as CancelarTimbre chooses it); those it answers cancelled take today as their SAT
            // cancellation date (the query gives none), and leave the list.
            var servicioCFD = (IServiciosCFD)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosCFD");
            var documentos = new DataTable();
            using (var conexion = new SqlConnection(cadenaConexion))
            using (var comando = new SqlCommand("select d.id, c.id, c.emisorRFC, c.receptorRFC, c.totalImporte, c.UUID, case when s.pacDosSeleccionado = 1 and s.pac2 > 0 then s.usuarioPac2 else s.usuarioPac end, "
                + "case when s.pacDosSeleccionado = 1 and s.pac2 > 0 then s.usarDatosPruebaPAC2 else s.usarDatosPruebaPAC end from tblDocumentosVentasEmitidos d "
                + "inner join tblSeriesFoliosDocumentos s on s.idEmpresa = d.idEmpresa and s.idTipoDocto = d.idDocumentoVenta and s.serie = d.serie "
                + "inner join tblCFD c on c.idDocumento = d.id and c.cfdEnviado = 1 "
                + "where s.id = @idSerie and d.estado = 0 and d.fechaCancelacionSAT is null and isnull(c.UUID, '') <> ''", conexion))
            {
                comando.Parameters.AddWithValue("@idSerie", idSerie);
                new SqlDataAdapter(comando).Fill(documentos);
                conexion.Open();
                foreach (DataRow r in documentos.Rows)
                {
                    if (servicioCFD.VerificarEstadoCfdiPAC(r[2].ToString(), r[3].ToString(), Convert.ToDecimal(r[4]), r[5].ToString(), r[6].ToString(), Convert.ToBoolean(r[7])).Estado != "Cancelado")
                        continue;
                    using (var cambio = new SqlCommand("update tblDocumentosVentasEmitidos set fechaCancelacionSAT = getdate() where id = @p0; update tblCFD set fechaCancelacionsat = getdate() where id = @p1", conexion))
                    {
                        cambio.Parameters.AddWithValue("@p0", r[0]);
                        cambio.Parameters.AddWithValue("@p1", r[1]);
                        cambio.ExecuteNonQuery();
                    }
                }
            }
        }

        public string ValidarComprobanteCopiado(int idTipo, string serie, long folio, bool esamsarentasalida = false, int idEmp = 0, int idSuc = 0, bool esamsarentaentrada = false)
        {
            // Called from Controllers/VentasController.19.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.ValidarComprobanteCopiado");
        }

        /// <summary>
        /// True when no sale of this company, branch, document type, series and folio exists yet (the
        /// sales form of ServiciosCompra.ValidarFolioComprobante). Save (.7) and ParametrizarVenta (.5)
        /// call it without a transaction: the request's transaction is used then.
        /// </summary>
        public bool ValidarFolioComprobante(int idempresa, int idsucursal, int idDocumento, string serie, long folio, SqlTransaction transaction = null)
        {
            SqlTransaction trans = transaction ?? NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            string sql = "select count(id) from tblDocumentosVentasEmitidos with(nolock) where idEmpresa = @p0 and idSucursal = @p1 and idDocumentoVenta = @p2 and folio = @p3 and "
                + (string.IsNullOrEmpty(serie) ? "(serie is null or serie = '')" : "serie = @p4");
            using (var cmd = new SqlCommand(sql, trans.Connection, trans))
            {
                cmd.Parameters.AddWithValue("@p0", idempresa);
                cmd.Parameters.AddWithValue("@p1", idsucursal);
                cmd.Parameters.AddWithValue("@p2", idDocumento);
                cmd.Parameters.AddWithValue("@p3", folio);
                if (!string.IsNullOrEmpty(serie))
                    cmd.Parameters.AddWithValue("@p4", serie);
                return Convert.ToInt32(cmd.ExecuteScalar()) == 0;
            }
        }

        public StringBuilder ValidaSeriesPermisos(StringBuilder where, string prefijo = "vd.Venta")
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.ValidaSeriesPermisos");
        }

        public void VerificarComprobanteAbonosAntesCancelar(int idEmpresa, int idSucursal, string serie, long folio, long idVenta, int tipoComp)
        {
            // Nothing in the built server code calls it.
            throw new NotImplementedException("ServiciosVenta.VerificarComprobanteAbonosAntesCancelar");
        }

        public bool VerificarDocumnentoUtilizadoWebServices(long idDocumento)
        {
            // Called from CFD/Api/Services.asmx.cs; its logic is in no file of the sources: still to be written.
            throw new NotImplementedException("ServiciosVenta.VerificarDocumnentoUtilizadoWebServices");
        }

        public decimal VerificarLimites(decimal subtotal, decimal impCalculado, int numerodigitos, decimal tasa)
        {
            // The tax amount of a line must lie within the limits that the CFDI rules derive from its base
            // and rate (tasa in percent) at numerodigitos decimals: (base - 10^-d/2) x rate truncated and
            // (base + 10^-d/2 - 10^-12) x rate rounded up. An amount outside is moved to the nearer limit.
            decimal factor = tasa / 100m;
            decimal mitad = (decimal)Math.Pow(10, -numerodigitos) / 2m;
            decimal escala = (decimal)Math.Pow(10, numerodigitos);
            decimal inferior = Math.Truncate((subtotal - mitad) * factor * escala) / escala;
            decimal superior = Math.Ceiling((subtotal + mitad - 0.000000000001m) * factor * escala) / escala;
            if (impCalculado < inferior) return inferior;
            if (impCalculado > superior) return superior;
            return impCalculado;
        }
    }
}
