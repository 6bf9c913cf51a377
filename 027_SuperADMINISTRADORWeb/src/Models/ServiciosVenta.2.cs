/*
 * Builds the rows of a sales-document monitor for one company and branch. It reads the monitor
 * configuration and the user's dashboard permissions, then fills placeholders in a SQL script file
 * with a WHERE clause and ORDER BY and runs it once in the current transaction. Each returned row
 * becomes a VentasMonitordeDocumentosEnProceso. A second pass enriches every row with stock on
 * hand, related documents, customer credit, payment balances and advance-payment checks. It then
 * sets the status texts (SaldoDisponibleRender, InventarioDisponibleRender, Remisionar) that the
 * monitor shows for each document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using VelleLio.Base.Data;
using NHibernate;
using System.Data.SqlClient;
using System.Data;
using Spring.Objects.Factory;
using System.Net.Mail;
using VelleLio.CFDI.Core;
using System.IO.Compression;
using System.Net.Sockets;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        #region monitordedocumentosdeventa
                
        /// <summary>
        /// rptUI.Tipo selects the stage: 1 works on the step-1 document type from the
        /// configuration, and 2 works on the step-2 type and also looks up the related follow-on
        /// document. Both the main query and the per-row lookup use the transaction taken from the
        /// current database session.
        /// </summary>
        public IList<VentasMonitordeDocumentosEnProceso> ObtenerMonitordeDocumentosdeVenta(VentasMonitordeDocumentosEnProcesoUI rptUI)
        {
            // Each service is fetched by name from the Spring context; the `as` casts yield null
            // and the direct casts throw if an object has a different type.
            IApplicationContext ctxSpring = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = ctxSpring.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IServiciosConfiguraciondeMonitorDocumentosdeVentas servConfigMon = ctxSpring.GetObject("ServiciosConfiguraciondeMonitorDocumentosdeVentas") as IServiciosConfiguraciondeMonitorDocumentosdeVentas;
            IServiciosArticuloCosteo servArtCoteo = ctxSpring.GetObject("ServiciosArticuloCosteo") as IServiciosArticuloCosteo;
            IServiciosPerfil servPerfil = ctxSpring.GetObject("ServiciosPerfil") as IServiciosPerfil;
            IServiciosCliente servCliente = (IServiciosCliente)ctxSpring.GetObject("ServiciosCliente");
            IServiciosMovimientoCXC servMovimientoCxC = (IServiciosMovimientoCXC)ctxSpring.GetObject("ServiciosMovimientoCXC");

            List<VentasMonitordeDocumentosEnProceso> listaparaMostrar = new List<VentasMonitordeDocumentosEnProceso>();

            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable dt;

            String ordebypor = String.Empty;

            String wherecompleto = "";
            String filComprobanteI = "";
            String filComprobanteF = "";
            String wheremonitor = "";
            String wheredocumentos = "";
            String wherefolios1 = "";
            String wherefolios2 = "";
            String whereTiposDocumentos = "";
            String OrderByx = "";

            // The configuration supplies the comprobante type ids for both steps, the inventory
            // account, the CFDI payment-condition list and the advance-payment series used further
            // down.
            ConfiguraciondeMonitorDocumentosdeVentas c = servConfigMon.ObtenerConfiguracionMonitordeDoctosdeVenta(rptUI.IdEmpresa, rptUI.IdSucursal);
            // When the profile only allows viewing one's own documents, the WHERE clause is later
            // limited to the logged-in user as vendor.
            PerfilTablero p = servPerfil.ObtenerPersmisosTableroMonitorVentas();


            //aplicar filtros

            if (String.IsNullOrEmpty(wherecompleto))
                wherecompleto += " where ";
            else
                wherecompleto += " and ";


            // The single user-entered text is matched against the series and folio of three joined
            // documents, the customer order number (as a substring) and the requisition number;
            // single quotes are doubled before it is embedded.
            String filtraporserie = "";

            if (!string.IsNullOrEmpty(rptUI.FiltroSerie))
            {
                filtraporserie = string.Format(" and (venc.serie='{0}' or venr.serie='{0}' or venf.serie='{0}' or convert(varchar,venc.folio)='{0}' or venc.ordenCompraCliente like ('%{0}%') or venc.numeroRequisicion='{0}' or convert(varchar,venr.folio)='{0}' or convert(varchar,venf.folio)='{0}')"
                    , rptUI.FiltroSerie.Replace("'", "''"));
            }

            // Cancelled documents are excluded, and the type filter follows rptUI.Tipo: step-1
            // type for Tipo 1, step-2 type otherwise.
            filComprobanteI = "  and  ( venc.fechaCancelacion is null and tdvc.id = " + (rptUI.Tipo == 1 ? c.IdTipoComprobantePaso1.ToString() : c.IdTipoComprobantePaso2.ToString()) + " )  ";


            // These fragments are blank but still take part in the concatenation that replaces
            // @@where.
            wheredocumentos = "";
            whereTiposDocumentos = " ";
            wherefolios1 = " ";
            wherefolios2 = " ";


            //**Where en todo el query

            wherecompleto += string.Format(@" (( convert(varchar,venc.fechaEmision,112) between '{0}' and '{1}' ))", Convert.ToString(rptUI.FechaInicio).Replace("'", "''"), Convert.ToString(rptUI.FechaFin).Replace("'", "''"));

            // Because wherecompleto already starts with " where ", every later condition is
            // appended with a leading "and".
            wherecompleto += String.Format(" and venc.IdEmpresa={0} and venc.IdSucursal={1} ", rptUI.IdEmpresa, rptUI.IdSucursal);

            if(!rptUI.Todos && rptUI.Tipo == 1)
                wherecompleto += " and vd.pendiente > 0 ";

            wherecompleto += filtraporserie;

            if (p.SoloPuedeVisualizarTableroVentas)
            {
                wherecompleto += " and venc.idVendedor = " + sm.idUsuario + " ";
            }
            


            //**Order By en completo


            OrderByx = " order by emp.clave, suc.clave, venc.serie, REPLACE(STR(venc.folio, 8), SPACE(1), '0')  ";

            //ejecutar el query
            String PathConsulta = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\ObtenerMonitordeDocumentosdeVenta.sql";
            // The script text must contain the @@1IdTipo, @@2ClaveTipo, @@where and @@OrderBy
            // placeholders. @@1IdTipo follows rptUI.Tipo, while @@2ClaveTipo is always the step-2
            // type.
            String queryObtMonitor = Tools.LeerArchivo(PathConsulta)
                .Replace("@@1IdTipo", rptUI.Tipo == 1 ? c.IdTipoComprobantePaso1.ToString() : c.IdTipoComprobantePaso2.ToString())
                .Replace("@@2ClaveTipo", c.IdTipoComprobantePaso2.ToString())
                .Replace("@@where", String.Concat(wherecompleto, filComprobanteI, filComprobanteF, wheremonitor, wheredocumentos, wherefolios1, wherefolios2, whereTiposDocumentos))
                .Replace("@@OrderBy", OrderByx)
                ;

            // Later code addresses result columns by ordinal, so the SELECT list in the script
            // must keep this exact column order.
            dt = servBaseDatos.ObtenerDataTable(tran, queryObtMonitor);

            // With no rows, nothing else runs and an empty list is returned.
            if(dt.Rows.Count > 0)
            {

                foreach (DataRow dr in dt.Rows)
                {
                    VentasMonitordeDocumentosEnProceso temporal = new VentasMonitordeDocumentosEnProceso();
                    // Remisionar starts empty and is only overwritten when one of the status rules
                    // below applies.
                    temporal.Remisionar = "";

                    temporal.IdEmpresa = ObtInt(dr[0]);
                    temporal.Empresa = new EmpresaDTO() { Id = ObtInt(dr[0]), Clave = ObtInt(dr[1]), Nombre = ObtStr(dr[2]) };

                    temporal.IdSucursal = ObtInt(dr[3]);
                    temporal.Sucursal = new SucursalDTO() { Id = ObtInt(dr[3]), Clave = ObtInt(dr[4]), Nombre = ObtStr(dr[5]) };

                    // This default is overwritten from column 21 a few lines below.
                    temporal.PorcentajedeSurtimiento = 100;
                    temporal.ExistenciasPedido = 0;                    

                    temporal.NumeroRequisicion = ObtStr(dr[16]);
                    temporal.ClienteId = ObtInt(dr[18]);
                    temporal.ClaveCliente = ObtInt(dr[19]);
                    temporal.NombreCliente = ObtStr(dr[20]);
                    temporal.DescuentoFinanciero = ObtDec(dr[29]);
                    temporal.LimiteCredito = ObtDec(dr[22]);
                    temporal.CondicionPagoTipo = ObtInt(dr[25]);
                    temporal.CondicionPago = ObtStr(dr[26]);
                    temporal.CondicionPagoClave = ObtInt(dr[30]);

                    temporal.SerieFolioDocumento2 = "";
                    temporal.CantidadPendiente = ObtDec(dr[31]);

                    // The two authorization columns are counts or flags; any value above zero
                    // counts as authorized and later turns a "No" status into "Autorizado".
                    temporal.AutorizacionCXC = ObtInt(dr[32]) > 0;
                    temporal.AutorizacionInventario = ObtInt(dr[33]) > 0;

                    // A database null leaves FechaEntrega at its default instead of being
                    // converted.
                    if (dr[27].GetType() != typeof(System.DBNull))
                        temporal.FechaEntrega = ObtDat(dr[27]);

                    temporal.Region = ObtStr(dr[24]);
                    temporal.IdComprobante1 = ObtInt64(dr[28]);

                    temporal.SerieFolioDocumento3 = "";
                
                    temporal.ListaComprobantes1 = new List<Venta>();
                    temporal.ListaComprobantes2 = new List<Venta>();

                    temporal.IdTipoComprobante1 = ObtInt(dr[6]);
                    temporal.TipoComprobante1 = ObtInt(dr[7]);
                    temporal.IdTipodelTipoComprobante1 = ObtInt(dr[9]);
                    temporal.FechaDocumento1 = ObtDat(dr[12]);
                    temporal.SerieDocumento1 = ObtStr(dr[13]);
                    temporal.FolioDocumento1 = ObtInt64(dr[14]);
                    temporal.TotalComprobante1 = ObtDec(dr[23]);
                    temporal.OrdendeCompraCliente1 = ObtStr(dr[15]);

                    // The decimal is rounded through the "###0" format, so 87.6 becomes "88" and
                    // then 88.
                    temporal.PorcentajedeSurtimiento = Convert.ToInt32(ObtDec(dr[21]).ToString("###0"));

                    // A zero fill percentage is replaced by 100, so the stock comparison below
                    // then requires full stock.
                    if (temporal.PorcentajedeSurtimiento.ToString("0") == "0") {
                        temporal.PorcentajedeSurtimiento = 100;
                    }

                    listaparaMostrar.Add(temporal);
                }

                List<String> listatiempos = new List<String>();
                foreach (VentasMonitordeDocumentosEnProceso x in listaparaMostrar)
                {
                
                    VentasMonitordeDocumentosEnProceso temporal = x;             

                    DateTime inicio = DateTime.Now;

                    //OBTENER EXISTENCIAS PEDIDO
                    if (rptUI.Tipo == 1) {
                        // Stock for the document's articles is only queried for Tipo 1; for Tipo
                        // 2, ExistenciasPedido stays 0, which later blocks the "Surtir Pedido"
                        // status.
                        temporal.ExistenciasPedido = servArtCoteo.ObtenerExistenciaListaArticulosDocumento(temporal.Empresa.Id, temporal.Sucursal.Id, c.IdCuentaInventarioProductos, temporal.FolioDocumento1, temporal.SerieDocumento1, 3, null);
                    }

                    temporal.ListaComprobantes1 = new List<Venta>();
                    // Related documents of the step-1 document are reloaded here; their list is
                    // also used for the advance-payment check when Tipo is 1.
                    temporal.ListaComprobantes1 = ObtenerComprobantesRelacionadosMonitor(temporal.IdEmpresa, temporal.IdSucursal, temporal.IdTipoComprobante1, temporal.SerieDocumento1, temporal.FolioDocumento1);
                    
                    //fecha Entregado se actualiza con la remision
                    foreach (Venta r in temporal.ListaComprobantes1)
                    {
                        // The loop runs through every related document, so the last one that has a
                        // delivery date sets FechaEntregado.
                        if (r.FechaEntregado.HasValue) {
                            temporal.FechaEntregado = r.FechaEntregado;
                        }
                    }

                    //OBTENER CREDITO
                    temporal.CreditoUsado = servMovimientoCxC.ObtenerSaldoGeneralCliente(0, 0, 0, temporal.ClienteId, sm.cadenaConexion.ToString());

                    // For example, a limit of 50,000 and 12,000 used leaves 38,000 available.
                    temporal.SaldoDisponible = temporal.LimiteCredito - temporal.CreditoUsado;

                    
                    // A zero credit limit is replaced by 1 so that the percentage below never
                    // divides by zero.
                    Decimal hason067 = temporal.LimiteCredito == 0 ? 1 : temporal.LimiteCredito;
                    temporal.SaldoDisponiblePorcentaje = Convert.ToDecimal((temporal.SaldoDisponible * 100 / (hason067 * 1000)).ToString("0.00"));

                    
                    if (rptUI.Tipo == 1 && rptUI.ActualizarEntregas)
                    {
                        // Deliveries are updated only on the Tipo 1 monitor and only when the
                        // caller asks for it.
                        ActualizarEntregas(temporal.IdComprobante1, temporal.TipoComprobante1);
                    }           

                    List<string> filtradas = new List<string>();
                    Decimal saldoActual = 0;

                    switch (temporal.CondicionPagoTipo)
                    {
                        // For PPD, the open balance of the step-1 document minus the financial
                        // discount and 0.05 decides the status. For example, 100.03 owed with a
                        // discount of 100 gives -0.02, so the status is "Si".
                        case (int)CondPago.PagoparaPPD:

                            saldoActual = servMovimientoCxC.ObtenerSaldoPorComprobante(temporal.Empresa.Id, temporal.Sucursal.Id, temporal.SerieDocumento1, temporal.FolioDocumento1, 0, 0, false);
                            saldoActual -= temporal.DescuentoFinanciero + Convert.ToDecimal("0.05");

                            temporal.SaldoDisponibleRender = saldoActual <= 0 ? "Si" : "No";                          

                            break;
                        // For installment payments SaldoDisponibleRender is not assigned here.
                        case (int)CondPago.PagoenParcialidades:
                            break;
                        // For single-payment terms, remaining credit above zero means "Si". A "No"
                        // becomes "Autorizado" when the credit authorization flag is set.
                        case (int)CondPago.PagoenUnaSolaExhibiciOn:

                            temporal.SaldoDisponibleRender = temporal.SaldoDisponible > 0 ? "Si" : "No";

                            if (temporal.SaldoDisponibleRender == "No" && temporal.AutorizacionCXC)
                            {
                                temporal.SaldoDisponibleRender = "Autorizado";
                            }
                            
                            
                            break;
                        default:
                            break;
                    }

                    // Both values are rounded to whole numbers before they are compared. For
                    // example, 80 in stock against a 100 fill percentage gives "No".
                    Int32 existenciasPor = Convert.ToInt32(temporal.ExistenciasPedido.ToString("0")); //existencias
                    Int32 procentajeSurt = Convert.ToInt32(temporal.PorcentajedeSurtimiento.ToString("0")); //porcentaje


                    temporal.InventarioDisponibleRender = existenciasPor < procentajeSurt ? "No" : "Si";

                    if (temporal.InventarioDisponibleRender == "No" && temporal.AutorizacionInventario)
                    {
                        temporal.InventarioDisponibleRender = "Autorizado";
                    }

                    // "Surtir Pedido" needs the credit to be approved or authorized and the stock
                    // to be enough or authorized. ExistenciasPedido must also be nonzero, so it
                    // never applies to Tipo 2 rows, where that value is not loaded.
                    if(
                        (
                            temporal.SaldoDisponibleRender == "Si" || temporal.SaldoDisponibleRender == "Autorizado"
                        ) 
                        && 
                        (
                            existenciasPor >= procentajeSurt || temporal.InventarioDisponibleRender == "Autorizado"
                        ) 
                        && 
                        temporal.ExistenciasPedido != 0
                    )
                    {
                        temporal.Remisionar = "Surtir Pedido";
                    }

                    if (rptUI.Tipo == 1)
                    {
                        String ctot = temporal.CantidadPendiente.ToString();

                        // On Tipo 1, a document with nothing pending is shown as already supplied.
                        // Any "No" credit or stock status is forced to "Si" and overrides "Surtir
                        // Pedido".
                        if (temporal.CantidadPendiente == 0)
                        {
                            temporal.Remisionar = "Surtido...";

                            if (temporal.InventarioDisponibleRender == "No")
                            {
                                temporal.InventarioDisponibleRender = "Si";
                            }

                            if (temporal.SaldoDisponibleRender == "No")
                            {
                                temporal.SaldoDisponibleRender = "Si";
                            }
                        }
                    }
                    else if (rptUI.Tipo == 2)
                    {
                        // On Tipo 2 the earlier Remisionar value is always replaced:
                        // "Facturado..." when related documents exist, otherwise "Generar CFDI".
                        temporal.Remisionar = temporal.ListaComprobantes1.Count > 0 ? "Facturado..." : "Generar CFDI";

                        PathConsulta = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Ventas\MonitorDocumentos\ObtenerComprobanteRelacionado.sql";

                        // The related-document script is filled with this row's series (quotes
                        // doubled), folio, branch and type. Only the first returned row is used.
                        String queryComprobantesRelacionxD = Tools.LeerArchivo(PathConsulta)
                            .Replace("@@Serie", (temporal.SerieDocumento1 ?? String.Empty).Replace("'", "''"))
                            .Replace("@@Folio", temporal.FolioDocumento1.ToString())
                            .Replace("@@Sucursal", temporal.IdSucursal.ToString())
                            .Replace("@@TipoComprobante", temporal.IdTipoComprobante1.ToString());

                        DataTable tablita = servBaseDatos.ObtenerDataTable(tran, queryComprobantesRelacionxD);

                        if (tablita.Rows.Count > 0)
                        {
                            temporal.IdComprobante2 = Convert.ToInt64(tablita.Rows[0][0]);
                            temporal.SerieDocumento2 = tablita.Rows[0][1].ToString();
                            temporal.FolioDocumento2 = Convert.ToInt64(tablita.Rows[0][2]);
                            // Column 6 of the related row gives its type, which is needed to load
                            // that document's own related list.
                            temporal.IdTipoComprobante2 = Convert.ToInt32(tablita.Rows[0][6]);

                            temporal.ListaComprobantes2 = ObtenerComprobantesRelacionadosMonitor(temporal.IdEmpresa, temporal.IdSucursal, temporal.IdTipoComprobante2, temporal.SerieDocumento2, temporal.FolioDocumento2);
                        }

                        if (!String.IsNullOrEmpty(c.CondicionPagoCFDI))
                        {
                            // The configured list is split on commas without trimming, so each
                            // entry must match the payment-condition key text exactly. For
                            // example, "1, 2" yields " 2", which never equals "2".
                            filtradas = c.CondicionPagoCFDI.Split(',').ToList();

                            if (filtradas.Contains(temporal.CondicionPagoClave.ToString()))
                            {
                                saldoActual = servMovimientoCxC.ObtenerSaldoPorComprobante(temporal.Empresa.Id, temporal.Sucursal.Id, temporal.SerieDocumento2, temporal.FolioDocumento2, 0, 0, false);

                                temporal.SaldoDisponibleRender = saldoActual <= 0 ? "Si" : "No";

                                // With a positive balance the status text becomes the series and
                                // folio plus the amount, for example "Saldo A123: 1,500.00";
                                // otherwise the previous text is kept.
                                temporal.Remisionar = saldoActual <= 0 ? temporal.Remisionar : "Saldo "
                                + temporal.SerieDocumento2 + temporal.FolioDocumento2 + ": " + saldoActual.ToString("#,##0.00");
                            }
                        }
                    }


                    
                    //PAGO ANTICIPOS
                    if (temporal.CondicionPagoTipo == (int)CondPago.PagoparaPPD) //ppd
                    {
                        temporal.TieneAnticipo = false;

                        // Advance payments are searched among the step-1 related documents for
                        // Tipo 1 and among the step-2 related documents for Tipo 2.
                        List<Venta> listado = rptUI.Tipo == 1 ? temporal.ListaComprobantes1 : temporal.ListaComprobantes2;

                        foreach (Venta f in listado)
                        {
                            // A related document counts as an advance when its series equals the
                            // configured advance series; the first match supplies IdAnticipo.
                            if (f.Serie == c.SerieAnticipo)
                            {
                                temporal.TieneAnticipo = true;
                                temporal.IdAnticipo = f.Id;
                                break;
                            }
                        }

                        if (rptUI.Tipo == 1) {
                            // On Tipo 1 a PPD document without an advance always shows "CFDI
                            // Anticipo...". This overrides any earlier status, including
                            // "Surtido...".
                            temporal.Remisionar = !temporal.TieneAnticipo ? "CFDI Anticipo..." : temporal.Remisionar;
                        }
                    }

                    DateTime fin = DateTime.Now;
                    // Duracion measures how long the enrichment of this row took, from the start
                    // of its loop pass.
                    temporal.Duracion = fin - inicio;
                    listatiempos.Add(temporal.SerieDocumento1 + "" + temporal.FolioDocumento1 + ": " + temporal.Duracion.TotalSeconds);

                }
                //ordenar
                List<VentasMonitordeDocumentosEnProceso> elmenor = listaparaMostrar.OrderBy(f => f.Duracion).ToList();

                // elmenor cannot be empty here because every row of dt was added to
                // listaparaMostrar.
                VentasMonitordeDocumentosEnProceso xxx = elmenor[0];
                String xx = (xxx.SerieDocumento1 + "" + xxx.FolioDocumento1 + ": " + xxx.Duracion.TotalSeconds);

                // The "capacidadesArticulo" session entry is cleared once all rows have been
                // processed.
                HttpContext.Current.Session["capacidadesArticulo"] = null;

            }

            // Rows keep the order set by the script's ORDER BY: company, branch, series and
            // zero-padded folio.
            return listaparaMostrar;

        }

        #endregion
    }
}
