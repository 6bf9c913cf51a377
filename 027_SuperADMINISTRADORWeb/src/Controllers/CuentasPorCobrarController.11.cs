/*
 * Saves accounts-receivable (CXC) movements for a web front end and offers two small helper
 * lookups. GuardarActualizarMovimientoCXCSL decodes a Base64 JSON movement and deletes the detail
 * rows and treasury movements already stored under the same company, branch, poliza type, date and
 * number. It then recomputes each detail's charge/credit side, linked sale, subtotal and IVA, and
 * saves or updates the header and writes an audit entry. All of this runs on the request's current
 * SQL transaction, which is rolled back on any exception. ModificarArrayMovimientoCXCDetalleSL
 * turns pipe-delimited detail strings into positional object arrays, and ObtenerDetalleMovimiento
 * does roughly the reverse from JSON. BuscarClientePorClaveSL answers with "true|..." or
 * "false|..." strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Linq.Expressions;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
using log4net;
using System.Web.Routing;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarMovimientoCXCSL(int id, int idEmpresa, int idSucursal, int idTipoPoliza, int numero, string fecha, string hora, string arreglo, bool tipoMovimientoManual = true, string movtoOriginalEliminar = "", bool afectaTesoreria = false, string CapturaMovimiento = "", bool isReact = false)
        {
            // The movement arrives as Base64-encoded JSON, so it must be decoded before the JSON
            // conversion below can read it.
            CapturaMovimiento = EncryptionHelper.Base64Decode(CapturaMovimiento);
            IApplicationContext ctx = ContextRegistry.GetContext();
            SessionManager sm = new SessionManager();
            MovimientoCXC movimientoCXC = (MovimientoCXC)JsonManager.ConvertJsonToObject(typeof(MovimientoCXC), CapturaMovimiento);
            IServiciosBaseDatos services = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Every raw SQL delete and lookup below runs on this one transaction, together with
            // the save. The catch rolls it back using the same database name.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string join = string.Empty;
            try
            {

                // An empty detail list is rejected before anything is deleted. The exception
                // message goes back to the caller through the catch as success:false.
                if (movimientoCXC.MovimientosCXCDetalles.Count == 0)
                {
                    throw new VelleLioException("Debe de indicar al menos un detalle del Movimiento.", 0, "");
                }

                IServiciosMovimientoCXC services1 = (IServiciosMovimientoCXC)ctx.GetObject("ServiciosMovimientoCXC");
                IServiciosMovimientoTesoreria serviciosMovimientoTesoreria = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");

                // Finds the ids of movements already stored under the same company, branch, poliza
                // type, date and number. A non-empty result means this save replaces an existing
                // capture, and it also picks the comment wording below. An unparsable fecha throws
                // here and ends up in the catch.
                IList<int> lista = services1.ObtenerIdMovimientoCXC(idEmpresa, idSucursal, idTipoPoliza, DateTime.Parse(fecha), numero);

                string idmovs = "";
                if (lista.Count > 0)
                {
                    // For example, ids 12 and 15 become "12,15", which is placed directly inside
                    // the IN list of the delete.
                    idmovs = string.Join(",", lista.ToArray());
                }

                if (!string.IsNullOrEmpty(idmovs))
                {
                    // Treasury movements derived from the old CXC movements are removed first,
                    // then their detail rows. Only the detail table is deleted from here, and the
                    // new details are inserted fresh further down.
                    serviciosMovimientoTesoreria.EliminarMovTesoreriadeIdMovCXC(idmovs);
                    services.ExecuteNonQuery("delete tblMovimientosCXCDetalle where idMovimientoCXC in (" + idmovs + ")", trans);
                }

                // Audit info gets Alta when the JSON carried none and Cambio otherwise. In both
                // cases the user comes from the session, and int.Parse throws if the session user
                // id is not numeric.
                if (movimientoCXC.InformacionGenerica == null)
                {
                    movimientoCXC.InformacionGenerica = new InformacionGenerica()
                    { Alta = DateTime.Now, CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) }, Comentario = lista.Count > 0 ? "Se modificó el Movimiento de CXC" : "Se dio Alta de Movimiento de CXC" };
                }
                else
                {
                    movimientoCXC.InformacionGenerica.Cambio = DateTime.Now;
                    movimientoCXC.InformacionGenerica.CodigoPersona = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };
                    movimientoCXC.InformacionGenerica.Comentario = lista.Count > 0 ? "Se modificó el Movimiento de CXC" : "Se dio Alta de Movimiento de CXC";
                }

                // Holds only the details that pass the final concept/CXC check at the end of the
                // loop. This list replaces the incoming collection before saving.
                List<MovimientoCXCDetalle> movimientoCXCDetalleList = new List<MovimientoCXCDetalle>();

                for (int i = 0; i < movimientoCXC.MovimientosCXCDetalles.Count; i++)
                {
                    // This first idventa is used only by the charge branch to attach Venta and
                    // Cobrador. It is reset to 0 after the series normalization so that the second
                    // lookup decides independently.
                    long idventa = 0;
                    if (movimientoCXC.MovimientosCXCDetalles[i].CuentaTesoreria != null)
                    {
                        // A treasury account with Id 0 is treated as no account and is cleared.
                        if (movimientoCXC.MovimientosCXCDetalles[i].CuentaTesoreria.Id == 0)
                            movimientoCXC.MovimientosCXCDetalles[i].CuentaTesoreria = null;
                    }

                    // The Id is forced to 0 so every detail is inserted as a new row, which
                    // matches the delete of the old detail rows above. Empresa and Sucursal must
                    // be non-null on the movement.
                    movimientoCXC.MovimientosCXCDetalles[i].Id = 0;
                    movimientoCXC.MovimientosCXCDetalles[i].IdEmpresa = movimientoCXC.Empresa.Id;
                    movimientoCXC.MovimientosCXCDetalles[i].IdSucursal = movimientoCXC.Sucursal.Id;
                    // Concepts with Clave above 100 become credits ("A"): ImportePagar takes
                    // ImporteAbono and ImporteCargo is zeroed. All others become charges ("C")
                    // with the mirror assignment. ConceptoCargoAbonoCXC is dereferenced here, so a
                    // detail without it fails the whole save through the catch.
                    if (movimientoCXC.MovimientosCXCDetalles[i].ConceptoCargoAbonoCXC.Clave > 100)
                    {
                        movimientoCXC.MovimientosCXCDetalles[i].CargoAbono = "A";
                        movimientoCXC.MovimientosCXCDetalles[i].ImportePagar = movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono;
                        movimientoCXC.MovimientosCXCDetalles[i].ImporteCargo = 0;

                        movimientoCXC.MovimientosCXCDetalles[i].DocuSerie = !string.IsNullOrEmpty(movimientoCXC.MovimientosCXCDetalles[i].DocuSerie) ? movimientoCXC.MovimientosCXCDetalles[i].DocuSerie.ToUpper() : "";
                        movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaSerie = !string.IsNullOrEmpty(movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaSerie) ? movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaSerie.ToUpper() : "";
                        movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento = movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento.HasValue ? movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento : movimientoCXC.Fecha;
                    }
                    else
                    {
                        movimientoCXC.MovimientosCXCDetalles[i].CargoAbono = "C";
                        movimientoCXC.MovimientosCXCDetalles[i].ImportePagar = movimientoCXC.MovimientosCXCDetalles[i].ImporteCargo;
                        movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono = 0;
                        // For a charge that names its own document (DocuNumero > 0) but no
                        // affected document, the sale is looked up by DocuSerie/DocuNumero.
                        // idventa is always 0 at this point, so only the two number conditions
                        // decide.
                        if (idventa == 0 && movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaNumero == 0 && movimientoCXC.MovimientosCXCDetalles[i].DocuNumero > 0)
                        {
                            idventa = services.BuscarIdVentaPorEmpresaSucursal(trans, movimientoCXC.Empresa.Id, movimientoCXC.Sucursal.Id, 0, movimientoCXC.MovimientosCXCDetalles[i].DocuSerie, movimientoCXC.MovimientosCXCDetalles[i].DocuNumero, 30);
                        }

                        if (idventa > 0)
                        {
                            movimientoCXC.MovimientosCXCDetalles[i].Venta = new VentaCXCDetalle() { Id = idventa };
                            // isnull turns a missing cobrador into 0, so only a positive id
                            // assigns a Cobrador. The cast requires the column to come back as
                            // int.
                            object obj = services.ExecuteScalar(trans, "select isnull(idCobrador,0) from tblDocumentosVentasEmitidos with(nolock) where id = " + (idventa));
                            if ((int)obj > 0)
                            {
                                movimientoCXC.MovimientosCXCDetalles[i].Cobrador = new UsuarioDTO() { Id = (int)obj };
                            }
                        }
                    }

                    // Series are upper-cased and null series become "", which is what the lookups
                    // and the quoted SQL below compare against. A missing due date falls back to
                    // the movement's Fecha.
                    movimientoCXC.MovimientosCXCDetalles[i].DocuSerie = !string.IsNullOrEmpty(movimientoCXC.MovimientosCXCDetalles[i].DocuSerie) ? movimientoCXC.MovimientosCXCDetalles[i].DocuSerie.ToUpper() : "";
                    movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaSerie = !string.IsNullOrEmpty(movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaSerie) ? movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaSerie.ToUpper() : "";
                    movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento = movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento.HasValue ? movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento : movimientoCXC.Fecha;
                    idventa = 0;

                    // With a TipoComprobante, the sale is found by its type id, DocuAfectaSerie
                    // and DocuNumero, with 0 as the last argument. Otherwise it is found by
                    // affected series and number with 30, falling back to the detail's own
                    // document when nothing is affected.
                    if (movimientoCXC.MovimientosCXCDetalles[i].TipoComprobante != null)
                    {
                        idventa = services.BuscarIdVentaPorEmpresaSucursal(trans, movimientoCXC.Empresa.Id, movimientoCXC.Sucursal.Id, movimientoCXC.MovimientosCXCDetalles[i].TipoComprobante.Id, movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaSerie, movimientoCXC.MovimientosCXCDetalles[i].DocuNumero, 0);
                    }
                    else
                    {
                        idventa = services.BuscarIdVentaPorEmpresaSucursal(trans, movimientoCXC.Empresa.Id, movimientoCXC.Sucursal.Id, 0, movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaSerie, movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaNumero, 30);
                        if (idventa == 0 && movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaNumero == 0 && movimientoCXC.MovimientosCXCDetalles[i].DocuNumero > 0)
                        {
                            idventa = services.BuscarIdVentaPorEmpresaSucursal(trans, movimientoCXC.Empresa.Id, movimientoCXC.Sucursal.Id, 0, movimientoCXC.MovimientosCXCDetalles[i].DocuSerie, movimientoCXC.MovimientosCXCDetalles[i].DocuNumero, 30);
                        }
                    }

                    // When a sale is found, Venta, CXC account, Cliente, Cobrador, Consignado and
                    // the subtotal/IVA split all come from that sale. Otherwise the split is
                    // derived from the detail amount alone.
                    if (idventa > 0)
                    {
                        decimal granTotal = 0;
                        decimal ivaaplicadottal = 0;
                        decimal subttal = 0;
                        decimal factor = 0;
                        int idconsignadoa = 0;
                        movimientoCXC.MovimientosCXCDetalles[i].Venta = new VentaCXCDetalle() { Id = idventa };

                        object cxc = null;
                        if (movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaNumero > 0)
                        {
                            // Takes the CXC account of the first charge row of this company with
                            // the affected series and number. Single quotes in the series are
                            // doubled to keep the literal intact. The filter uses the idEmpresa
                            // request parameter, not movimientoCXC.Empresa.Id.
                            cxc = services.ExecuteScalar(trans, @"select top 1 det.idcxc from tblMovimientosCXCDetalle det with(nolock)
                                                                                 inner join tblMovimientosCXC mov with(nolock) on mov.id = det.idMovimientoCXC 
                                                                                 where mov.idEmpresa = " + (idEmpresa) + @" and cargoAbono = 'C' and docuSerie = '" + (movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaSerie.Replace("'", "''")) + @"' and docuNumero = " + (movimientoCXC.MovimientosCXCDetalles[i].DocuAfectaNumero));
                        }

                        if (cxc != null)
                        {
                            // The cast requires idcxc to be int. When no row matches, the CXC sent
                            // in the JSON is kept.
                            movimientoCXC.MovimientosCXCDetalles[i].CXC = new CuentaDeCuentaPorCobrar() { Id = (int)cxc };
                        }

                        // Rows[0] assumes the sale row exists. Columns by position are 0 subtotal,
                        // 1 IVA, 2 total, 3 consignado, 4 cliente, 5 cobrador. Subtotal and total
                        // are cast without a DBNull check, so a null there throws.
                        DataTable dt = services.ObtenerDataTable(trans, "select top 1 totalSubtotalSinFormula, totalIvaTrasladadoSinFormula, totalComprobante, idConsignadoA, idCliente, idCobrador from tblDocumentosVentasEmitidos doc WITH(NOLOCK) where doc.id = " + (idventa));

                        if (dt.Rows[0][4] != DBNull.Value)
                        {
                            // Cliente is replaced only when the sale has one; otherwise the JSON
                            // Cliente is kept. Cobrador, by contrast, is always overwritten and
                            // becomes null when the sale has none.
                            movimientoCXC.MovimientosCXCDetalles[i].Cliente = dt.Rows[0][4] != DBNull.Value ? new ClienteDTO() { Id = (int)dt.Rows[0][4] } : null;
                        }

                        movimientoCXC.MovimientosCXCDetalles[i].Cobrador = dt.Rows[0][5] != DBNull.Value ? new UsuarioDTO() { Id = (int)dt.Rows[0][5] } : null;
                        subttal = (decimal)dt.Rows[0][0];
                        ivaaplicadottal = dt.Rows[0][1] != DBNull.Value ? (decimal)dt.Rows[0][1] : 0;
                        granTotal = (decimal)dt.Rows[0][2];
                        idconsignadoa = dt.Rows[0][3] != DBNull.Value ? (int)dt.Rows[0][3] : 0;
                        movimientoCXC.MovimientosCXCDetalles[i].Consignado = idconsignadoa > 0 ? new Core.ConsignadoDTO { Id = idconsignadoa } : null;
                        // This branch applies the Diferencia adjustment for Clave >= 100. A Clave
                        // of exactly 100 was classified as a charge above but still takes this
                        // branch.
                        if (movimientoCXC.MovimientosCXCDetalles[i].ConceptoCargoAbonoCXC.Clave >= 100)
                        {
                            if (granTotal != 0)
                            {
                                decimal importePagar = movimientoCXC.MovimientosCXCDetalles[i].ImportePagar;

                                // An abono above ImporteFactura subtracts Diferencia, one below it
                                // adds Diferencia, and an equal one leaves ImportePagar as is. For
                                // example, abono 520, factura 500 and Diferencia 20 give 500.
                                if (movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono > movimientoCXC.MovimientosCXCDetalles[i].ImporteFactura)
                                {
                                    importePagar = movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono - movimientoCXC.MovimientosCXCDetalles[i].Diferencia;
                                }
                                else if (movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono < movimientoCXC.MovimientosCXCDetalles[i].ImporteFactura)
                                {
                                    importePagar = movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono + movimientoCXC.MovimientosCXCDetalles[i].Diferencia;
                                }

                                // factor is the payment as a percentage of the sale total. For
                                // example, importePagar 500 and granTotal 1160 give 43.1034...
                                factor = importePagar * 100 / granTotal;



                                // Continuing that example with sale IVA 160: Iva = 160 ×
                                // 0.431034... = 68.9655, which formats to 68.97, and SubTotal =
                                // 431.03. Formatting with "0.00" and parsing back rounds to two
                                // decimals in the current culture.
                                movimientoCXC.MovimientosCXCDetalles[i].Iva = decimal.Parse((ivaaplicadottal * (factor / 100)).ToString("0.00"));
                                movimientoCXC.MovimientosCXCDetalles[i].SubTotal = decimal.Parse((importePagar - movimientoCXC.MovimientosCXCDetalles[i].Iva).ToString("0.00"));
                            }
                            else
                            {
                                decimal importePagar = movimientoCXC.MovimientosCXCDetalles[i].ImportePagar;

                                // When the sale total is 0, an abono above zero caps importePagar
                                // at granTotal (0), and a lower abono adds Diferencia.
                                if (movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono > granTotal)
                                {
                                    importePagar = granTotal;
                                }
                                else if (movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono < granTotal)
                                {
                                    importePagar = movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono + movimientoCXC.MovimientosCXCDetalles[i].Diferencia;
                                }

                                // The amount is split by dividing by 1.16, with IVA as the
                                // remainder. For example, 116 gives SubTotal 100.00 and Iva 16.00.
                                movimientoCXC.MovimientosCXCDetalles[i].SubTotal = decimal.Parse((importePagar / decimal.Parse("1.16")).ToString("0.00"));
                                movimientoCXC.MovimientosCXCDetalles[i].Iva = Math.Round(importePagar - movimientoCXC.MovimientosCXCDetalles[i].SubTotal, 2);
                            }
                        }
                        else
                        {
                            // Charges use the proportional split without any Diferencia
                            // adjustment. Math.Round here uses banker's rounding, so 0.125 gives
                            // 0.12, whereas the "0.00" formatting in the credit branch gives 0.13.
                            if (granTotal != 0)
                            {
                                decimal importePagar = movimientoCXC.MovimientosCXCDetalles[i].ImportePagar;

                                factor = importePagar * 100 / granTotal;


                                movimientoCXC.MovimientosCXCDetalles[i].Iva = Math.Round(ivaaplicadottal * (factor / 100), 2);
                                movimientoCXC.MovimientosCXCDetalles[i].SubTotal = Math.Round(importePagar - movimientoCXC.MovimientosCXCDetalles[i].Iva, 2);
                            }
                            else
                            {
                                decimal importePagar = movimientoCXC.MovimientosCXCDetalles[i].ImportePagar;

                                movimientoCXC.MovimientosCXCDetalles[i].SubTotal = Math.Round(importePagar / decimal.Parse("1.16"), 2);
                                movimientoCXC.MovimientosCXCDetalles[i].Iva = Math.Round(importePagar - movimientoCXC.MovimientosCXCDetalles[i].SubTotal, 2);
                            }
                        }
                    }
                    else
                    {
                        // Without a linked sale, the side chosen above decides whether
                        // ImporteAbono or ImporteCargo is split. For example, a cargo of 58 gives
                        // SubTotal 50.00 and Iva 8.00.
                        if (movimientoCXC.MovimientosCXCDetalles[i].CargoAbono == "A")
                        {
                            movimientoCXC.MovimientosCXCDetalles[i].SubTotal = Math.Round(movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono / decimal.Parse("1.16"), 2);
                            movimientoCXC.MovimientosCXCDetalles[i].Iva = Math.Round(movimientoCXC.MovimientosCXCDetalles[i].ImporteAbono - movimientoCXC.MovimientosCXCDetalles[i].SubTotal, 2);
                        }
                        else
                        {
                            movimientoCXC.MovimientosCXCDetalles[i].SubTotal = Math.Round(movimientoCXC.MovimientosCXCDetalles[i].ImporteCargo / decimal.Parse("1.16"), 2);
                            movimientoCXC.MovimientosCXCDetalles[i].Iva = Math.Round(movimientoCXC.MovimientosCXCDetalles[i].ImporteCargo - movimientoCXC.MovimientosCXCDetalles[i].SubTotal, 2);
                        }
                    }

                    // Moneda, Metodo and Chequera with Id 0 are cleared the same way as
                    // CuentaTesoreria.
                    if (movimientoCXC.MovimientosCXCDetalles[i].Moneda != null)
                    {
                        if (movimientoCXC.MovimientosCXCDetalles[i].Moneda.Id == 0)
                            movimientoCXC.MovimientosCXCDetalles[i].Moneda = null;
                    }

                    if (movimientoCXC.MovimientosCXCDetalles[i].Metodo != null)
                    {
                        if (movimientoCXC.MovimientosCXCDetalles[i].Metodo.Id == 0)
                            movimientoCXC.MovimientosCXCDetalles[i].Metodo = null;
                    }

                    if (movimientoCXC.MovimientosCXCDetalles[i].Chequera != null)
                    {
                        if (movimientoCXC.MovimientosCXCDetalles[i].Chequera.Id == 0)
                            movimientoCXC.MovimientosCXCDetalles[i].Chequera = null;
                    }

                    // Orden is numbered from 1 in incoming order, before filtering. If the second
                    // of three details is dropped, the saved ones keep orders 1 and 3.
                    movimientoCXC.MovimientosCXCDetalles[i].Orden = i + 1;

                    // Gives the detail a back-reference to its parent movement when it has none.
                    if (movimientoCXC.MovimientosCXCDetalles[i].MovimientoCXC == null)
                    {
                        movimientoCXC.MovimientosCXCDetalles[i].MovimientoCXC = movimientoCXC;
                    }

                    // Any detail still lacking a due date at this point gets today's date.
                    if (movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento.HasValue)
                    {
                        if (movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento < DateTime.MinValue)
                        {
                            movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento = DateTime.Today;
                        }
                    }
                    else
                    {
                        movimientoCXC.MovimientosCXCDetalles[i].FechaVencimiento = DateTime.Today;
                    }

                    // The detail's user is always the session user, overwriting any id sent in the
                    // JSON.
                    if (movimientoCXC.MovimientosCXCDetalles[i].Usuario == null)
                    {
                        movimientoCXC.MovimientosCXCDetalles[i].Usuario = new UsuarioDTO() { Id = int.Parse(sm.idUsuario.ToString()) };
                    }
                    else
                    {
                        movimientoCXC.MovimientosCXCDetalles[i].Usuario.Id = int.Parse(sm.idUsuario.ToString());
                    }

                    // Only details whose concept and CXC account both exist with nonzero ids are
                    // kept; others are dropped without error. If all are dropped, the movement is
                    // saved with an empty list, because the emptiness check only looked at the
                    // input.
                    if (movimientoCXC.MovimientosCXCDetalles[i].ConceptoCargoAbonoCXC != null && movimientoCXC.MovimientosCXCDetalles[i].CXC != null)
                    {
                        if (movimientoCXC.MovimientosCXCDetalles[i].ConceptoCargoAbonoCXC.Id != 0 && movimientoCXC.MovimientosCXCDetalles[i].CXC.Id != 0)
                        {
                            movimientoCXCDetalleList.Add(movimientoCXC.MovimientosCXCDetalles[i]);
                        }
                    }
                }

                // Hora takes the movement's Fecha value.
                movimientoCXC.Hora = movimientoCXC.Fecha;

                movimientoCXC.MovimientosCXCDetalles = null;
                movimientoCXC.MovimientosCXCDetalles = movimientoCXCDetalleList;

                // An Id of 0 means insert; any other Id updates the existing header.
                if (movimientoCXC.Id == 0)
                {
                    services1.Save(movimientoCXC);
                }
                else
                {
                    services1.Update(movimientoCXC);
                }

                // A treasury movement is generated only on request, while the old ones were
                // deleted regardless.
                if (afectaTesoreria)
                {
                    serviciosMovimientoTesoreria.GenerarMovimientoTesoreriadeMovCXC(movimientoCXC);
                }


                IServiciosBitacora serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");

                int idUsuario = int.Parse(sm.idUsuario.ToString());
                string nombreEmpresa = sm.nombreEmpresa.ToString();
                string nombreSucursal = sm.nombreSucursal.ToString();
                string nombreUsuario = sm.nombreUsuario.ToString();

                // Always logs EnumTipoMovimiento.Cambio with the "Se modificó" text, even for a
                // new movement. Clave is appended directly with no separator.
                Bitacora bitacora = new Bitacora(movimientoCXC.Empresa.Id, nombreEmpresa, movimientoCXC.Sucursal.Id, nombreSucursal, idUsuario, nombreUsuario, "Captura de Movimientos de CXC", EnumTipoMovimiento.Cambio, "Se modificó el Movimiento de CXC" + movimientoCXC.Clave);

                serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

                // React callers receive the JSON Base64-encoded. Others get raw JSON placed inside
                // the single-quoted message of this hand-built response.
                var result = isReact ? EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(movimientoCXC, string.Empty)) : JsonManager.ConvertObjectToJSON(movimientoCXC, string.Empty);

                return new JsonDataResult("{success:true, message:'" + result + "'}");
            }
            catch (Exception ex)
            { 
                // Undoes the deletes and saves made on the shared transaction before reporting the
                // exception message as success:false.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Converts each pipe-delimited string into a 27-element object array in a fixed positional
        /// order. The concept is loaded through FindById once per row. Parse failures are not
        /// caught here and propagate to the caller.
        /// </summary>
        private Array ModificarArrayMovimientoCXCDetalleSL(Array detalleMovimientoInventario)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConceptoCargoAbonoCuentaPorCobrar serviciosConceptoCargoAbonoCuentaPorCobrar = (IServiciosConceptoCargoAbonoCuentaPorCobrar)ctx.GetObject("ServiciosConceptoCargoAbonoCuentaPorCobrar");
            List<Array> detalleInventario = new List<Array>();

            for (int i = 0; i < detalleMovimientoInventario.Length; i++)
            {
                string[] detalle = ((string)detalleMovimientoInventario.GetValue(i)).Split('|');
                List<object> listavalores = new List<object>();

                CuentaDeCuentaPorCobrar CuentaPorCobrar = new CuentaDeCuentaPorCobrar() { Id = int.Parse(detalle[0]) };
                ClienteDTO cliente = new ClienteDTO() { Id = int.Parse(detalle[1]) };
                ConceptoCargoAbonoCuentaPorCobrar conceptoCargoAbonoCuentaPorCobrar = serviciosConceptoCargoAbonoCuentaPorCobrar.FindById(int.Parse(detalle[2]));
                string docuserie = detalle[3];
                long docunumero = long.Parse(detalle[4]);
                bool manual;

                // An empty field 5 means not manual; any other text, even "0", means manual.
                if (detalle[5] == "")
                    manual = false;
                else
                    manual = true;

                string docuAfectaserie = detalle[6];
                long docuAfectaNumero = long.Parse(detalle[7]);
                decimal importe = decimal.Parse(detalle[8]);
                int numpago = 0;
                string observacion = "";
                decimal importefactura = 0;
                int validado = 0;
                int alcobrariva = 0;
                decimal alcobrar = 0;
                int alcobrarenviado = 0;
                int orden = (int.Parse(detalle[9]));
                DateTime? fechainicio = null;
                DateTime? fechafin = null;
                // An empty due-date field becomes null instead of failing DateTime.Parse.
                DateTime? fechavencimiento = (detalle[10] == "") ? (DateTime?)null : DateTime.Parse(detalle[10]);
                decimal tipocambio = decimal.Parse(detalle[11]);
                int idforma = 0;

                // A non-numeric forma field leaves idforma at 0 instead of throwing.
                int.TryParse(detalle[12].ToString(), out idforma);

                // Records the row's position in the input so it travels with the values.
                int indice = i;
                string busquedaCliente = "";
                int numeroPagoDeCobranza = 0;
                int numeroPagoDePoliza = 0;
                decimal factorPago = 0;
                // Having more than 13 fields means every field through index 25 must be present.
                // For example, a 14-field row fails at detalle[14].
                if (detalle.Count() > 13)
                {
                    busquedaCliente = detalle[13].ToString();
                    numeroPagoDeCobranza = int.Parse(detalle[14].ToString());
                    numeroPagoDePoliza = int.Parse(detalle[15].ToString());
                    factorPago = decimal.Parse(detalle[16].ToString());
                    importefactura = decimal.Parse(detalle[17].ToString());
                    numpago = int.Parse(detalle[18].ToString());
                    validado = int.Parse(detalle[19].ToString());
                    alcobrar = decimal.Parse(detalle[20].ToString());
                    alcobrarenviado = int.Parse(detalle[21].ToString());
                    if (!string.IsNullOrEmpty(detalle[22]))
                    {
                        fechainicio = DateTime.Parse(detalle[22]);
                    }
                    if (!string.IsNullOrEmpty(detalle[23]))
                    {
                        fechafin = DateTime.Parse(detalle[23]);
                    }
                    if (!string.IsNullOrEmpty(detalle[24]))
                    {
                        alcobrariva = int.Parse(detalle[24]);
                    }
                    if (!string.IsNullOrEmpty(detalle[25]))
                    {
                        observacion = detalle[25];
                    }
                }


                // The order of these adds is the contract, since consumers read the values by
                // position.
                listavalores.Add(CuentaPorCobrar);
                listavalores.Add(cliente);
                listavalores.Add(conceptoCargoAbonoCuentaPorCobrar);
                listavalores.Add(docuserie);
                listavalores.Add(docunumero);
                listavalores.Add(manual);
                listavalores.Add(docuAfectaserie);
                listavalores.Add(docuAfectaNumero);
                listavalores.Add(importe);
                listavalores.Add(orden);
                listavalores.Add(fechavencimiento);
                listavalores.Add(tipocambio);
                listavalores.Add(idforma);
                listavalores.Add(indice);
                listavalores.Add(busquedaCliente);
                listavalores.Add(numeroPagoDeCobranza);
                listavalores.Add(numeroPagoDePoliza);
                listavalores.Add(factorPago);
                listavalores.Add(importefactura);
                listavalores.Add(numpago);
                listavalores.Add(validado);
                listavalores.Add(alcobrar);
                listavalores.Add(alcobrarenviado);
                listavalores.Add(fechainicio);
                listavalores.Add(fechafin);
                listavalores.Add(alcobrariva);
                listavalores.Add(observacion);

                detalleInventario.Add(listavalores.ToArray());
            }

            return detalleInventario.ToArray();
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerDetalleMovimiento(string movDetalles)
        {
            try
            {

                // The "_ampersam_" token is turned back into "&" before the JSON is parsed.
                movDetalles = movDetalles.Replace("_ampersam_", "&");

                ListaMovimientoCXCDetalle listaDetalles = (ListaMovimientoCXCDetalle)JsonManager.ConvertJsonToObject(typeof(ListaMovimientoCXCDetalle), movDetalles);

                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCliente services = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

                string resumen = "";
                for (int i = 0; i < listaDetalles.Count; i++)
                {
                    // The client id is resolved from each detail's Cliente.Clave, but the company
                    // and branch are always taken from the first detail.
                    int idCliente = services.ObtenerIdClientePorClaveEmpresaSucursal(listaDetalles[i].Cliente.Clave, listaDetalles[0].IdEmpresa, listaDetalles[0].IdSucursal);
                    // Each detail becomes one 14-field pipe record. Importe appears twice, at
                    // positions 8 and 11. The due date uses the culture's short date format, or an
                    // empty field when there is none.
                    resumen += listaDetalles[i].CXC.Id + "|" + idCliente + "|" + listaDetalles[i].ConceptoCargoAbonoCXC.Id + "|" + listaDetalles[i].DocuSerie + "|" + listaDetalles[i].DocuNumero + "|" + listaDetalles[i].MovimientoAutomatico + "|" + listaDetalles[i].DocuAfectaSerie + "|" + listaDetalles[i].DocuAfectaNumero + "|" + listaDetalles[i].Importe + "|"  + listaDetalles[i].NumPagos + "|" + (!listaDetalles[i].FechaVencimiento.HasValue ? "" : listaDetalles[i].FechaVencimiento.Value.ToShortDateString()) + "|" + listaDetalles[i].Importe + "|" +listaDetalles[i].Id + "|" + (listaDetalles[i].FormaPago != null ? listaDetalles[i].FormaPago : "");
                    // Records are comma-separated with no trailing comma, and an empty list yields
                    // an empty string.
                    if (i + 1 < listaDetalles.Count)
                    {
                        resumen += ",";
                    }
                }

                return new JsonDataResult(resumen);
            }
            catch (Exception ex)
            {
                // The logger is named after the request URL so the error is grouped by endpoint.
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("false|'" + ex.Message + "'");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarClientePorClaveSL(int claveCliente, int idEmpresa, int idSucursal)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosCliente services = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

                Cliente cliente = services.ObtenerClientePorClaveEmpresaSucursal(claveCliente, idEmpresa, idSucursal);

                // Returns "true|id|clave|nombre"; a missing client returns a fixed "false|"
                // message instead.
                if (cliente != null)
                {
                    return new JsonDataResult("true" +
                                            "|" + cliente.Id +
                                            "|" + cliente.Clave +
                                            "|" + cliente.Nombre);
                }

                return new JsonDataResult("false|No se encontró el Cliente indicado.");
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Single quotes are stripped from the message so it stays inside the quoted field.
                return new JsonDataResult("false|'" + ex.Message.Replace("'", "") + "'");
            }
        }
    }
}
