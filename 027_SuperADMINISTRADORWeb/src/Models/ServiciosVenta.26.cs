/*
 * Loads one sale by its Id into a Venta object graph from a single SQL script result.
 * ObtenerVentaPorId reads the script file from the application folder, puts the Id into it and
 * runs it through the ServiciosBaseDatos service on the current NHibernate transaction, which
 * gives a DataTable. Header fields, client, company, branch, addresses and catalog references are
 * read by fixed column position from the first row only. A second pass over every row builds the
 * child lists (details, taxes, payments, related CFDIs and others), skipping any Id already added.
 * Afterwards it fills empty tax and payment lists, loads the foreign-trade and Brinovo addenda
 * through their services, may reorder the details, and rewrites each detail's customs-number text;
 * the result is null when no row comes back.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using NHibernate.Criterion;
using System.Data;
using VelleLio.Infraestructure;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {

        /// <summary>
        /// Returns the sale with Id idVenta, or null when the script gives a null table or zero
        /// rows. Every value is read by column ordinal, so adding, removing or reordering a column
        /// in the select list of ObtenerVentaPorId.sql shifts the meaning of every index below it.
        /// A direct cast such as (int)dr[410] unboxes and throws InvalidCastException when the
        /// column holds DBNull or a different numeric type. Only the columns wrapped in a DBNull
        /// check or read through ToString, Parse or Convert tolerate other values.
        /// </summary>
        public Venta ObtenerVentaPorId(long idVenta, string cadenaConexion)
        {
            // Each service is resolved from the Spring application context by its object name. The
            // casts throw when the registered object does not implement the requested interface.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The query runs on the transaction returned for sm.currentDataBase, so it is issued
            // inside whatever unit of work is open for that database.
            var tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // The rent-information and carta-porte complement services are called while the first
            // row is read. The foreign-trade and Brinovo addenda services are called only after
            // the row loop ends.
            var servInfRenta = (IServiciosInformacionRenta)ctx.GetObject("ServiciosInformacionRenta");
            var servComercioExterior = (IServiciosComercioExterior)ctx.GetObject("ServiciosComercioExterior");
            var servComplementoCartaPorte = (IServiciosComplementoCartaPorte)ctx.GetObject("ServiciosComplementoCartaPorte");
            var servAddendaBrinovo = (IServiciosAddendaBrinovoAriba)ctx.GetObject("ServiciosAddendaBrinovoAriba");
            // The script path is the application base directory followed by a relative Windows
            // path. The file must therefore be deployed under Scripts\Ventas beside the running
            // application.
            string rutaScript = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Ventas\\ObtenerVentaPorId.sql";
            string scriptString = Tools.LeerArchivo(rutaScript);
            // Every "@@IdVenta" token in the script text is replaced by the Id's decimal digits.
            // For example, idVenta 1532 puts the text 1532 wherever the token appeared. The script
            // is executed as a plain SQL string.
            var scriptAEjecutar = scriptString.Replace("@@IdVenta", idVenta.ToString());
            // The returned table can hold many rows for one sale. Each row carries the header
            // columns together with one combination of child columns, which is why the loop
            // further down removes repeats by Id.
            var dt = servBaseDatos.ObtenerDataTable(tx, scriptAEjecutar);

            // venta stays null unless at least one row is returned, and that null is what the
            // method returns.
            Venta venta = null;
            // Both Ids stay 0 unless the first row is read. A value of 0 makes the lookups after
            // the loop skip, so those lookups never run when venta is null.
            int idComercioExterior = 0;
            int idAddendaBrinovo = 0;

            if (dt != null)
            {
                // An empty table takes the same path as a null one: nothing is built and null is
                // returned.
                if (dt.Rows.Count > 0)
                {
                    venta = new Venta();
                    // dr is only the first row. Every header property below comes from it, while
                    // the per-row loop uses dr1.
                    var dr = dt.Rows[0];
                    idComercioExterior = (int)dr[373];
                    idAddendaBrinovo = (int)dr[376];
                    // Convert.ToDecimal accepts any numeric column type, unlike the (decimal)
                    // unboxing casts used on most other money columns.
                    venta.DescuentoFinanciero = Convert.ToDecimal(dr[634]);
                    // Catalog and entity references in this file use an Id of 0 to mean none, and
                    // leave the property null in that case. Here the Id, key and name come from
                    // three adjacent columns.
                    if ((int)dr[410] > 0)
                    {
                        venta.UsoCfdi = new c_UsoCFDI()
                        {
                            Id = (int)dr[410],
                            Clave = dr[411].ToString(),
                            Nombre = dr[412].ToString()
                        };
                    }
                    if ((int)dr[499] > 0)
                    {
                        venta.DepartamentoCliente = new DepartamentoCliente()
                        {
                            Id = (int)dr[499],
                            Clave = (int)dr[500],
                            Nombre = dr[501].ToString()
                        };
                    }
                    // This is a long unboxing cast, so this column must come back as bigint and
                    // never as NULL.
                    venta.IdOrdenProduccionGenerada = (long)dr[628];

                    venta.LiberadoCredito = (bool)dr[625];
                    venta.ImporteLiberado = (decimal)dr[626];
                    venta.SaldoEliminadoAnticipo = (decimal)dr[630];
                    // The value is parsed from its text form, so any integer column type is
                    // accepted. A positive Id triggers a full FindById through the
                    // rent-information service, which is an extra query on every load of such a
                    // sale.
                    if (long.Parse(dr[631].ToString()) > 0)
                    {
                        venta.InformacionRenta = servInfRenta.FindById(long.Parse(dr[631].ToString()));
                    }
                    // The value is parsed through text like the rent Id above. A NULL value would
                    // give an empty string, and long.Parse throws on that.
                    venta.FolioContratoRenta = long.Parse(dr[632].ToString());
                    venta.NumeroRequisicion = dr[502].ToString();
                    // The Wellario addenda is built only when its Id is positive. Its two dates
                    // are unboxed directly, so the script must return non-null dates whenever that
                    // Id is set.
                    if ((int)dr[529] > 0)
                    {
                        venta.AddendaWellario = new AddendaWellario()
                        {
                            Id = (int)dr[529],
                            NoProveedor = dr[530].ToString(),
                            NoPedido = dr[531].ToString(),
                            FechaPedido = (DateTime)dr[532],
                            FechaEntrega = (DateTime)dr[533],
                            Nombre = dr[534].ToString(),
                            Calle = dr[535].ToString(),
                            Ciudad = dr[536].ToString(),
                            CodigoPostal = dr[537].ToString(),
                            BodegaDestino = dr[538].ToString(),
                            BodegaReceptora = dr[539].ToString(),
                            FleteContratadoPor = dr[540].ToString(),
                            EmpresaQueTransporta = dr[541].ToString()
                        };
                    }
                    venta.SerieFolioFacturaReceta = dr[503].ToString();
                    venta.RecetaFacturada = (bool)dr[504];

                    venta.Dividido = (bool)dr[597];

                    // The cancellation date is nullable. It is set to null explicitly when the
                    // column is DBNull rather than left at whatever the new Venta held.
                    if (dr[618] != DBNull.Value)
                    {
                        venta.FechaCancelacionSAT = (DateTime)dr[618];
                    }
                    else
                    {
                        venta.FechaCancelacionSAT = null;
                    }
                    venta.EstatusCancelacionSAT = dr[619].ToString();
                    venta.EsVentaEnCorteCaja = (bool)dr[620];
                    venta.EsComprobanteGeneradoDividido = (bool)dr[621];

                    venta.ConfirmacionNotaCreditoVacia = (bool)dr[622];
                    venta.ObservacionesSolicitudNotaCredito = dr[623].ToString();

                    // Box counts and totals are unboxed without DBNull checks, so the script has
                    // to supply 0 instead of NULL for them.
                    venta.CajasCompletas = (int)dr[598];
                    venta.TotalTKL = (decimal)dr[599];
                    venta.PiezasSueltas = (int)dr[600];
                    venta.TotalPiezas = (int)dr[601];
                    venta.IdRemisionesDivididas = dr[602].ToString();
                    venta.IdsFacturasDivididas = dr[603].ToString();

                    // Unlike most references here, which only carry an Id, the carta-porte
                    // complement is a full entity loaded through its own service when the Id is
                    // positive.
                    if ((int)dr[604] > 0)
                    {
                        venta.ComplementoCartaPorte = servComplementoCartaPorte.FindById((int)dr[604]);
                    }

                    if ((int)dr[605] > 0)
                    {
                        // Only the Id is filled on these SAT catalog references. Name and key stay
                        // at their defaults, so code that needs them must load the catalog entry
                        // itself.
                        venta.MotivoCancelacionSat = new c_MotivosCancelacion() { Id = (int)dr[605] };
                    }

                    venta.UuidSustitucion = dr[606].ToString();

                    if ((int)dr[607] > 0)
                    {
                        venta.Exportacion = new c_Exportacion() { Id = (int)dr[607] };
                    }
                    if ((int)dr[608] > 0)
                    {
                        venta.PeriodicidadFacturaGlobal = new c_Periodicidad() { Id = (int)dr[608] };
                    }
                    if ((int)dr[609] > 0)
                    {
                        venta.MesesFacturaGlobal = new c_Meses() { Id = (int)dr[609] };
                    }
                    // The global-invoice year is copied as is. A value of 0 is stored as 0 and is
                    // not turned into null.
                    venta.AnioFacturaGlobal = (int)dr[610];
                    // The check compares the column's text with "0". Only a non-zero value is
                    // parsed, so IdVentaCopiada keeps the default of a new Venta when no copy
                    // source exists.
                    if (dr[611].ToString() != "0")
                    {
                        venta.IdVentaCopiada = long.Parse(dr[611].ToString());
                    }

                    venta.EsVentaGlobal = (bool)dr[487];
                    venta.IdEgresoAnticipo = (long)dr[481];

                    venta.TotalRep = (Decimal)dr[521];
                    venta.PagadoPue = (bool)dr[522];

                    venta.EstatusCanceladoSAT = (int)dr[523];

                    venta.EsNotaCreditoAutomatica = (bool)dr[542];

                    venta.TieneTokenCreditoOffline = (bool)dr[544];

                    venta.EsRefacturacionCargaEntrega = (bool)dr[545];

                    venta.ImporteResguardoAplicado = (decimal)dr[546];

                    venta.EsReciboDePagoMultiple = (bool)dr[547];

                    venta.FolioPreImpreso = (long)dr[543];

                    // CondicionPago33 is built as a FormaPago and FormaPago33 as a MetodoPago,
                    // each from its own column. An Id of 0 leaves the property null.
                    venta.CondicionPago33 = (int)dr[482] > 0 ? new FormaPago()
                    {
                        Id = (int)dr[482]
                    } : null;

                    venta.FormaPago33 = (int)dr[483] > 0 ? new MetodoPago()
                    {
                        Id = (int)dr[483]
                    } : null;

                    // The payment due date is nullable. DBNull becomes null rather than a default
                    // DateTime.
                    venta.Vencimiento33 = dr[484] != DBNull.Value ? (DateTime?)dr[484] : null;
                    venta.ImportePago33 = (decimal)dr[485];

                    venta.NoMoverInventario = (bool)dr[486];

                    venta.EsAnticipo = (bool)dr[469];
                    venta.AplicadoAnticipo = (decimal)dr[470];
                    venta.DisponibleAnticipo = (decimal)dr[471];
                    venta.LeyendaFiscal = dr[580].ToString();
                    venta.NormaFiscal = dr[581].ToString();
                    venta.DisposicionFiscal = dr[582].ToString();

                    venta.SePagaConCheque = (bool)dr[584];

                    venta.CanceladoAlSustituir = (bool)dr[585];

                    venta.DesdeEcommerce = (bool)dr[586];
                    venta.NumeroOrdenComercio = (long)dr[587];

                    venta.EsDonacionCovid = (bool)dr[588];
                    venta.TotalIvaRetenidoSinFormula = (decimal)dr[593];
                    venta.TotalIvaTrasladadoSinFormula = (decimal)dr[594];
                    venta.TotalSubtotalSinFormula = (decimal)dr[595];

                    venta.CalificacionServicio = (int)dr[509];
                    venta.ComentarioServicio = dr[510].ToString();

                    // The loyalty-point fields are copied straight from the row. The balances and
                    // counts are integers unboxed without DBNull checks.
                    venta.CodigoTarjetaPuntos = dr[377].ToString();
                    venta.SaldoActualPuntos = (int)dr[378];
                    venta.SaldoAnteriorPuntos = (int)dr[379];
                    venta.PuntosAcumulados = (int)dr[380];
                    venta.PuntosDejoAcumular = (int)dr[381];
                    venta.SolicitarTarjetaPuntos = (bool)dr[382];

                    // An Id of 0 leaves the selected credit-note type null. Otherwise a
                    // TipoNotaCredito carrying only the Id is set.
                    venta.TipoNotaCreditoSeleccionada = (int)dr[384] == 0 ? null : new TipoNotaCredito() { Id = (int)dr[384] };
                    venta.MotivoGanoPerdio = dr[385].ToString();
                    venta.GanadaPerdida = (int)dr[386];

                    venta.ContactosCotizacion = dr[374].ToString();
                    venta.VentaMovil = (bool)dr[336];
                    venta.ExisteAutorizacionCreditoSuspendido = (bool)dr[337];
                    venta.IdPeticionCotizacion = (int)dr[406];
                    venta.TotalComprobante = (decimal)dr[407];
                    // The prospect is created only when its Id is positive. Its address is checked
                    // separately inside this block, so the address columns are ignored whenever
                    // there is no prospect.
                    if ((int)dr[387] > 0)
                    {
                        venta.Prospecto = new Prospecto()
                        {
                            Id = (int)dr[387],
                            Clave = (int)dr[388],
                            Nombre = dr[389].ToString(),
                            Rfc = dr[405].ToString()
                        };
                        if ((int)dr[390] > 0)
                        {
                            venta.Prospecto.Direccion = new Direccion()
                            {
                                Id = (int)dr[390],
                                CodigoPostal = dr[391].ToString(),
                                Calle = dr[392].ToString(),
                                Ciudad = dr[393].ToString(),
                                Colonia = dr[394].ToString(),
                                EntreCalle = dr[395].ToString(),
                                Estado = (int)dr[396],
                                EstadoNombre = dr[397].ToString(),
                                Internet = dr[398].ToString(),
                                Municipio = dr[399].ToString(),
                                NumeroExterior = dr[400].ToString(),
                                NumeroInterior = dr[401].ToString(),
                                Pais = (int)dr[402],
                                PaisNombre = dr[403].ToString(),
                                Telefono = dr[404].ToString()
                            };
                        }
                    }
                    // The payment complement header is built from the first row here. The per-row
                    // loop adds its detail lines only when this object exists, so this must run
                    // before the loop.
                    if ((int)dr[424] > 0)
                    {
                        venta.ComplementoPago = new ComplementoPagoVenta
                        {
                            Id = (int)dr[424],
                            FechaPago = (DateTime)dr[425],
                            FormaDePagoP = dr[426].ToString(),
                            MonedaP = dr[427].ToString(),
                            TipoCambioP = dr[428].ToString(),
                            Monto = (decimal)dr[429],
                            NumOperacion = dr[430].ToString(),
                            RfcEmisorCtaOrd = dr[431].ToString(),
                            NomBancoOrdExt = dr[432].ToString(),
                            CtaOrdenante = dr[433].ToString(),
                            RfcEmisorCtaBen = dr[434].ToString(),
                            CtaBeneficiario = dr[435].ToString()
                        };
                    }
                    // The three authorization blocks follow the same pattern: a flag column, then
                    // a user built from Id, key and name only when the Id is positive.
                    if ((int)dr[338] > 0)
                    {
                        venta.UsuarioAutorizaCreditoSuspendido = new UsuarioDTO()
                        {
                            Id = (int)dr[338],
                            Clave = (int)dr[339],
                            Nombre = dr[340].ToString()
                        };
                    }
                    venta.ExisteAutorizacionCreditoExcedido = (bool)dr[341];
                    if ((int)dr[342] > 0)
                    {
                        venta.UsuarioAutorizaCreditoExcedido = new UsuarioDTO()
                        {
                            Id = (int)dr[342],
                            Clave = (int)dr[343],
                            Nombre = dr[344].ToString()
                        };
                    }
                    venta.ExisteAutorizacionComprobantesVencidos = (bool)dr[345];
                    if ((int)dr[346] > 0)
                    {
                        venta.UsuarioAutorizaComprobantesVencidos = new UsuarioDTO()
                        {
                            Id = (int)dr[346],
                            Clave = (int)dr[347],
                            Nombre = dr[348].ToString()
                        };
                    }
                    // The update date and time keep their previous values when the columns are
                    // DBNull.
                    if (dr[354] != DBNull.Value)
                    {
                        venta.UsuarioActualizaFecha = (DateTime)dr[354];
                    }
                    if (dr[355] != DBNull.Value)
                    {
                        venta.UsuarioActualizaHora = (DateTime)dr[355];
                    }
                    venta.Id = (long)dr[0];
                    venta.CfdiPrueba = (bool)dr[329];
                    venta.IdFacturaRemisionada = (long)dr[330];
                    venta.AtencionA = dr[331].ToString();
                    // Company and branch are always created, with no Id check. Column 1 must
                    // therefore be a non-null int, and the company's address is attached further
                    // down after this object exists.
                    venta.Empresa = new EmpresaDTO()
                    {
                        Id = (int)dr[1],
                        Clave = (int)dr[506],
                        Nombre = dr[370].ToString(),
                        Rfc = dr[524].ToString(),
                        ApiKeyGoogle = dr[548].ToString()
                    };
                    // The number of the PAC used is unboxed as an int.
                    venta.NumeroPacUtilizado = (int)dr[303];

                    // Column 2 must be a non-null int and the EsEmpDom flag a non-null bit. The
                    // branch's address is attached only after this object exists.
                    venta.Sucursal = new SucursalDTO()
                    {
                        Id = (int)dr[2],
                        Clave = (int)dr[507],
                        Nombre = dr[269].ToString(),
                        EsEmpDom = (bool)dr[549]
                    };
                    // This must follow the creation of venta.Sucursal. Otherwise the assignment
                    // would hit a null reference. An address Id of 0 leaves the branch without an
                    // address.
                    if ((int)dr[550] > 0)
                    {
                        venta.Sucursal.Direccion = new Direccion()
                        {
                            Id = (int)dr[550],
                            CodigoPostal = dr[551].ToString(),
                            Calle = dr[552].ToString(),
                            Ciudad = dr[553].ToString(),
                            Colonia = dr[554].ToString(),
                            EntreCalle = dr[555].ToString(),
                            Estado = (int)dr[556],
                            EstadoNombre = dr[557].ToString(),
                            Internet = dr[558].ToString(),
                            Municipio = dr[559].ToString(),
                            NumeroExterior = dr[560].ToString(),
                            NumeroInterior = dr[561].ToString(),
                            Pais = (int)dr[562],
                            PaisNombre = dr[563].ToString(),
                            Telefono = dr[564].ToString()
                        };
                    }
                    // This depends on venta.Empresa having been created above, in the same way as
                    // the branch address.
                    if ((int)dr[565] > 0)
                    {
                        venta.Empresa.Direccion = new Direccion()
                        {
                            Id = (int)dr[565],
                            CodigoPostal = dr[566].ToString(),
                            Calle = dr[567].ToString(),
                            Ciudad = dr[568].ToString(),
                            Colonia = dr[569].ToString(),
                            EntreCalle = dr[570].ToString(),
                            Estado = (int)dr[571],
                            EstadoNombre = dr[572].ToString(),
                            Internet = dr[573].ToString(),
                            Municipio = dr[574].ToString(),
                            NumeroExterior = dr[575].ToString(),
                            NumeroInterior = dr[576].ToString(),
                            Pais = (int)dr[577],
                            PaisNombre = dr[578].ToString(),
                            Telefono = dr[579].ToString()
                        };
                    }

                    // The document type is always built. It nests a TipoDocumento that only
                    // carries the key from column 170.
                    venta.TipoComprobanteVenta = new TipoComprobanteVenta()
                    {
                        Id = (int)dr[3],
                        Clave = (int)dr[508],
                        Tipo = new TipoDocumento()
                        {
                            Clave = (int)dr[170]
                        },
                        Nombre = dr[357].ToString()
                    };

                    // This Id is read as a long, unlike most reference Ids here, which are int.
                    // Each nested patient reference is created only for a positive Id, but both
                    // stay dates are unboxed directly and must be non-null when medical
                    // information exists.
                    if ((long)dr[304] > 0)
                    {
                        venta.InformacionMedica = new InformacionMedica()
                        {
                            Id = (long)dr[304],
                            Cliente = (int)dr[305] > 0 ? new ClienteDTO()
                            {
                                Id = (int)dr[305],
                                Clave = (int)dr[314],
                                Nombre = dr[315].ToString()
                            } : null,
                            Aseguradora = (int)dr[306] > 0 ? new Aseguradora()
                            {
                                Id = (int)dr[306]
                            } : null,
                            Categoria = (int)dr[307] > 0 ? new CategoriaAseguradora()
                            {
                                Id = (int)dr[307],
                                Nombre = dr[317].ToString()
                            } : null,
                            FechaIngreso = (DateTime)dr[308],
                            FechaEgreso = (DateTime)dr[309],
                            MedicoTratante = (int)dr[310] > 0 ? new Medico()
                            {
                                Id = (int)dr[310],
                                Nombre = dr[316].ToString()
                            } : null,
                            NumeroPoliza = dr[311].ToString(),
                            NumeroSiniestro = dr[312].ToString(),
                            Cirujia = dr[313].ToString()
                        };
                    }
                    venta.UtilizoAnticipo = (bool)dr[318];
                    venta.AnticipoAplicado = (decimal)dr[319];
                    venta.TotalVolumen = (decimal)dr[358];
                    venta.UmTotalVolumen = dr[359].ToString();
                    // The copy branch is set only for a positive Id and carries nothing but that
                    // Id.
                    venta.SucursalCopia = (int)dr[360] > 0 ? new SucursalDTO()
                    {
                        Id = (int)dr[360]
                    } : null;
                    venta.RequisicionCopiada = (bool)dr[361];
                    // The seller is null only when column 49 is DBNull. The collector below is
                    // null only when its Id is 0. Each uses a different sentinel for "none".
                    venta.Vendedor = dr[49] == DBNull.Value ? null : new UsuarioDTO()
                    {
                        Id = (int)dr[49],
                        Clave = (int)dr[362],
                        Nombre = dr[363].ToString()
                    };
                    venta.Cobrador = (int)dr[364] == 0 ? null : new UsuarioDTO()
                    {
                        Id = (int)dr[364],
                        Clave = (int)dr[365],
                        Nombre = dr[366].ToString()
                    };
                    // The worker reference carries only the Id and is null when the column is
                    // DBNull.
                    venta.Trabajador = dr[50] == DBNull.Value ? null : new UsuarioDTO()
                    {
                        Id = (int)dr[50]
                    };
                    // FechaTimbrado stays null for a document that has not been stamped. A NULL
                    // Uuid becomes an empty string through ToString.
                    venta.Uuid = dr[296].ToString();
                    venta.FechaTimbrado = dr[297] != DBNull.Value ? (DateTime?)dr[297] : null;
                    // A NULL series becomes an empty string. The folio is unboxed as long and must
                    // be present.
                    venta.Serie = dr[4] == DBNull.Value ? "" : dr[4].ToString();
                    venta.Folio = (long)dr[5];
                    // FechaEmision is always given a value here, and the payment loop falls back
                    // on it when a payment has no due date.
                    venta.FechaEmision = new DateTime?((DateTime)dr[6]);
                    venta.HoraEmision = new DateTime?((DateTime)dr[7]);
                    venta.FechaCancelacion = dr[8] != DBNull.Value ? (DateTime?)dr[8] : null;
                    venta.SerieFolioFacturado = dr[213] == DBNull.Value ? "" : dr[213].ToString();
                    venta.PedidoFacturadoEn = dr[214] == DBNull.Value ? "" : dr[214].ToString();
                    // A NULL printed flag counts as false.
                    venta.Impreso = dr[215] != DBNull.Value && (bool)dr[215];
                    venta.EstaCopiado = (bool)dr[244];
                    // The billing address is built only when its Id is not DBNull. After that,
                    // each text field defaults to "" and each numeric field to 0 individually.
                    if (dr[270] != DBNull.Value)
                    {
                        venta.DireccionFacturacion = new Direccion()
                        {
                            Id = (int)dr[270],
                            CodigoPostal = dr[271] == DBNull.Value ? "" : dr[271].ToString(),
                            Calle = dr[272] == DBNull.Value ? "" : dr[272].ToString(),
                            Ciudad = dr[273] == DBNull.Value ? "" : dr[273].ToString(),
                            Colonia = dr[274] == DBNull.Value ? "" : dr[274].ToString(),
                            EntreCalle = dr[275] == DBNull.Value ? "" : dr[275].ToString(),
                            Estado = dr[276] == DBNull.Value ? 0 : (int)dr[276],
                            EstadoNombre = dr[277] == DBNull.Value ? "" : dr[277].ToString(),
                            Internet = dr[278] == DBNull.Value ? "" : dr[278].ToString(),
                            Municipio = dr[279] == DBNull.Value ? "" : dr[279].ToString(),
                            NumeroExterior = dr[280] == DBNull.Value ? "" : dr[280].ToString(),
                            NumeroInterior = dr[281] == DBNull.Value ? "" : dr[281].ToString(),
                            Pais = dr[282] == DBNull.Value ? 0 : (int)dr[282],
                            PaisNombre = dr[283] == DBNull.Value ? "" : dr[283].ToString(),
                            Telefono = dr[284] == DBNull.Value ? "" : dr[284].ToString(),
                            Nombre = dr[285] == DBNull.Value ? "" : dr[285].ToString(),
                            Rfc = dr[286] == DBNull.Value ? "" : dr[286].ToString()
                        };
                    }

                    // Failure description and work done come back as empty strings when NULL,
                    // through DBNull.ToString.
                    venta.DescripcionFalla = dr[287].ToString();
                    venta.ServicioRealizado = dr[288].ToString();
                    //Cfd
                    if (dr[216] != DBNull.Value)
                    {
                        // The DBNull test has to come first: the int cast in the inner test would
                        // throw on DBNull. Both checks must pass before a recipient is built.
                        if ((int)dr[216] > 0)
                        {
                            venta.Destinatario = new Destinatario()
                            {
                                Id = (int)dr[216],
                                Clave = (int)dr[217],
                                Nombre = dr[218].ToString()
                            };
                        }
                    }
                    // The consignee for carta porte uses the same two-step test as the recipient
                    // above.
                    if (dr[219] != DBNull.Value)
                    {
                        if ((int)dr[219] > 0)
                        {
                            venta.ConsignadoDestinatario = new ConsignadoA()
                            {
                                Id = (int)dr[219],
                                Clave = (int)dr[220],
                                Nombre = dr[221].ToString()
                            };
                        }
                    }
                    venta.OtrosDatosCartaPorte = dr[222].ToString();
                    // The movement type is parsed from text. That accepts any integer column type
                    // but throws on DBNull, since DBNull gives an empty string.
                    venta.TipoMovimiento = int.Parse(dr[223].ToString()) > 0 ? new TipoMovimientoCartaPorte()
                    {
                        Id = int.Parse(dr[223].ToString())
                    } : null;
                    venta.Embarque = dr[224].ToString();
                    venta.Referencia = dr[225].ToString();
                    venta.Placas = dr[226].ToString();
                    // Operator, tractor and trailer carry only their Id. An Id of 0 leaves each
                    // null.
                    venta.Operador = (int)dr[56] == 0 ? null : new Operador()
                    {
                        Id = (int)dr[56]
                    };
                    venta.Tractor = (int)dr[57] == 0 ? null : new Tractor()
                    {
                        Id = (int)dr[57]
                    };
                    venta.Remolque = (int)dr[58] == 0 ? null : new Remolque()
                    {
                        Id = (int)dr[58]
                    };
                    // The text fields from here down mostly map DBNull to "". The plain ToString
                    // calls do the same, because DBNull.ToString returns an empty string.
                    venta.PlazoEntrega = dr[229].ToString();
                    venta.Determinante = dr[230].ToString();
                    venta.DeterminanteRecoleccion = dr[245] == DBNull.Value ? "" : dr[245].ToString();
                    venta.PlacasRemolque = dr[246] == DBNull.Value ? "" : dr[246].ToString();
                    venta.AutorizaCartaPorte = dr[247] == DBNull.Value ? "" : dr[247].ToString();
                    // There are three outcomes: DBNull gives null, a positive parsed value builds
                    // a TipoCartaPorte with Id and name, and 0 or less gives null again.
                    venta.TipoCartaPorte = dr[248] == DBNull.Value ? null : int.Parse(dr[248].ToString()) > 0 ? new TipoCartaPorte()
                    {
                        Id = (int)dr[248],
                        Nombre = dr[250].ToString()
                    } : null;
                    venta.ReferenciaCartaPorteOriginal = dr[249] == DBNull.Value ? "" : dr[249].ToString();
                    venta.EsResguardo = (bool)dr[368];
                    // These first values of the extra-charge Id and amount are replaced further
                    // down whenever columns 261 and 262 are not DBNull. They survive only when
                    // those later columns are NULL.
                    venta.IdCargoExtra = dr[251] == DBNull.Value ? 0 : (int)dr[251];
                    venta.MontoCargoExtra = dr[252] == DBNull.Value ? 0 : (decimal)dr[252];
                    // The payment type and the "partial X of Y" numbers are parsed from text. A
                    // NULL in any of them makes int.Parse throw.
                    venta.TipoFormaPago = int.Parse(dr[253].ToString());
                    venta.ParcialidadX = int.Parse(dr[254].ToString());
                    venta.ParcialidadDeX = int.Parse(dr[255].ToString());

                    // The cancelling user is created only for a positive Id. HoraCancelacion stays
                    // unset when its column is NULL.
                    if ((int)dr[256] > 0)
                    {
                        venta.UsuarioCancela = new UsuarioDTO()
                        {
                            Id = (int)dr[256]
                        };
                    }
                    if (dr[257] != DBNull.Value)
                    {
                        venta.HoraCancelacion = (DateTime)dr[257];
                    }
                    // UsuarioAutoriza and UsuarioAutorizaFecha set in this block are assigned
                    // again further down from columns 45 and 47. Those later assignments are what
                    // the returned sale carries.
                    if ((int)dr[258] > 0)
                    {
                        venta.UsuarioAutoriza = new UsuarioDTO()
                        {
                            Id = (int)dr[258]
                        };
                    }
                    if (dr[259] != DBNull.Value)
                    {
                        venta.UsuarioAutorizaFecha = (DateTime)dr[259];
                    }
                    if (dr[260] != DBNull.Value)
                    {
                        venta.UsuarioAutorizaHora = (DateTime)dr[260];
                    }
                    // When these columns are not NULL they overwrite the extra-charge Id and
                    // amount read a few steps earlier from columns 251 and 252.
                    if (dr[261] != DBNull.Value)
                    {
                        venta.IdCargoExtra = (int)dr[261];
                    }
                    if (dr[262] != DBNull.Value)
                    {
                        venta.MontoCargoExtra = (decimal)dr[262];
                    }
                    // Each nullable flag or date is copied only when present. Otherwise the
                    // property keeps the default of a new Venta.
                    if (dr[263] != DBNull.Value)
                    {
                        venta.CargoAfectaTotales = (bool)dr[263];
                    }
                    if (dr[264] != DBNull.Value)
                    {
                        venta.CargoAplicaComoDescuento = (bool)dr[264];
                    }
                    if (dr[265] != DBNull.Value)
                    {
                        venta.ClienteLlevoMercancia = (bool)dr[265];
                    }
                    if (dr[266] != DBNull.Value)
                    {
                        venta.FechaClienteLlevoMercancia = (DateTime)dr[266];
                    }
                    if (dr[267] != DBNull.Value)
                    {
                        venta.EntregarPorNuestraCuenta = (bool)dr[267];
                    }
                    // The delivery channel carries only its Id and is null when the column is
                    // DBNull. The delivery date is a nullable DateTime.
                    venta.ConductoEntrega = dr[30] == DBNull.Value ? null : new ConductoEntrega()
                    {
                        Id = (int)dr[30]
                    };
                    venta.FechaEntrega = dr[31] != DBNull.Value ? (DateTime?)dr[31] : null;
                    venta.OrdenCompraCliente = dr[35] == DBNull.Value ? "" : dr[35].ToString();
                    venta.OrdenCompraFecha = dr[36] != DBNull.Value ? (DateTime?)dr[36] : null;
                    // The currency carries only its Id. The exchange rate falls back to 0, not 1,
                    // when NULL.
                    venta.Moneda = dr[37] == DBNull.Value ? null : new Moneda()
                    {
                        Id = (int)dr[37]
                    };
                    venta.TipoCambio = dr[38] == DBNull.Value ? 0 : (decimal)dr[38];
                    // The delivery type takes its key through Convert.ToInt32, so that column may
                    // hold any numeric type. Column 39 still has to be an int.
                    venta.TipoEntrega = dr[39] == DBNull.Value ? null : new TipoEntregaCliente()
                    {
                        Id = (int)dr[39],
                        Clave = Convert.ToInt32(dr[635]),
                        Nombre = dr[636].ToString()
                    };
                    venta.TextoComentario = dr[40] == DBNull.Value ? "" : dr[40].ToString();
                    // The three text-printing flags are false when NULL.
                    venta.TextoPagare = dr[41] != DBNull.Value && (bool)dr[41];
                    venta.TextoObservaciones = dr[42] != DBNull.Value && (bool)dr[42];
                    venta.ImprimirComentarioGlobal = dr[43] != DBNull.Value && (bool)dr[43];
                    // The creating user is always set and its Id is unboxed from column 44, which
                    // must be non-null. Its date is likewise wrapped as a non-null DateTime?.
                    venta.UsuarioElabora = new UsuarioDTO()
                    {
                        Id = (int)dr[44]
                    };
                    // This replaces the authorizing user built earlier from column 258. A NULL
                    // column 45 leaves the property null even if that earlier column held a user.
                    venta.UsuarioAutoriza = dr[45] == DBNull.Value ? null : new UsuarioDTO()
                    {
                        Id = (int)dr[45]
                    };
                    venta.UsuarioElaboraFecha = new DateTime?((DateTime)dr[46]);
                    // The authorization date also replaces the value read earlier from column 259,
                    // and it becomes null when column 47 is NULL.
                    venta.UsuarioAutorizaFecha = dr[47] != DBNull.Value ? (DateTime?)dr[47] : null;
                    venta.DescuentoGlobalProrrateado = dr[48] == DBNull.Value ? 0 : (decimal)dr[48];
                    // PagoA defaults to 1 rather than 0 when NULL.
                    venta.PagoA = dr[51] == DBNull.Value ? 1 : (int)dr[51];
                    venta.UsuarioEntrega = dr[52] == DBNull.Value ? null : new UsuarioDTO()
                    {
                        Id = (int)dr[52]
                    };
                    venta.UsuarioEntregaFecha = dr[53] != DBNull.Value ? (DateTime?)dr[53] : null;
                    venta.UsuarioRecibe = dr[54] == DBNull.Value ? null : new UsuarioDTO()
                    {
                        Id = (int)dr[54]
                    };
                    venta.UsuarioRecibeFecha = dr[55] != DBNull.Value ? (DateTime?)dr[55] : null;
                    venta.SerieDocumentoCopia = dr[59] == DBNull.Value ? "" : dr[59].ToString();
                    // The copied-document folio is 0 when NULL. The copied document type also
                    // takes its name from column 612.
                    venta.FolioDocumentoCopia = dr[60] == DBNull.Value ? 0 : (long)dr[60];
                    venta.IvaIncluido = dr[61] != DBNull.Value && (bool)dr[61];
                    venta.TipoComprobanteVentaCopia = dr[62] == DBNull.Value ? null : new TipoComprobanteVenta()
                    {
                        Id = (int)dr[62],
                        Nombre = dr[612].ToString()
                    };
                    venta.ObservacionesCancelacion = dr[63] == DBNull.Value ? "" : dr[63].ToString();
                    // The transfer company and branch carry only Ids and are null when NULL.
                    venta.EmpresaTraspaso = dr[64] == DBNull.Value ? null : new EmpresaDTO()
                    {
                        Id = (int)dr[64]
                    };
                    venta.SucursalTraspaso = dr[65] == DBNull.Value ? null : new SucursalDTO()
                    {
                        Id = (int)dr[65]
                    };
                    // The amounts before the breakdown default to 0 when NULL.
                    venta.SubtotalAntesDesglose = dr[66] == DBNull.Value ? 0 : (decimal)dr[66];
                    venta.TotalIvaAntesDesglose = dr[67] == DBNull.Value ? 0 : (decimal)dr[67];
                    // The sales account takes its key and name from columns far from its Id
                    // column. That does not matter here because every access is by index.
                    venta.CuentaVenta = dr[68] == DBNull.Value ? null : new CuentaVenta()
                    {
                        Id = (int)dr[68],
                        Clave = (int)dr[615],
                        Nombre = dr[356].ToString()
                    };
                    venta.AfectaSerie = dr[69] == DBNull.Value ? "" : dr[69].ToString();
                    venta.AfectaFolio = dr[70] == DBNull.Value ? 0 : (long)dr[70];
                    venta.CuentaCXCAfecta = dr[71] == DBNull.Value ? null : new CuentaDeCuentaPorCobrar()
                    {
                        Id = (int)dr[71]
                    };
                    // IdSerie and AfectaFolio default to 0. The affected document type carries
                    // only its Id.
                    venta.IdSerie = dr[72] == DBNull.Value ? 0 : (int)dr[72];
                    venta.TipoComprobanteAfecta = dr[73] == DBNull.Value ? null : new TipoComprobanteVentaDTO()
                    {
                        Id = (int)dr[73]
                    };
                    // The service-order status is set only for a positive Id.
                    if ((int)dr[369] > 0)
                    {
                        venta.EstadoOrdenServicio = new EstadoOrdenDeServicio()
                        {
                            Id = (int)dr[369]
                        };
                    }
                    // The authorized amount, captured addenda and inventory account Ids have no
                    // NULL handling. The casts throw if the script returns NULL for them.
                    venta.ImporteVentaAutorizada = (decimal)dr[350];
                    venta.AddendaCapturada = dr[300].ToString();
                    venta.IdCuentaInventarioOrigen = (int)dr[301];
                    venta.IdCuentaInventarioDestino = (int)dr[302];
                    // NULL counts as true here: a sale with no value is treated as delivered. The
                    // transfer-entry flag below uses the same rule.
                    venta.SeEntregoMercancia = dr[74] == DBNull.Value || (bool)dr[74];
                    venta.TipoNotaCredito = dr[75] == DBNull.Value ? 0 : (int)dr[75];
                    venta.IdsComprobantesCopiados = dr[76] == DBNull.Value ? "" : dr[76].ToString();
                    venta.SeHizoEntradaMercanciaTraspaso = dr[77] == DBNull.Value || (bool)dr[77];
                    venta.RequisicionesCopiadas = dr[78] == DBNull.Value ? "" : dr[78].ToString();
                    venta.FechaProximavisita = dr[79] != DBNull.Value ? (DateTime?)dr[79] : null;
                    // The visit flag is false when NULL. Comments and amounts fall back to "" and
                    // 0.
                    venta.FueSoloVisita = dr[80] != DBNull.Value && (bool)dr[80];
                    venta.ComentariosVisita = dr[81] == DBNull.Value ? "" : dr[81].ToString();
                    venta.EfectivoRecibeUsuario = dr[82] == DBNull.Value ? 0 : (decimal)dr[82];
                    venta.CambioRecibeCliente = dr[83] == DBNull.Value ? 0 : (decimal)dr[83];
                    // The attending user carries only its Id and is null when NULL.
                    venta.Atendio = dr[84] == DBNull.Value ? null : new UsuarioDTO()
                    {
                        Id = (int)dr[84]
                    };
                    venta.UuidsRelacionados = dr[489].ToString();
                    // The affected branch is set only for a positive Id.
                    if ((int)dr[490] > 0)
                    {
                        venta.SucursalAfecta = new SucursalDTO()
                        {
                            Id = (int)dr[490]
                        };
                    }
                    venta.SeleccionoUuidNotaCredito = (bool)dr[491];
                    venta.UuidsRelacionadosSinFactura = dr[492].ToString();

                    venta.EsAmortizacion = dr[85] != DBNull.Value && (bool)dr[85];
                    // The detail list is created empty before the row loop. The loop's duplicate
                    // test and the last-detail lookup depend on it being non-null.
                    venta.Detalle = new List<VentaDetalle>();

                    venta.TiquetFacturado = dr[320] != DBNull.Value && (bool)dr[320];
                    // The ticket invoice Id goes through Convert.ToInt64 and the original fiscal
                    // amount through decimal.Parse of the text. That accepts various numeric
                    // column types.
                    venta.IdFacturaTicket = Convert.ToInt64(dr[321]);
                    venta.MontoFolioFiscalOriginal = decimal.Parse(dr[322].ToString());

                    if (dr[323] != DBNull.Value)
                    {
                        venta.FechaFolioFiscalOriginal = (DateTime)dr[323];
                    }
                    venta.FolioFiscalOriginal = dr[324].ToString();

                    // Project and phase Ids are converted from text. A positive value creates a
                    // reference carrying only the Id.
                    venta.Proyecto = Convert.ToInt32(dr[325].ToString()) > 0 ? new Proyecto()
                    {
                        Id = Convert.ToInt32(dr[325].ToString())
                    } : null;
                    venta.Fase = Convert.ToInt32(dr[326].ToString()) > 0 ? new FaseProyecto()
                    {
                        Id = Convert.ToInt32(dr[326].ToString())
                    } : null;
                    // The client block runs only when the client Id is not DBNull. Without a
                    // client, venta.Cliente keeps the default of a new Venta.
                    if (dr[9] != DBNull.Value)
                    {
                        venta.Cliente = new ClienteDTO()
                        {
                            Id = (int)dr[9]
                        };
                        // The credit-check flag, key, route code, name, RFC and CURP are set after
                        // the ClienteDTO is created. The first three use casts that require
                        // non-null columns.
                        venta.Cliente.NoValidarCredito = (bool)dr[629];
                        venta.Cliente.Clave = (int)dr[10];
                        venta.Cliente.CodigoRutaVenta = dr[328].ToString();
                        venta.Cliente.Nombre = dr[11].ToString();
                        venta.Cliente.Rfc = dr[12].ToString();
                        venta.Cliente.Curp = dr[268].ToString();

                        venta.Cliente.VendedorAsignado = dr[173] == DBNull.Value ? null : new UsuarioDTO()
                        {
                            Id = (int)dr[173]
                        };
                        venta.Cliente.VendedorAsignado2 = dr[174] == DBNull.Value ? null : new UsuarioDTO()
                        {
                            Id = (int)dr[174]
                        };
                        // The IVA calculation type is set only for a positive Id.
                        if ((int)dr[617] > 0)
                        {
                            venta.Cliente.TipoCalculoIva = new TipoCalculoIVA()
                            {
                                Id = (int)dr[617]
                            };
                        }
                        // LimiteCredito and LimiteVenta are nullable, but here they are never
                        // null: a NULL column gives 0.
                        venta.Cliente.LimiteCredito = new decimal?(dr[175] == DBNull.Value ? 0 : (decimal)dr[175]);
                        venta.Cliente.LimiteVenta = new decimal?(dr[176] == DBNull.Value ? 0 : (decimal)dr[176]);
                        // The client address is always created when a client exists. Its Id comes
                        // from an unchecked int cast on column 13, and each other field defaults
                        // individually.
                        venta.Cliente.Direccion = new Direccion()
                        {
                            Id = (int)dr[13],
                            CodigoPostal = dr[14] == DBNull.Value ? "" : dr[14].ToString(),
                            Calle = dr[15] == DBNull.Value ? "" : dr[15].ToString(),
                            Ciudad = dr[16] == DBNull.Value ? "" : dr[16].ToString(),
                            Colonia = dr[17] == DBNull.Value ? "" : dr[17].ToString(),
                            EntreCalle = dr[18] == DBNull.Value ? "" : dr[18].ToString(),
                            Estado = dr[19] == DBNull.Value ? 0 : (int)dr[19],
                            EstadoNombre = dr[20] == DBNull.Value ? "" : dr[20].ToString(),
                            Internet = dr[21] == DBNull.Value ? "" : dr[21].ToString(),
                            Municipio = dr[22] == DBNull.Value ? "" : dr[22].ToString(),
                            NumeroExterior = dr[23] == DBNull.Value ? "" : dr[23].ToString(),
                            NumeroInterior = dr[24] == DBNull.Value ? "" : dr[24].ToString(),
                            Pais = dr[25] == DBNull.Value ? 0 : (int)dr[25],
                            PaisNombre = dr[26] == DBNull.Value ? "" : dr[26].ToString(),
                            Telefono = dr[27] == DBNull.Value ? "" : dr[27].ToString(),
                            Nombre = dr[28] == DBNull.Value ? "" : dr[28].ToString(),
                            Rfc = dr[29] == DBNull.Value ? "" : dr[29].ToString()
                        };
                        // This second assignment replaces the RFC taken from column 12 a few steps
                        // earlier. A NULL column 178 leaves the client's RFC as "".
                        venta.Cliente.Rfc = dr[178] == DBNull.Value ? "" : dr[178].ToString();
                        venta.Cliente.IvaIncluido = dr[179] != DBNull.Value && (bool)dr[179];
                        venta.Cliente.NoCalcularIva = dr[180] != DBNull.Value && (bool)dr[180];
                        venta.Cliente.SuspenderCredito = dr[243] != DBNull.Value && (bool)dr[243];
                        // The payment method is built only when the column is not NULL and its
                        // parsed value is positive. AplicaDigitos is always set to false here.
                        if (dr[181] != DBNull.Value)
                        {
                            if (int.Parse(dr[181].ToString()) > 0)
                            {
                                venta.Cliente.MetodoPago = new MetodoPago()
                                {
                                    Id = (int)dr[181],
                                    Clave = (int)dr[182],
                                    Nombre = dr[183] == DBNull.Value ? "" : dr[183].ToString(),
                                    Abreviacion = dr[184] == DBNull.Value ? "" : dr[184].ToString(),
                                    AplicaDigitos = false
                                };
                            }
                        }
                        // The payment condition nests a TipoCondicionPago whose Id is parsed from
                        // text while its key is unboxed. Both come from the same row.
                        if (dr[186] != DBNull.Value)
                        {
                            if (int.Parse(dr[186].ToString()) > 0)
                            {
                                venta.Cliente.FormaPago = new FormaPago()
                                {
                                    Id = (int)dr[186],
                                    Clave = (int)dr[187],
                                    Nombre = dr[188] == DBNull.Value ? "" : dr[188].ToString(),
                                    Tipo = new TipoCondicionPago()
                                    {
                                        Id = int.Parse(dr[193].ToString()),
                                        Clave = (int)dr[194],
                                        Nombre = dr[195] == DBNull.Value ? "" : dr[195].ToString()
                                    },
                                    NumeroPagos = (int)dr[189],
                                    NumeroDias = (int)dr[190]
                                };
                            }
                        }
                        // Addenda, account number and bank reference fall back to "" when NULL.
                        venta.Cliente.Addenda = dr[191] == DBNull.Value ? "" : dr[191].ToString();
                        venta.Cliente.NumeroCuenta = dr[192] == DBNull.Value ? "" : dr[192].ToString();
                        venta.Cliente.ReferenciaBancaria = dr[614] == DBNull.Value ? "" : dr[614].ToString();
                    }
                    // The consignee is built only when its Id is not DBNull. Its foreign
                    // registration, CURP and RFC are read without NULL checks, and NULL comes back
                    // as "".
                    if (dr[32] != DBNull.Value)
                    {
                        venta.ConsignadoA = new ConsignadoA()
                        {
                            Id = (int)dr[32],
                            Clave = (int)dr[33],
                            Nombre = dr[34] == DBNull.Value ? "" : dr[34].ToString(),
                            RegistroFiscalPaisResidencia = dr[351].ToString(),
                            CURP = dr[352].ToString(),
                            RFC = dr[353].ToString()
                        };
                        // Three guards in sequence protect the int.Parse and the int cast below:
                        // not DBNull, not an empty string, and a positive value.
                        if (dr[196] != DBNull.Value)
                        {
                            if (!string.IsNullOrEmpty(dr[196].ToString()))
                            {
                                if (int.Parse(dr[196].ToString()) > 0)
                                {
                                    venta.ConsignadoA.Direccion = new Direccion()
                                    {
                                        Id = (int)dr[196],
                                        CodigoPostal = dr[197] == DBNull.Value ? "" : dr[197].ToString(),
                                        Calle = dr[198] == DBNull.Value ? "" : dr[198].ToString(),
                                        Ciudad = dr[199] == DBNull.Value ? "" : dr[199].ToString(),
                                        Colonia = dr[200] == DBNull.Value ? "" : dr[200].ToString(),
                                        EntreCalle = dr[201] == DBNull.Value ? "" : dr[201].ToString(),
                                        Estado = dr[202] == DBNull.Value ? 0 : (int)dr[202],
                                        EstadoNombre = dr[203] == DBNull.Value ? "" : dr[203].ToString(),
                                        Internet = dr[204] == DBNull.Value ? "" : dr[204].ToString(),
                                        Municipio = dr[205] == DBNull.Value ? "" : dr[205].ToString(),
                                        NumeroExterior = dr[206] == DBNull.Value ? "" : dr[206].ToString(),
                                        NumeroInterior = dr[207] == DBNull.Value ? "" : dr[207].ToString(),
                                        Pais = dr[208] == DBNull.Value ? 0 : (int)dr[208],
                                        PaisNombre = dr[209] == DBNull.Value ? "" : dr[209].ToString(),
                                        Telefono = dr[210] == DBNull.Value ? "" : dr[210].ToString(),
                                        Nombre = dr[211] == DBNull.Value ? "" : dr[211].ToString(),
                                        Rfc = dr[212] == DBNull.Value ? "" : dr[212].ToString()
                                    };
                                }
                            }
                        }
                    }



                    // The loop visits every row, including the first, and adds each child only if
                    // its Id is not already in the matching list. Example: 6 rows whose detail Id
                    // is always 10, with payment Ids 1, 2, 3 each appearing twice, give one detail
                    // line and three payments.
                    foreach (DataRow dr1 in dt.Rows)
                    {
                        ///Cuando se agrega otro producto a la venta
                        #region Anticipos
                        if ((int)dr1[472] > 0)
                        {
                            // Child lists are created lazily. A sale with no related advance keeps
                            // AnticiposRelacionados null, and nothing after the loop replaces it
                            // with an empty list.
                            if (venta.AnticiposRelacionados == null)
                            {
                                venta.AnticiposRelacionados = new List<AnticipoRelacionado>();
                            }
                            // The repeat check is a linear scan of the list for each row. Each
                            // related advance also keeps a back reference to the sale.
                            if (venta.AnticiposRelacionados.Where(ba => ba.Id == (int)dr1[472]).Count() == 0)
                            {
                                venta.AnticiposRelacionados.Add(new AnticipoRelacionado()
                                {
                                    Id = (int)dr1[472],
                                    IdEmpresa = (int)dr1[473],
                                    IdSucursal = (int)dr1[474],
                                    IdTipoComprobante = (int)dr1[475],
                                    Serie = dr1[476].ToString(),
                                    Folio = (long)dr1[477],
                                    Uuid = dr1[478].ToString(),
                                    IdAnticipo = (long)dr1[479],
                                    Utilizado = (decimal)dr1[480],
                                    Venta = venta
                                });
                            }
                        }
                        #endregion

                        #region Detalles
                        //En el select vienen los detalles
                        //del pedido.
                        if (venta.Detalle.Where(bb => bb.Id == (long)dr1[86]).Count() == 0)
                        {
                            // A new detail line is built only the first time its Id appears. Its
                            // article, units of measure, currency and inventory account are nested
                            // references filled from the same row.
                            VentaDetalle detalle = new VentaDetalle()
                            {
                                Venta = venta,
                                InfoLoteDesc = dr1[637].ToString(),
                                IdRecetaMarcoFacturada = dr1[505].ToString(),
                                IdAduana = dr1[419] != DBNull.Value ? (int)dr1[419] : 0,
                                IdPatente = dr1[420] != DBNull.Value ? (int)dr1[420] : 0,
                                Ejercicio = dr1[421] != DBNull.Value ? (int)dr1[421] : 0,
                                EtiquetaCapacidad = dr1[589].ToString(),
                                EtiquetaEmbalaje = dr1[590].ToString(),
                                UsuarioPrecioAutoriza = dr1[627].ToString(),
                                TotalIvaRetenidoSinFormula = (decimal)dr[591],
                                ImporteIvaDetalle = (decimal)dr[592],
                                NumeroProgresivo = dr1[422].ToString(),
                                NumeroPedimento33 = dr1[423].ToString(),
                                SeriesAsignadas = dr1[583].ToString(),
                                CodigoWellario = dr1[525].ToString(),
                                MaterialWellario = dr1[526].ToString(),
                                GramosRellenoWellario = dr1[527].ToString(),
                                ModeloWellario = dr1[528].ToString(),
                                OrdenDeCompraDetalle = dr1[408].ToString(),
                                OrdenDeServicioDetalle = dr1[409].ToString(),
                                IdOrdenTrabajoDetalle = (int)dr1[375],
                                CostoLista = (decimal)dr1[372],
                                CondicionDeEntrega = dr1[332].ToString(),
                                Envase = dr1[333].ToString(),
                                CantidadEnNotaCredito = (decimal)dr1[371],
                                Origen = dr1[334].ToString(),
                                Lotes = dr1[367].ToString(),
                                CantidadOriginalCopiada = (decimal)dr1[335],
                                PedimentosExistencia = dr1[299].ToString(),
                                Id = (long)dr1[86],
                                PrecioBaseConDescuentoIncluido = (decimal)dr1[289],
                                IdTipoComprobanteSolicitudCompra = (int)dr1[290],
                                SerieSolicitudCompra = dr1[291].ToString(),
                                FolioSolicitudCompra = (long)dr1[292],
                                NombreUsuarioAutorizaCosto = dr1[293].ToString(),
                                PrecioAntesAutorizacionCosto = (decimal)dr1[294],
                                PrecioDespuesAutorizacionCosto = (decimal)dr1[295],
                                Aduana = dr1[87] == DBNull.Value ? "" : dr1[87].ToString(),
                                AduanaFecha = dr1[88] != DBNull.Value ? (DateTime?)dr1[88] : null,
                                AduanaPedimento = dr1[89] == DBNull.Value ? "" : dr1[89].ToString(),
                                Articulo = new ArticuloDTO()
                                {
                                    Id = (long)dr1[90],
                                    Clave = dr1[121].ToString(),
                                    Categoria = dr1[298] == DBNull.Value ? null : new CategoriaArticulo()
                                    {
                                        Id = (int)dr1[298]
                                    },
                                    Costo = dr1[122] == DBNull.Value ? 0 : (decimal)dr1[122],
                                    Nombre = dr1[172] == DBNull.Value ? "" : dr1[172].ToString(),
                                    NombreCorto = dr1[123] == DBNull.Value ? "" : dr1[123].ToString(),
                                    NoImprimirEnFactura = dr1[124] == DBNull.Value || (bool)dr1[124],
                                    EsAnticipo = dr1[125] != DBNull.Value && (bool)dr1[125],
                                    CuentaSAInventario = dr1[177] == DBNull.Value ? null : new CuentaInventario()
                                    {
                                        Id = (int)dr1[177]
                                    },
                                    NoManejaDecimales = (bool)dr1[596],
                                    ManejoCostoIdentificado = dr1[242] != DBNull.Value && (bool)dr1[242],
                                    CodigoExtra = dr1[633].ToString()
                                },
                                Cantidad1 = (decimal)dr1[91],
                                Cantidad2 = dr1[92] == DBNull.Value ? 0 : (decimal)dr1[92],
                                CuentaInventario = dr1[93] == DBNull.Value ? null : new CuentaInventarioDTO()
                                {
                                    Id = (int)dr1[93]
                                },
                                CuentaPredial = dr1[94] == DBNull.Value ? "" : dr1[94].ToString(),
                                Descripcion = dr1[95].ToString(),
                                DescuentoGlobalProrrateado = dr1[96] == DBNull.Value ? 0 : (decimal)dr1[96],
                                DescuentoUnidadMedida1 = dr1[97] == DBNull.Value ? 0 : (decimal)dr1[97],
                                Moneda = dr1[98] == DBNull.Value ? null : new Moneda()
                                {
                                    Id = (int)dr1[98]
                                },
                                Series = dr1[99] == DBNull.Value ? "" : dr1[99].ToString(),
                                Subtotal = dr1[100] == DBNull.Value ? 0 : (decimal)dr1[100],
                                Total = dr1[101] == DBNull.Value ? 0 : (decimal)dr1[101],
                                SubTotalQueGravaIva = dr1[102] == DBNull.Value ? 0 : (decimal)dr1[102],
                                SubTotalIeps = dr1[103] == DBNull.Value ? 0 : (decimal)dr1[103],
                                UnidadMedida1 = dr1[104] == DBNull.Value ? null : new UnidadMedida()
                                {
                                    Id = (int)dr1[104],
                                    Abreviacion = dr1[105] == DBNull.Value ? "" : dr1[105].ToString(),
                                    Nombre = dr1[106] == DBNull.Value ? "" : dr1[106].ToString()
                                },
                                UnidadMedida2 = dr1[107] == DBNull.Value ? null : new UnidadMedida()
                                {
                                    Id = (int)dr1[107],
                                    Abreviacion = dr1[108] == DBNull.Value ? "" : dr1[108].ToString(),
                                    Nombre = dr1[109] == DBNull.Value ? "" : dr1[109].ToString()
                                },
                                PrecioBase = dr1[110] == DBNull.Value ? 0 : (decimal)dr1[110],
                                UnidadMedida1Nombre = dr1[111] == DBNull.Value ? "" : dr1[111].ToString(),
                                TipoIeps = dr1[112] == DBNull.Value ? "" : dr1[112].ToString(),
                                PrecioBaseantesIva = dr1[113] == DBNull.Value ? 0 : (decimal)dr1[113],
                                SubTotalAntesIva = dr1[114] == DBNull.Value ? 0 : (decimal)dr1[114],
                                OtrasConversiones = dr1[115] == DBNull.Value ? "" : dr1[115].ToString(),
                                PrecioBaseAntesDescuento = dr1[116] == DBNull.Value ? 0 : (decimal)dr1[116],
                                DescuentoUnidadMedidaTotal = dr1[117] == DBNull.Value ? 0 : (decimal)dr1[117],
                                NumeroOrdenTicketExtra = dr1[118] == DBNull.Value ? "" : dr1[118].ToString(),
                                AgenciaAduanal = dr1[119] == DBNull.Value ? "" : dr1[119].ToString(),
                                CantidadEntregada = dr1[120] == DBNull.Value ? 0 : (decimal)dr1[120],
                                CodigoBarra = dr1[488].ToString(),
                                NoImprimirEnFactura = dr1[124] == DBNull.Value || (bool)dr1[124],
                                CostoVenta = dr1[349] == DBNull.Value ? 0 : (decimal)dr1[349],
                                TotalKilos = dr1[383] == DBNull.Value ? 0 : (decimal)dr1[383]


                            };

                            // This runs only when the detail is first created, and its series list
                            // starts empty at that point. So each detail gets at most the
                            // series/customs entry found on that same row.
                            if (dr1[138] != DBNull.Value)
                            {
                                if (detalle.SeriePedimento == null)
                                {
                                    detalle.SeriePedimento = new List<VentaDetalleSeriePedimento>();
                                }
                                if (detalle.SeriePedimento.Where(cc => cc.Id == (long)dr1[138]).Count() == 0)
                                {
                                    detalle.SeriePedimento.Add(new VentaDetalleSeriePedimento
                                    {
                                        Detalle = detalle,
                                        Id = (long)dr1[138],
                                        Serie = dr1[140] == DBNull.Value ? "" : dr1[140].ToString(),
                                        NumeroPedimento = dr1[141] == DBNull.Value ? "" : dr1[141].ToString(),
                                        FechaPedimento = dr1[142] != DBNull.Value ? (DateTime?)dr1[142] : null,
                                        Aduana = dr1[143] == DBNull.Value ? "" : dr1[143].ToString(),
                                        AgenciaAduanal = dr1[144] == DBNull.Value ? "" : dr1[144].ToString(),
                                        IdArticuloIdentificado = dr1[145] == DBNull.Value ? 0 : (long)dr1[145]
                                    });
                                }
                            }
                            // The budget-assignment Id is parsed from text. A positive value
                            // attaches a reference carrying only that Id.
                            detalle.AsignacionPresupuestoProyectoDetalle = Convert.ToInt64(dr[327].ToString()) > 0 ? new Core.AsignacionPresupuestoProyectoDetalle()
                            {
                                Id = Convert.ToInt64(dr[327].ToString())
                            } : null;

                            // The detail joins the sale only after its series entries and budget
                            // assignment are set.
                            venta.Detalle.Add(detalle);
                        }


                        // Invoices paid by this document are gathered across rows and repeats are
                        // removed by Id. Each entry keeps a back reference to the sale.
                        if ((int)dr1[493] > 0)
                        {
                            if (venta.FacturasComplementoPago == null)
                            {
                                venta.FacturasComplementoPago = new List<FacturaComplementoPago>();
                            }
                            if (venta.FacturasComplementoPago.Where(cc => cc.Id == (int)dr1[493]).Count() == 0)
                            {
                                venta.FacturasComplementoPago.Add(new FacturaComplementoPago()
                                {
                                    Id = (int)dr1[493],
                                    Serie = dr1[494].ToString(),
                                    Folio = (long)dr1[495],
                                    ImportePagado = (decimal)dr1[496],
                                    TipoComprobante = new TipoComprobanteVentaDTO()
                                    {
                                        Id = (int)dr1[497]
                                    },
                                    Sucursal = new SucursalDTO()
                                    {
                                        Id = (int)dr1[498]
                                    },
                                    Venta = venta
                                });
                            }
                        }


                        // Taxes on a row attach to the last detail added, not to a detail looked
                        // up by the row's detail Id. The list holds at least one entry here
                        // because the first row always adds a detail.
                        var detalleCapturado = venta.Detalle[venta.Detalle.Count - 1];

                        // The tax is added only when its Id is present and not yet in that
                        // detail's list. Each numeric field defaults to 0 and each text field to
                        // "".
                        if (dr1[146] != DBNull.Value)
                        {
                            if (detalleCapturado.Impuestos == null)
                            {
                                detalleCapturado.Impuestos = new List<VentaImpuesto>();
                            }
                            if (detalleCapturado.Impuestos.Where(cc => cc.Id == (long)dr1[146]).Count() == 0)
                            {
                                detalleCapturado.Impuestos.Add(new VentaImpuesto()
                                {
                                    Detalle = detalleCapturado,
                                    Id = (long)dr1[146],
                                    Numero = dr1[147] == DBNull.Value ? 0 : (int)dr1[147],
                                    IdImpuesto = dr1[148] == DBNull.Value ? 0 : (int)dr1[148],
                                    Tasa = dr1[149] == DBNull.Value ? 0 : (decimal)dr1[149],
                                    Importe = dr1[150] == DBNull.Value ? 0 : (decimal)dr1[150],
                                    Base = dr1[151] == DBNull.Value ? 0 : (decimal)dr1[151],
                                    Tipo = dr1[152] == DBNull.Value ? "" : dr1[152].ToString(),
                                    IncluidoEnPrecio = dr1[153] != DBNull.Value && (bool)dr1[153],
                                    NombreImpuesto = dr1[154] == DBNull.Value ? "" : dr1[154].ToString(),
                                    Impuesto = dr1[155] == DBNull.Value ? null : new ImpuestoTipo()
                                    {
                                        Id = (int)dr1[155]
                                    },
                                    ImpuestoId = dr1[156] == DBNull.Value ? 0 : (int)dr1[156]
                                });
                            }
                        }

                        // Carta-porte lines belong to the sale, not to a detail. They need a
                        // non-null, positive Id, and the article and unit Ids are unboxed
                        // directly.
                        if (dr1[231] != DBNull.Value)
                        {
                            if (long.Parse(dr1[231].ToString()) > 0)
                            {
                                if (venta.DetalleCartaPorte == null)
                                {
                                    venta.DetalleCartaPorte = new List<VentaDetalleCartaPorte>();
                                }
                                if (venta.DetalleCartaPorte.Where(cc => cc.Id == (long)dr1[231]).Count() == 0)
                                {
                                    venta.DetalleCartaPorte.Add(new VentaDetalleCartaPorte()
                                    {
                                        Id = (long)dr1[231],
                                        Cantidad = dr1[232] == DBNull.Value ? 0 : (decimal)dr1[232],
                                        Peso = dr1[233] == DBNull.Value ? "" : dr1[233].ToString(),
                                        Marca = dr1[234] == DBNull.Value ? "" : dr1[234].ToString(),
                                        ValorDeclarado = dr1[235] == DBNull.Value ? "" : dr1[235].ToString(),
                                        Descripcion = dr1[236] == DBNull.Value ? "" : dr1[236].ToString(),
                                        Articulo = new ArticuloCartaPorte()
                                        {
                                            Id = (long)dr1[237],
                                            Clave = dr1[238] == DBNull.Value ? "" : dr1[238].ToString()
                                        },
                                        UnidadMedida = new UnidadMedida()
                                        {
                                            Id = (int)dr1[239],
                                            Abreviacion = dr1[240] == DBNull.Value ? "" : dr1[240].ToString()
                                        }
                                    });
                                }
                            }
                        }



                        // Extra labelled values ("Otros") are collected per sale and repeats are
                        // removed by Id.
                        if (dr1[157] != DBNull.Value)
                        {
                            if (venta.Otros == null)
                            {
                                venta.Otros = new List<VentaOtro>();
                            }
                            if (venta.Otros.Where(cc => cc.Id == (long)dr1[157]).Count() == 0)
                            {
                                venta.Otros.Add(new VentaOtro()
                                {
                                    Venta = venta,
                                    Id = (long)dr1[157],
                                    Etiqueta = dr1[158] == DBNull.Value ? "" : dr1[158].ToString(),
                                    Tipo = dr1[159] == DBNull.Value ? 0 : (int)dr1[159],
                                    Valor = dr1[160] == DBNull.Value ? "" : dr1[160].ToString()
                                });
                            }
                        }

                        // Carta-porte labels are gathered the same way. Column 163 is not read.
                        if (dr1[161] != DBNull.Value)
                        {
                            if (venta.EtiquetasCartaPorte == null)
                            {
                                venta.EtiquetasCartaPorte = new List<VentaCartaPorte>();
                            }
                            if (venta.EtiquetasCartaPorte.Where(cc => cc.Id == (long)dr1[161]).Count() == 0)
                            {
                                venta.EtiquetasCartaPorte.Add(new VentaCartaPorte()
                                {
                                    Venta = venta,
                                    Id = (long)dr1[161],
                                    Etiqueta = dr1[162] == DBNull.Value ? "" : dr1[162].ToString(),
                                    Tipo = dr1[164] == DBNull.Value ? 0 : (int)dr1[164]
                                });
                            }
                        }


                        // Affected documents are collected by Id. Folio and amount are 0 and the
                        // series is "" when NULL.
                        if (dr1[165] != DBNull.Value)
                        {
                            if (venta.VentaAfecta == null)
                            {
                                venta.VentaAfecta = new List<VentaAfecta>();
                            }
                            if (venta.VentaAfecta.Where(cc => cc.Id == (long)dr1[165]).Count() == 0)
                            {
                                venta.VentaAfecta.Add(new VentaAfecta()
                                {
                                    Venta = venta,
                                    Id = (long)dr1[165],
                                    Folio = dr1[166] == DBNull.Value ? 0 : (long)dr1[166],
                                    Importe = dr1[168] == DBNull.Value ? 0 : (decimal)dr1[168],
                                    Serie = dr1[169] == DBNull.Value ? "" : dr1[169].ToString()
                                });
                            }
                        }



                        #endregion

                        #region Pagos
                        // Payments are collected once per payment Id and then never updated from
                        // later rows.
                        if (dr1[126] != DBNull.Value)
                        {
                            if (venta.Pagos == null)
                            {
                                venta.Pagos = new List<VentaPago>();
                            }
                            if (venta.Pagos.Where(cc => cc.Id == (long)dr1[126]).Count() == 0)
                            {
                                // FechaVencimiento is rewritten each time a new payment appears,
                                // so the last new payment decides it. A payment without a due date
                                // falls back to the emission date, which is always set above.
                                venta.FechaVencimiento = dr1[133] != DBNull.Value ? (DateTime)dr1[133] : venta.FechaEmision.Value;

                                // Each payment may carry cheque, terminal or deposit data. Each of
                                // these is created only when its own long Id is positive, and its
                                // inner fields are unboxed without NULL checks.
                                venta.Pagos.Add(new VentaPago()
                                {
                                    Id = (long)dr1[126],
                                    Condicion = dr1[127] == DBNull.Value ? null : new FormaPago()
                                    {
                                        Id = (int)dr1[127],
                                        Clave = (int)dr1[128],
                                        Nombre = dr1[129].ToString()
                                    },
                                    Metodo = dr1[130] == DBNull.Value ? null : new MetodoPago()
                                    {
                                        Id = (int)dr1[130],
                                        Clave = (int)dr1[131],
                                        Nombre = dr1[132].ToString()
                                    },
                                    IdConfirmacionDeposito = (long)dr1[624],
                                    Vencimiento = dr1[133] != DBNull.Value ? (DateTime?)dr1[133] : null,
                                    Importe = (decimal)dr1[134],
                                    Digitos = dr1[137] == DBNull.Value ? "" : dr1[137].ToString(),
                                    DatosCheque = (long)dr1[447] > 0 ? new SuperADMINISTRADOR.Core.DatosCheque()
                                    {
                                        Id = (long)dr1[447],
                                        NumeroCheque = dr1[448].ToString(),
                                        Banco = new Banco()
                                        {
                                            Id = (int)dr1[449],
                                        },
                                        Importe = (decimal)dr1[450],
                                        NumeroAutorizacion = dr1[451].ToString(),
                                        NumeroCuentaProteccion = dr1[452].ToString(),
                                        Fecha = (DateTime)dr1[465],
                                        Conciliado = (bool)dr1[466]
                                    } : null,
                                    DatosTerminal = (long)dr1[453] > 0 ? new SuperADMINISTRADOR.Core.DatosTerminal()
                                    {
                                        Id = (long)dr1[453],
                                        Banco = new Banco()
                                        {
                                            Id = (int)dr1[454],
                                        },
                                        CuentaBancaria = new CuentaBancaria()
                                        {
                                            Id = (int)dr1[455],
                                        },
                                        Metodo = new MetodoPagoIngreso()
                                        {
                                            Id = (int)dr1[456],
                                        },
                                        Terminal = new TerminalBancaria()
                                        {
                                            Id = (int)dr1[457],
                                        },
                                        Importe = (decimal)dr1[458],
                                        Conciliado = (bool)dr1[467]
                                    } : null,
                                    DatosDeposito = (long)dr1[459] > 0 ? new DatosDeposito()
                                    {
                                        Id = (long)dr1[459],
                                        Banco = new Banco()
                                        {
                                            Id = (int)dr1[460],
                                        },
                                        CuentaBancaria = new CuentaBancaria()
                                        {
                                            Id = (int)dr1[461],
                                        },
                                        Referencia = dr1[462].ToString(),
                                        Fecha = (DateTime)dr1[463],
                                        Importe = (decimal)dr1[464],
                                        Conciliado = (bool)dr1[468],
                                    } : null
                                });
                            }
                        }
                        #endregion

                        // Related CFDIs need a positive long Id. The relation type is built with
                        // Id, key and name from the same row.
                        if ((long)dr1[413] > 0)
                        {
                            if (venta.CfdisRelacionados == null)
                            {
                                venta.CfdisRelacionados = new List<VentaCfdiRelacionado>();
                            }
                            if (venta.CfdisRelacionados.Where(cc => cc.Id == (long)dr1[413]).Count() == 0)
                            {
                                venta.CfdisRelacionados.Add(new VentaCfdiRelacionado()
                                {
                                    Venta = venta,
                                    Id = (long)dr1[413],
                                    Uuid = dr1[414].ToString(),
                                    TipoRelacion = new c_TipoRelacion()
                                    {
                                        Id = (int)dr1[416],
                                        Clave = dr1[417].ToString(),
                                        Nombre = dr1[418].ToString()
                                    }
                                });
                            }
                        }

                        // Payment complement details are added only when the complement header was
                        // built from the first row. Otherwise these columns are ignored.
                        if (venta.ComplementoPago != null)
                        {
                            if ((int)dr1[436] > 0)
                            {
                                if (venta.ComplementoPago.Detalle == null)
                                {
                                    venta.ComplementoPago.Detalle = new List<ComplementoPagoDetalle>();
                                }
                                if (venta.ComplementoPago.Detalle.Where(cc => cc.Id == (int)dr1[436]).Count() == 0)
                                {
                                    venta.ComplementoPago.Detalle.Add(new ComplementoPagoDetalle()
                                    {
                                        Id = (int)dr1[436],
                                        Uuid = dr1[437].ToString(),
                                        Serie = dr1[438].ToString(),
                                        Folio = dr1[439].ToString(),
                                        MonedaDR = dr1[440].ToString(),
                                        TipoCambioDR = dr1[441].ToString(),
                                        MetodoDePagoDR = dr1[442].ToString(),
                                        NumeroParcialidad = (int)dr1[443],
                                        ImpSaldoAnterior = (decimal)dr1[444],
                                        ImpPagado = (decimal)dr1[445],
                                        ImpSaldoInsoluto = decimal.Parse(dr1[446].ToString()),
                                    });
                                }
                            }
                        }

                        // Manually entered paid invoices are collected by Id. The outstanding
                        // balance is parsed from text, while the other amounts are unboxed.
                        if ((int)dr1[511] > 0)
                        {
                            if (venta.FacturasComplementoPagoManual == null)
                            {
                                venta.FacturasComplementoPagoManual = new List<FacturaComplementoPagoManual>();
                            }
                            if (venta.FacturasComplementoPagoManual.Where(cc => cc.Id == (int)dr1[511]).Count() == 0)
                            {
                                venta.FacturasComplementoPagoManual.Add(new FacturaComplementoPagoManual()
                                {
                                    Id = (int)dr1[511],
                                    Serie = dr1[512].ToString(),
                                    Folio = dr1[513].ToString(),
                                    ImporteAnterior = (decimal)dr1[514],
                                    ImportePagado = (decimal)dr1[515],
                                    ImporteSaldoInsoluto = decimal.Parse(dr1[516].ToString()),
                                    NumeroParcialidad = (int)dr1[517],
                                    MetodoPagoDR = dr1[518].ToString(),
                                    MonedaDR = dr1[519].ToString(),
                                    Uuid = dr1[520].ToString()
                                });
                            }
                        }

                        // Any row with a positive kilo total overwrites the previous value, so the
                        // last such row wins.
                        if ((decimal)dr1[613] > 0)
                        {
                            venta.TotalCantidadKilos = (decimal)dr1[613];
                        }
                    }
                }
            }

            if (venta != null)
            {
                if (EsIXVITEC())
                {
                    // NumeroProgresivo is a string, so the default string comparer sorts the lines
                    // as text. For example "10" comes before "9". Detail keeps the script's row
                    // order unless EsIXVITEC() returns true.
                    venta.Detalle = venta.Detalle.OrderBy(f => f.NumeroProgresivo).ToList();
                }
                // After the loop every detail has a non-null tax list, even one that no row gave a
                // tax for. Callers can then iterate Impuestos without a null check.
                foreach (VentaDetalle ventaDetalle in venta.Detalle)
                {
                    var detalle = ventaDetalle;
                    if (detalle.Impuestos == null)
                    {
                        detalle.Impuestos = new List<VentaImpuesto>();
                    }
                }
                // Pagos is guaranteed non-null for a loaded sale. The other lazily created lists
                // can still be null.
                if (venta.Pagos == null)
                {
                    venta.Pagos = new List<VentaPago>();
                }
            }

            // Foreign-trade and Brinovo addenda data are loaded through their own services after the
            // row loop. Their Ids were kept from the first row at lines 57 and 58. An Id of 0
            // means the document has none.
            if (idComercioExterior > 0)
            {
                // venta is non-null here, because these Ids become positive only after the first
                // row has created it.
                venta.ComplementoComercioExterior = servComercioExterior.FindById(idComercioExterior);
            }
            if (idAddendaBrinovo > 0)
            {
                venta.AddendaBrinovo = servAddendaBrinovo.FindById(idAddendaBrinovo);
            }
            // Each detail with a customs number has every known form of that number removed from
            // its description, and the canonical form is then appended once. This way reopening a
            // sale never stacks copies.
            if (venta != null && venta.Detalle != null)
            {
                //Revisión si los detalles de las ventas existentes tienen los pedimentos 33 insertados en la descripción
                foreach (var item in venta.Detalle)
                {
                    // Details with an empty customs number keep their description untouched.
                    if (!string.IsNullOrEmpty(item.NumeroPedimento33))
                    {
                        // This form uses a real newline character followed by " Número Pedimento
                        // SAT:" and the number exactly as stored.
                        string stringToSearch1 = "\n Número Pedimento SAT:" + item.NumeroPedimento33;
                        if (item.Descripcion.IndexOf(stringToSearch1) != -1)
                        {
                            item.Descripcion = item.Descripcion.Replace(stringToSearch1, "");
                        }
                        // This form has a literal backslash followed by the letter n instead of a
                        // newline, so text holding the escaped two characters is also removed.
                        string stringToSearch2 = "\\n Número Pedimento SAT:" + item.NumeroPedimento33;
                        if (item.Descripcion.IndexOf(stringToSearch2) != -1)
                        {
                            item.Descripcion = item.Descripcion.Replace(stringToSearch2, "");
                        }
                        // This form collapses each pair of spaces in the number to one. Example: a
                        // stored "21  47  3" is searched as "21 47 3".
                        string stringToSearch3 = "\n Número Pedimento SAT:" + item.NumeroPedimento33.Replace("  ", " ");
                        if (item.Descripcion.IndexOf(stringToSearch3) != -1)
                        {
                            item.Descripcion = item.Descripcion.Replace(stringToSearch3, "");
                        }
                        //Solución a la apertura de las ventas timbradas
                        string stringToSearch4 = "\n Pedimento: " + item.NumeroPedimento33;
                        if (item.Descripcion.IndexOf(stringToSearch4) != -1)
                        {
                            item.Descripcion = item.Descripcion.Replace(stringToSearch4, "");
                        }

                        // The "Pedimento:" forms follow the same three patterns: real newline,
                        // literal backslash-n, and collapsed double spaces.
                        string stringToSearch5 = "\\n Pedimento: " + item.NumeroPedimento33;
                        if (item.Descripcion.IndexOf(stringToSearch5) != -1)
                        {
                            item.Descripcion = item.Descripcion.Replace(stringToSearch5, "");
                        }
                        // Example: number "21  47  3" and description "Perno\n Pedimento: 21 47 3"
                        // match only this collapsed form, leaving "Perno" before the append.
                        string stringToSearch6 = "\n Pedimento: " + item.NumeroPedimento33.Replace("  ", " ");
                        if (item.Descripcion.IndexOf(stringToSearch6) != -1)
                        {
                            item.Descripcion = item.Descripcion.Replace(stringToSearch6, "");
                        }
                        // When the description ends in a newline, its last two characters are cut.
                        // For a "\r\n" ending that removes both, and TrimEnd then strips any
                        // remaining trailing whitespace.
                        if (item.Descripcion.EndsWith("\n"))
                        {
                            item.Descripcion = item.Descripcion.Substring(0, item.Descripcion.Length - 2);
                        }
                        item.Descripcion = item.Descripcion.TrimEnd();
                        // The canonical text is appended after the cleanup. For "Perno" and number
                        // "21  47  3" the result is "Perno\n Número Pedimento SAT:21  47  3",
                        // which the first search removes again on the next load.
                        string nuevoPedimentoAInsertar = "\n Número Pedimento SAT:" + item.NumeroPedimento33;
                        item.Descripcion += nuevoPedimentoAInsertar;
                    }
                }
            }
            // The result is null when the script returned nothing. Otherwise it is the sale with
            // its lists built as above.
            return venta;
        }
    }
}
