/*
 * Posts a cheque into the accounts-payable (CXP) and treasury movement tables.
 * ModificarCarteraProveedores finds or creates the day's CXP policy header and writes one charge
 * ("C") detail per cheque line, plus an optional prorated settlement line, and stores the new
 * detail ids back on tblChequeDetalle. It can then register an advance for the unapplied amount
 * and write abono ("A") lines that spend the cheque amount across previously registered advances.
 * ModificarTesoreria writes one treasury egress detail under the day's treasury policy header.
 * Both methods resolve their services by name from the Spring context and pass a SqlTransaction
 * from NHibernateHelper to their direct SQL calls. EscaparSql doubles single quotes in text placed
 * inside quoted SQL literals.
 */
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using ClosedXML.Excel;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCheque : ServiciosBarraBotones<Cheque, long>, IServiciosCheque
    {
        /// <summary>
        /// Posts the cheque's CXP side. The advance section runs only when both cuentaCXP and
        /// conceptoCXP are nonzero. The advance-application section runs only when cuentaCXP is
        /// nonzero, conceptoAplicaCXP is positive and listaAnticipos has items. All three sections
        /// share the policy type, the policy date and the folio mode computed at the top.
        /// </summary>
        public void ModificarCarteraProveedores(Cheque cheque, string currentDB, int cuentaCXP = 0, int conceptoCXP = 0, bool generaAnticipo=false, List<ProgramacionChequeDetalle> listaAnticipos = null, int conceptoAplicaCXP = 0)
        {
            // The services are fetched by object name, so these strings must match the names
            // defined in the Spring configuration.
            IApplicationContext contextSpring = ContextRegistry.GetContext();
            IServiciosBaseDatos services = (IServiciosBaseDatos)contextSpring.GetObject("ServiciosBaseDatos");
            IServiciosConfiguracionGlobal serviciosConfiguracion = contextSpring.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            IServiciosMovimientoCXP servicioMovimiento = (IServiciosMovimientoCXP)contextSpring.GetObject("ServiciosMovimientoCXP");

            // This transaction is passed explicitly to every direct SQL call below, so those
            // statements run inside it.
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(currentDB);
            IServiciosConfiguracionGlobal svc = serviciosConfiguracion;
            // The setting is read for the cheque's company and branch. When it is true, the
            // cheque's folio becomes the policy number and headers are looked up by that number.
            // When it is false, headers are looked up by day and get the next consecutive number.
            ConfiguracionGlobal cg = svc.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosChequesCXPFolioChequeTransferencia", cheque.Empresa.Id, cheque.Sucursal.Id });
            bool chequesFolio = false;
            // If the setting row does not exist, folio mode stays off.
            if (cg != null) chequesFolio = StringToBool(cg.Valor);
            // The policy type defaults to 2 unless the cheque's chequera carries its own
            // TipoPoliza, which then wins.
            int idTipoPoliza = 2;
            if (cheque.Chequera != null)
                if (cheque.Chequera.TipoPoliza != null)
                    idTipoPoliza = cheque.Chequera.TipoPoliza.Id;
            // The applied date takes priority over the emission date. The same rule is reused for
            // the due date of each detail.
            DateTime fechaPoliza = (!cheque.FechaAplicado.HasValue ? cheque.FechaEmision : cheque.FechaAplicado.Value);
            List<string> parametros = new List<string>();

            // Each cheque detail produces one charge line, and a second line when it carries a
            // settlement (AbonoLiquida).
            foreach (ChequeDetalle deta in cheque.Detalle)
            {
                int idMovimientoCXP = 0;

                object idProveedorbuscado;
                // Without a provider on the cheque, the provider comes from the non-cancelled
                // purchase document that matches the detail's folio, series and supplier invoice.
                // If no row matches, the scalar is null and the id stays 0.
                if (cheque.Proveedor != null)
                    idProveedorbuscado = cheque.Proveedor.Id;
                else
                    idProveedorbuscado = services.ExecuteScalar(currentTransaction, "select isnull(idProveedor,0) from tblDocumentosComprasEmitidos as c where c.folio  = " + deta.Folio + " and c.serie ='" + EscaparSql(deta.Serie) + "' and fechaCancelacion is null and c.facturaProveedor = '" + EscaparSql(deta.FacturaProveedor) + "'");
                int idProveedorbuscadopoliza = 0;
                if (idProveedorbuscado != null)
                {
                    // An empty scalar value maps to 0. A 0 here makes the detail below fall back
                    // to cheque.Proveedor.Id.
                    idProveedorbuscadopoliza = string.IsNullOrEmpty(idProveedorbuscado.ToString()) == true ? 0 : int.Parse(idProveedorbuscado.ToString());
                }

                // The header is looked up per date, policy type, company and branch of the detail,
                // and also by the cheque's folio when folio mode is on.
                if (chequesFolio == true)
                    idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDiaNumero(fechaPoliza, idTipoPoliza, deta.Empresa.Id, deta.Sucursal.Id, Convert.ToInt32(cheque.Folio.ToString()));
                else
                    idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDia(fechaPoliza, idTipoPoliza, deta.Empresa.Id, deta.Sucursal.Id);

                // When no header exists, one is inserted and then looked up again to obtain its
                // id. In consecutive mode, if BuscarNumeroPorTipoPoliza returns 14, the new header
                // gets number 15.
                if (idMovimientoCXP == 0)
                {
                    int numeroPolizaCheque = Convert.ToInt32(cheque.Folio.ToString());
                    if (chequesFolio == false)
                    {
                        numeroPolizaCheque = servicioMovimiento.BuscarNumeroPorTipoPoliza(deta.Empresa.Id, deta.Sucursal.Id, idTipoPoliza, fechaPoliza);
                        numeroPolizaCheque++;
                    }

                    services.InsertarCabeceraMovimientoCXP(deta.Empresa.Id, deta.Sucursal.Id, fechaPoliza.Year, fechaPoliza.Month, idTipoPoliza, numeroPolizaCheque, fechaPoliza.ToString("yyyyMMdd"), currentTransaction);
                    if (chequesFolio == true)
                        idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDiaNumero(fechaPoliza, idTipoPoliza, deta.Empresa.Id, deta.Sucursal.Id, numeroPolizaCheque);
                    else
                        idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDia(fechaPoliza, idTipoPoliza, deta.Empresa.Id, deta.Sucursal.Id);
                }
                // A detail-level account overrides the account of the cheque's payment type.
                int idCTA = 0;
                if (deta.Cuenta != null)
                    idCTA = deta.Cuenta.Id;
                // idConcepto stays 0, so the concept below always comes from
                // cheque.TipoPago.ConceptoCXP.
                int idConcepto = 0;

                parametros.Clear();

                // A charge line: ImporteCargo and ImportePagar both carry the paid amount (Abono)
                // and ImporteAbono is 0. The document and the affected document are the same
                // series and folio.
                MovimientoCXPDetalle mov = new MovimientoCXPDetalle
                {
                    IdMovimientoCXP = idMovimientoCXP,
                    CXP = new CuentaDeCuentaPorPagar { Id = idCTA != 0 ? idCTA : cheque.TipoPago.CXP.Id },
                    ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar { Id = idConcepto != 0 ? idConcepto : cheque.TipoPago.ConceptoCXP.Id },//Proveedores
                    Proveedor = new ProveedorDTO { Id = idProveedorbuscadopoliza > 0 ? idProveedorbuscadopoliza : cheque.Proveedor.Id },
                    Orden = 0,
                    DocuSerie = deta.Serie,
                    DocuNumero = deta.Folio,
                    MovimientoAutomatico = true,
                    CargoAbono = "C",
                    FechaVencimiento = (!cheque.FechaAplicado.HasValue ? cheque.FechaEmision : cheque.FechaAplicado.Value),
                    ImportePagar = deta.Abono,
                    Usuario = new UsuarioDTO { Id = cheque.UsuarioElabora.Id },
                    DocuAfectaSerie = deta.Serie,
                    DocuAfectaNumero = deta.Folio,
                    ImporteAbono = 0,
                    ImporteCargo = deta.Abono,
                    FormaPago = !string.IsNullOrEmpty(cheque.FormaPago)? cheque.FormaPago:"",
                    FacturaProveedor = deta.FacturaProveedor,
                    Diferencia = 0,
                    ImporteFactura = deta.Importe,
                    TipoCambio = cheque.TipoCambio,
                    Subtotal = deta.SubTotal,
                    Iva = deta.Iva
                };
                // The purchase link is set only when IdCompra has a value other than 0.
                if (deta.IdCompra != null)
                    if (deta.IdCompra != 0)
                        mov.Compra = new CompraCXPDetalle { Id = deta.IdCompra.Value };

                if (deta.Moneda != null)
                {
                    mov.Moneda = new Moneda
                    {
                        Id = deta.Moneda.Id
                    };
                }

                // A cheque that has not been saved yet (Id 0) is left unlinked.
                if (cheque.Id != 0)
                    mov.Cheque = new ChequeDTO { Id = cheque.Id };

                // Both branches copy the detail's full tax breakdown unchanged, whether or not the
                // payment covers the whole invoice. Only the settlement line below is prorated.
                if (deta.Abono == deta.Importe)
                {
                    mov.IvaGrabado = deta.IvaGrabado;
                    mov.IvaRetenido = deta.IvaRetenido;
                    mov.IsrRetenido = deta.IsrRetenido;
                    mov.SubtotalTasa0 = deta.SubtotalTasa0;
                    mov.SubtotalExento = deta.SubtotalExento;
                    mov.Ieps = deta.Ieps;
                    mov.SubtotalGrabado = deta.SubtotalGrabado;
                }
                else
                {
                    mov.IvaGrabado = deta.IvaGrabado;
                    mov.IvaRetenido = deta.IvaRetenido;
                    mov.IsrRetenido = deta.IsrRetenido;
                    mov.SubtotalTasa0 = deta.SubtotalTasa0;
                    mov.SubtotalExento = deta.SubtotalExento;
                    mov.Ieps = deta.Ieps;
                    mov.SubtotalGrabado = deta.SubtotalGrabado;
                }

                // The service returns the new detail id. The next statement stores it on the
                // cheque detail row so the two records stay linked.
                long idnuevoabono = servicioMovimiento.InsertarDetalleMovimientoCXPCargoTeso(mov);
                services.ExecuteNonQuery("update tblChequeDetalle set idMovimientoCXPDetalle = " + idnuevoabono.ToString() + " where id = " + deta.Id, currentTransaction);

                //LIQUIDACIÓN
                if (deta.AbonoLiquida != null)
                {
                    // A JSON round trip gives an independent copy, so editing movLiquida leaves
                    // mov untouched. Resetting Id to 0 makes the insert create a new row.
                    MovimientoCXPDetalle movLiquida = (MovimientoCXPDetalle)JsonManager.ConvertJsonToObject(typeof(MovimientoCXPDetalle), JsonManager.ConvertObjectToJSON(mov));
                    movLiquida.Id = 0;
                    movLiquida.ImportePagar = deta.AbonoLiquida.ImporteAbono;
                    movLiquida.ImporteCargo = deta.AbonoLiquida.ImporteAbono;
                    movLiquida.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar { Id = deta.AbonoLiquida.IdConceptoCXP };
                    // Percentage of the invoice covered by the settlement. With ImporteAbono 250
                    // and Importe 1000, aplicado is 25, and an IvaGrabado of 160 becomes 25 * 160
                    // / 100 = 40. A zero Importe makes this decimal division throw
                    // DivideByZeroException.
                    decimal aplicado = deta.AbonoLiquida.ImporteAbono * 100 / deta.Importe;
                    // Zero components keep the zero copied from mov. SubtotalGrabado and Subtotal
                    // are not prorated and keep their full copied values.
                    if (deta.IvaGrabado != 0)
                    {
                        movLiquida.IvaGrabado = aplicado * deta.IvaGrabado / 100;
                    }
                    if (deta.IvaRetenido != 0)
                    {
                        movLiquida.IvaRetenido = aplicado * deta.IvaRetenido / 100;
                    }
                    if (deta.IsrRetenido != 0)
                    {
                        movLiquida.IsrRetenido = aplicado * deta.IsrRetenido / 100;
                    }
                    if (deta.SubtotalTasa0 != 0)
                    {
                        movLiquida.SubtotalTasa0 = aplicado * deta.SubtotalTasa0 / 100;
                    }
                    if (deta.SubtotalExento != 0)
                    {
                        movLiquida.SubtotalExento = aplicado * deta.SubtotalExento / 100;
                    }
                    if (deta.Ieps != 0)
                    {
                        movLiquida.Ieps = aplicado * deta.Ieps / 100;
                    }
                    idnuevoabono = servicioMovimiento.InsertarDetalleMovimientoCXPCargoTeso(movLiquida);
                    // The settlement line's id goes into its own column, separate from the charge
                    // line's id.
                    services.ExecuteNonQuery("update tblChequeDetalle set idMovimientoCXPDetalleAbonoLiquida = " + idnuevoabono.ToString() + " where id = " + deta.Id, currentTransaction);
                    movLiquida = null;
                }
                mov = null;
            }
            // The advance section needs both the account and the concept to be supplied.
            if (cuentaCXP != 0)
            {
                if (conceptoCXP != 0)
                {
                    // An advance is created from the leftover Disponible when the caller passes
                    // generaAnticipo. It is also created whenever the cheque itself asks for one,
                    // and in that case the amount becomes ImporteAnticipo.
                    if ((cheque.Disponible > 0 && generaAnticipo == true) || cheque.GenerarAnticipo == true)
                    {
                        decimal anticipo = cheque.Disponible;
                        if (cheque.GenerarAnticipo == true)
                            anticipo = cheque.ImporteAnticipo;

                        int empresaAnt = cheque.Empresa.Id;
                        int sucursalAnt = cheque.Sucursal.Id;
                        string serie = "";
                        int folion = 0;
                        // With target branches listed, one advance row is written per branch. Each
                        // row uses that branch's Importe rather than anticipo.
                        if (cheque.SucursalesAplica.Count > 0)
                        {
                            foreach (var item in cheque.SucursalesAplica)
                            {
                                sucursalAnt = item.Sucursal.Id;
                                // The advance series is read for the cheque's own branch on every
                                // pass, not for the target branch.
                                ConfiguracionGlobal cga = serviciosConfiguracion.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosChequesSerieAnticipo", empresaAnt, cheque.Sucursal.Id });
                                if (cga != null)
                                {
                                    serie = !string.IsNullOrEmpty(cga.Valor) ? cga.Valor : "";
                                }
                                // The next folio is the company-wide maximum docuNumero for the
                                // series plus one, so a maximum of 41 gives 42. The query runs on
                                // the same transaction after the previous pass's insert, so each
                                // branch gets the next number. Without a series, folion stays 0.
                                if (!string.IsNullOrEmpty(serie))
                                {
                                    string qrySerieFolio = string.Format("select isnull((select max(docuNumero) from tblMovimientosCXPDetalle md with(NOLOCK) inner join tblMovimientosCXP m with(NOLOCK) on m.id  = md.idMovimientoCXP where docuSerie = '{0}' and m.idEmpresa = {1} ),0) + 1;", EscaparSql(serie), cheque.Empresa.Id);
                                    folion = Convert.ToInt32(services.ExecuteScalar(currentTransaction, qrySerieFolio));
                                }
                                // The header is found by emission date for the target branch. SQL
                                // Server style 112 renders the date as yyyymmdd to match the
                                // formatted value.
                                string qryBuscaPoliza = "select isnull((select top 1 id from tblMovimientosCXP as m where idEmpresa={0} and idSucursal={1} and m.idTipoPoliza={2} and convert(varchar,fecha,112) = '{3}' ),0);";
                                qryBuscaPoliza = string.Format(qryBuscaPoliza, cheque.Empresa.Id, item.Sucursal.Id, idTipoPoliza, cheque.FechaEmision.ToString("yyyyMMdd"));
                                int idPoliza = Convert.ToInt32(services.ExecuteScalar(currentTransaction, qryBuscaPoliza));
                                if (idPoliza == 0)
                                {
                                    // The new header's clave is the highest clave for that branch,
                                    // type, month and year plus one, or 1 when there is none.
                                    string qryconsecutivoPol = "select isnull((select max(clave) from tblMovimientosCXP m with(NOLOCK) where idEmpresa={0} and idSucursal={1} and m.idTipoPoliza={2} and month(fecha)={3} and year(fecha) = {4} ),0) + 1;";
                                    qryconsecutivoPol = string.Format(qryconsecutivoPol, cheque.Empresa.Id, item.Sucursal.Id, idTipoPoliza, (cheque.FechaEmision.Month), (cheque.FechaEmision.Year));
                                    int consecutivoPol = Convert.ToInt32(services.ExecuteScalar(currentTransaction, qryconsecutivoPol));

                                    // The date is sent as dd-MM-yyyy and parsed with style 103
                                    // (day first). The time column gets the same date string.
                                    // SELECT @@IDENTITY returns the id of the inserted header.
                                    string qryprePol = "insert tblMovimientosCXP (idEmpresa,idSucursal,anio,mes,idTipoPoliza,clave,fecha,hora,codigoUsuario) values({0},{1},{2},{3},{4},{5},convert(datetime,'{6}',103),convert(smalldatetime,'{7}',103),{8}); SELECT @@IDENTITY;";
                                    qryprePol = string.Format(qryprePol, cheque.Empresa.Id, item.Sucursal.Id, cheque.FechaEmision.Year, cheque.FechaEmision.Month, idTipoPoliza, consecutivoPol, (cheque.FechaEmision.ToString("dd-MM-yyyy")), (cheque.FechaEmision.ToString("dd-MM-yyyy")), sm.idUsuario);
                                    idPoliza = Convert.ToInt32(services.ExecuteScalar(currentTransaction, qryprePol));
                                }
                                string concepto = !string.IsNullOrEmpty(item.Concepto) ? item.Concepto : "";
                                // A missing currency is written as SQL null rather than as a
                                // quoted value.
                                string monedaId = cheque.Moneda == null ? "null" : cheque.Moneda.Id.ToString();
                                // Placeholders are reused: {4} and {5} fill both the document and
                                // the affected-document columns. {6}, the branch amount, fills
                                // importeCargo, importeAbonado, importePagar and importeFactura.
                                // The branch concept {12} goes into formaPago. All tax columns are
                                // 0, orden is 1 and cargoAbono is 'C'.
                                string qryInsert = "insert tblMovimientosCXPDetalle (idMovimientoCXP,idcxp,idProveedor,idConceptoCargoAbonoCXP,docuSerie,docuNumero,movimientoAutomatico,docuAfectaSerie,docuAfectaNumero,importeCargo,importeAbonado,Subtotal,fechaVencimiento,importePagar,formaPago,idCheque,idUsuario,idMoneda,importeFactura,tipoCambio,subtotalGrabado,ivaGrabado,ivaRetenido,isrRetenido,subtotalTasa0,subtotalExento,ieps,orden,cargoAbono) values({0},{1},{2},{3},'{4}',{5},1,'{4}',{5},{6},{6},0,'{7}',{6},'{12}',{8},{9},{10},{6},{11},0,0,0,0,0,0,0,1,'C')";
                                qryInsert = string.Format(qryInsert, idPoliza, cuentaCXP, cheque.Proveedor.Id, conceptoCXP, EscaparSql(serie), folion, item.Importe, cheque.FechaEmision.ToString("yyyyMMdd"), cheque.Id, sm.idUsuario, monedaId, cheque.TipoCambio, EscaparSql(concepto));
                                services.ExecuteNonQuery(qryInsert, currentTransaction);
                            }
                        }
                        else
                        {
                            // Without target branches, the advance goes to the cheque's own
                            // company and branch.
                            ConfiguracionGlobal cga = serviciosConfiguracion.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosChequesSerieAnticipo", empresaAnt, sucursalAnt });
                            if (cga != null)
                            {
                                serie = !string.IsNullOrEmpty(cga.Valor) ? cga.Valor : "";
                            }
                            if (!string.IsNullOrEmpty(serie))
                            {
                                folion = Convert.ToInt32(services.ExecuteScalar(currentTransaction, "Select isnull((select max(docuNumero) from tblMovimientosCXPDetalle md with(NOLOCK) inner join tblMovimientosCXP m with(NOLOCK) on m.id  = md.idMovimientoCXP where docuSerie = '" + EscaparSql(serie) + "' and m.idEmpresa = " + cheque.Empresa.Id + " ),0)+1;"));
                            }

                            // This header lookup uses fechaPoliza and always uses the consecutive
                            // numbering, whatever the folio mode setting.
                            int idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDia(fechaPoliza, idTipoPoliza, cheque.Empresa.Id, sucursalAnt);
                            if (idMovimientoCXP == 0)
                            {
                                int numeroPolizaCheque = servicioMovimiento.BuscarNumeroPorTipoPoliza(cheque.Empresa.Id, sucursalAnt, idTipoPoliza, fechaPoliza);
                                numeroPolizaCheque++;
                                services.InsertarCabeceraMovimientoCXP(cheque.Empresa.Id, sucursalAnt, fechaPoliza.Year, fechaPoliza.Month, idTipoPoliza, numeroPolizaCheque, fechaPoliza.ToString("yyyyMMdd"), currentTransaction);
                                idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDia(fechaPoliza, idTipoPoliza, cheque.Empresa.Id, sucursalAnt);
                            }

                            // The values are positional. Their order must match what
                            // InsertarDetalleMovimientoCXPCargoTeso expects, so an insertion or
                            // removal shifts every later column. The series is sent empty whenever
                            // no folio was computed.
                            parametros.Clear();
                            parametros.Add(idMovimientoCXP.ToString()); //movCXP
                            parametros.Add(cuentaCXP.ToString());
                            parametros.Add(cheque.Proveedor.Id.ToString());
                            parametros.Add(conceptoCXP.ToString()); //conceptoCargoAbonoCXP
                            parametros.Add(folion == 0 ? "" : serie);
                            parametros.Add("0");
                            parametros.Add(folion.ToString());
                            parametros.Add("1");
                            parametros.Add("C");
                            parametros.Add("0");
                            parametros.Add(!cheque.FechaAplicado.HasValue ? cheque.FechaEmision.ToString("yyyyMMdd") : cheque.FechaAplicado.Value.ToString("yyyyMMdd")); // _vencimiento     
                            // Formatted with two decimals, so 1234.5 is sent as "1234.50".
                            parametros.Add(anticipo.ToString("0.00"));
                            parametros.Add("null");// compra
                            parametros.Add(cheque.UsuarioElabora.Id.ToString()); //  usuario
                            parametros.Add(cheque.Moneda != null ? cheque.Moneda.Id.ToString() : "null");
                            parametros.Add("null");
                            parametros.Add(folion == 0 ? "" : serie); // numerofactura
                            parametros.Add(folion.ToString()); // numerofactura
                            parametros.Add(anticipo.ToString("0.00"));
                            parametros.Add(!string.IsNullOrEmpty(cheque.FormaPago) ? cheque.FormaPago : "");
                            parametros.Add("");
                            parametros.Add("0");
                            // Here the amount is sent with default formatting, not with "0.00".
                            parametros.Add(anticipo.ToString());
                            parametros.Add(cheque.Id == 0 ? "null" : cheque.Id.ToString());

                            // The six tax breakdown values of the advance are all zero.
                            parametros.Add("0.00");
                            parametros.Add("0.00");
                            parametros.Add("0.00");
                            parametros.Add("0.00");
                            parametros.Add("0.00");
                            parametros.Add("0.00");
                            parametros.Add(cheque.TipoCambio.ToString());
                            services.InsertarDetalleMovimientoCXPCargoTeso(parametros, currentTransaction);
                        }
                    }

                }
                // Spends the cheque amount across the selected advances in list order. The amount
                // is Abonar, or Abonado when Abonar is zero. With 500 to spend and advance
                // balances of 300 and 400, the first gets 300 and the second 200, and the loop
                // stops before a third.
                if (conceptoAplicaCXP > 0)
                {
                    if(listaAnticipos != null)
                    {
                        if (listaAnticipos.Count > 0)
                        {
                            decimal importe = cheque.Abonar == 0 ? cheque.Abonado : cheque.Abonar;
                            decimal importeAplicado = 0;
                            List<ProgramacionChequeDetalle> chequesAplicados = new List<ProgramacionChequeDetalle>();
                            foreach (ProgramacionChequeDetalle item in listaAnticipos)
                            {
                                if (importe <= 0)
                                    break;

                                decimal importeAbono = 0;
                                // The else-if is the exact complement, so every pass sets
                                // importeAbono to either the remaining amount or the full balance.
                                if (importe <= item.Saldo)
                                {
                                    importeAbono = importe;
                                    importe = 0;
                                }
                                else if (importe > item.Saldo)
                                {
                                    importeAbono = item.Saldo;
                                    importe -= item.Saldo;
                                }

                                int idMovimientoCXP = 0;

                                object idProveedorbuscado;
                                if (cheque.Proveedor != null)
                                    idProveedorbuscado = cheque.Proveedor.Id;
                                else
                                    idProveedorbuscado = services.ExecuteScalar(currentTransaction, "select isnull(idProveedor,0) from tblDocumentosComprasEmitidos as c where c.folio  = " + item.Folio + " and c.serie ='" + EscaparSql(item.Serie) + "' and fechaCancelacion is null and c.facturaProveedor = ''");
                                int idProveedorbuscadopoliza = 0;
                                if (idProveedorbuscado != null)
                                {
                                    idProveedorbuscadopoliza = string.IsNullOrEmpty(idProveedorbuscado.ToString()) == true ? 0 : int.Parse(idProveedorbuscado.ToString());
                                }

                                // Headers here are keyed on the cheque's company and branch, not
                                // on the advance's.
                                if (chequesFolio == true)
                                    idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDiaNumero(fechaPoliza, idTipoPoliza, cheque.Empresa.Id, cheque.Sucursal.Id, Convert.ToInt32(cheque.Folio.ToString()));
                                else
                                    idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDia(fechaPoliza, idTipoPoliza, cheque.Empresa.Id, cheque.Sucursal.Id);

                                if (idMovimientoCXP == 0)
                                {
                                    int numeroPolizaCheque = Convert.ToInt32(cheque.Folio.ToString());
                                    if (chequesFolio == false)
                                    {
                                        numeroPolizaCheque = servicioMovimiento.BuscarNumeroPorTipoPoliza(cheque.Empresa.Id, cheque.Sucursal.Id, idTipoPoliza, fechaPoliza);
                                        numeroPolizaCheque++;
                                    }

                                    services.InsertarCabeceraMovimientoCXP(cheque.Empresa.Id, cheque.Sucursal.Id, fechaPoliza.Year, fechaPoliza.Month, idTipoPoliza, numeroPolizaCheque, fechaPoliza.ToString("yyyyMMdd"), currentTransaction);
                                    if (chequesFolio == true)
                                        idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDiaNumero(fechaPoliza, idTipoPoliza, cheque.Empresa.Id, cheque.Sucursal.Id, numeroPolizaCheque);
                                    else 
                                        idMovimientoCXP = servicioMovimiento.ObtenerIdPolizaDelDia(fechaPoliza, idTipoPoliza, cheque.Empresa.Id, cheque.Sucursal.Id);
                                }

                                // An abono line: ImporteAbono and ImportePagar hold the applied
                                // part, and the cargo, subtotal, VAT and invoice amounts are 0.
                                MovimientoCXPDetalle mov = new MovimientoCXPDetalle
                                {
                                    IdMovimientoCXP = idMovimientoCXP,
                                    CXP = new CuentaDeCuentaPorPagar { Id = cuentaCXP != 0 ? cuentaCXP : cheque.TipoPago.CXP.Id },
                                    ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar { Id = conceptoAplicaCXP != 0 ? conceptoAplicaCXP : cheque.TipoPago.ConceptoCXP.Id },//Proveedores
                                    Proveedor = new ProveedorDTO { Id = idProveedorbuscadopoliza > 0 ? idProveedorbuscadopoliza : cheque.Proveedor.Id },
                                    Orden = 0,
                                    DocuSerie = item.Serie,
                                    DocuNumero = item.Folio,
                                    MovimientoAutomatico = true,
                                    CargoAbono = "A",
                                    FechaVencimiento = (!cheque.FechaAplicado.HasValue ? cheque.FechaEmision : cheque.FechaAplicado.Value),
                                    Usuario = new UsuarioDTO { Id = cheque.UsuarioElabora.Id },
                                    DocuAfectaSerie = item.Serie,
                                    DocuAfectaNumero = item.Folio,
                                    ImporteAbono = importeAbono,
                                    ImporteCargo = 0,
                                    ImportePagar = importeAbono,
                                    FormaPago = !string.IsNullOrEmpty(cheque.FormaPago) ? cheque.FormaPago : "",
                                    FacturaProveedor = !string.IsNullOrEmpty(item.FacturaProveedor) ? item.FacturaProveedor : "",
                                    Diferencia = 0,
                                    ImporteFactura = 0,
                                    TipoCambio = cheque.TipoCambio,
                                    Subtotal = 0,
                                    Iva = 0
                                };
                                // Each applied advance is copied through JSON, and its Importe is
                                // replaced by the part actually applied, so the caller's list
                                // keeps the original values.
                                importeAplicado += importeAbono;
                                ProgramacionChequeDetalle chequeAplicado = (ProgramacionChequeDetalle)JsonManager.ConvertJsonToObject(typeof(ProgramacionChequeDetalle), JsonManager.ConvertObjectToJSON(item));
                                chequeAplicado.Importe = importeAbono;
                                chequesAplicados.Add(chequeAplicado);
                                if (cheque.Moneda != null)
                                {
                                    mov.Moneda = new Moneda
                                    {
                                        Id = cheque.Moneda.Id
                                    };
                                }

                                if (cheque.Id != 0)
                                    mov.Cheque = new ChequeDTO { Id = cheque.Id };

                                long idnuevoabono = servicioMovimiento.InsertarDetalleMovimientoCXPCargoTeso(mov);
                            }
                            // The count covers every advance in listaAnticipos, including any
                            // skipped after the amount ran out. The total is only what was
                            // applied.
                            cheque.AnticipoAplicado = string.Format("No. de  anticipos Seleccionados: {0}       Total Importe: {1}", listaAnticipos.Count.ToString("#,##0"), importeAplicado.ToString("#,##0.00"));
                            // The applied list is stored on the cheque as Base64-encoded JSON.
                            cheque.AnticipoAplicadoLista = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(chequesAplicados));
                        }
                    }
                }

            }
        }
        /// <summary>
        /// Writes one treasury egress detail for the cheque under the day's treasury policy header,
        /// creating the header when none exists. Unlike ModificarCarteraProveedores, it does not
        /// use currentDB to find the transaction. cheque.Chequera, Proveedor, ConceptoTesoreria,
        /// UsuarioElabora and Moneda must all be set, because their ids are read without null
        /// checks.
        /// </summary>
        public void ModificarTesoreria(Cheque cheque, string currentDB, bool _proveedorEnReferenciaDeMovTesoreria = false)
        {
            IApplicationContext contextSpring = ContextRegistry.GetContext();
            IServiciosBaseDatos services = (IServiciosBaseDatos)contextSpring.GetObject("ServiciosBaseDatos");
            IServiciosMovimientoTesoreria servicioMovimiento = (IServiciosMovimientoTesoreria)contextSpring.GetObject("ServiciosMovimientoTesoreria");
            IServiciosChequeraTesoreria serviciosChequeraTesoreria = (IServiciosChequeraTesoreria)contextSpring.GetObject("ServiciosChequeraTesoreria");
            SqlTransaction currentTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<string> parametros = new List<string>();
            // The chequera must exist: if no row comes back, Rows[0] throws. The policy type
            // column is read as 0 when it is null.
            DataTable chequera = services.ObtenerDataTable(currentTransaction, "select top 1 cht.id,isnull(cht.idTipoPoliza,0),cht.idCuentaTesoreriaNivel from tblChequerasTesoreria cht where cht.id = " + cheque.Chequera.Id.ToString());
            int idChequeraTes = Convert.ToInt32(chequera.Rows[0][0]);
            int _idTipoPoliza = Convert.ToInt32(chequera.Rows[0][1]);
            int idCuentaNivelTes = Convert.ToInt32(chequera.Rows[0][2]);
            DateTime fechaPoliza = (!cheque.FechaAplicado.HasValue ? cheque.FechaEmision : cheque.FechaAplicado.Value);
            // The chequera's policy type wins. The payment type's policy type is used only when
            // the chequera has none.
            int idTipoPoliza = _idTipoPoliza > 0 ? _idTipoPoliza :cheque.TipoPago.TipoPoliza.Id;
            // The treasury service takes company, branch, type and date in that order, which
            // differs from the CXP service's signature.
            int idMovimientoTesoreria = servicioMovimiento.ObtenerIdPolizaDelDia(cheque.Empresa.Id, cheque.Sucursal.Id, idTipoPoliza, fechaPoliza);
            // When no header exists for the day, one is inserted with the next consecutive number
            // and then looked up again to get its id.
            if (idMovimientoTesoreria == 0)
            {
                int noPoliza = servicioMovimiento.BuscarNumeroPorTipoPoliza(cheque.Empresa.Id, cheque.Sucursal.Id, idTipoPoliza, fechaPoliza);
                noPoliza++;
                services.InsertarCabeceraMovimientoTesoreria(cheque.Empresa.Id, cheque.Sucursal.Id, fechaPoliza.Year, fechaPoliza.Month, idTipoPoliza, noPoliza, fechaPoliza.ToString("yyyyMMdd"), currentTransaction);
                idMovimientoTesoreria = servicioMovimiento.ObtenerIdPolizaDelDia(cheque.Empresa.Id, cheque.Sucursal.Id, idTipoPoliza, fechaPoliza);
            }


            // Positional parameters for the egress insert; their order must match
            // InsertarDetalleMovimientoTesoreriaEgreso.
            parametros.Clear();
            parametros.Add(idMovimientoTesoreria.ToString());
            parametros.Add(idCuentaNivelTes.ToString());
            parametros.Add(cheque.ConceptoTesoreria.Id.ToString());
            parametros.Add(cheque.Proveedor.Id.ToString());
            parametros.Add(idChequeraTes.ToString());
            parametros.Add(cheque.Folio.ToString());
            parametros.Add("");
            parametros.Add("0");
            parametros.Add("1");
            // The amount is Abonar, or Abonado when Abonar is zero, sent with two decimals.
            parametros.Add((cheque.Abonar == 0 ? cheque.Abonado : cheque.Abonar).ToString("0.00"));
            parametros.Add(cheque.Id == 0 ? "null" : cheque.Id.ToString());
            parametros.Add("null");
            parametros.Add(cheque.UsuarioElabora.Id.ToString());
            // The provider's name goes into the reference only when the flag is set and a provider
            // exists; otherwise the reference is empty.
            parametros.Add(_proveedorEnReferenciaDeMovTesoreria ? cheque.Proveedor == null ? "" : cheque.Proveedor.Nombre : "");
            parametros.Add(cheque.Factura);
            parametros.Add(cheque.Subtotal.ToString());
            parametros.Add(cheque.Iva.ToString());
            parametros.Add(cheque.Total.ToString());
            // A missing DIOT tax type is sent as the literal "null".
            parametros.Add(cheque.ImpuestoTipoDiot == null ? "null" : cheque.ImpuestoTipoDiot.Id.ToString());
            parametros.Add(cheque.SubtotalGrabado.ToString());
            parametros.Add(cheque.IvaGrabado.ToString());
            parametros.Add(cheque.IvaRetenido.ToString());
            parametros.Add(cheque.IsrRetenido.ToString());
            parametros.Add(cheque.SubtotalTasa0.ToString());
            parametros.Add(cheque.SubtotalExento.ToString());
            parametros.Add(cheque.Moneda.Id.ToString());
            parametros.Add(cheque.TipoCambio.ToString());
            services.InsertarDetalleMovimientoTesoreriaEgreso(parametros, currentTransaction);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, turning a'b
        /// into a''b. A null value becomes an empty string.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? "" : valor.Replace("'", "''");
        }
    }
}
