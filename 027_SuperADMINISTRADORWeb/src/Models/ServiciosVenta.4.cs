/*
 * Handles sale advances (anticipos) and cancellations with the SAT, the Mexican tax authority. It
 * lists advances that still have a balance, from both emitted documents and migrated records, and
 * builds a new advance invoice from an existing sale by folding its lines into one line. It also
 * lists advance-return amounts, checks whether a document is cancelled, and finds and sends
 * pending SAT cancellations through the company's PAC credentials. Each method fetches its
 * collaborator services from the Spring context by name, then runs raw SQL through
 * IServiciosBaseDatos. Some queries use the current NHibernate transaction for sm.currentDataBase
 * and others use sm.cadenaConexion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Web.Mvc;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using VelleLio.Base.View;
using System.ServiceModel.Configuration;
using VelleLio.Base.Utils;
using System.Configuration;
using VelleLio.Base.Handlers;
using System.Data;
using VelleLio.Base.Security;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        long _idVenta = 0;
        PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();
        bool _esVentaPaquete = false;
        bool _esProcesoProduccion = false;
        int _posicionExistencia = 12;


        /// <summary>
        /// Keeps the sale DAO both in the base class and in _DAO, and keeps the payment DAO in
        /// _VPDAO.
        /// </summary>
        public ServiciosVenta(IVentaDAO dao,IVentaPagoDAO vpdao)
            : base(dao)
        {
            _DAO = dao;
            _VPDAO = vpdao;
        }

        /// <summary>
        /// Returns advances with a positive remaining balance for one client and company. Emitted
        /// advance documents come first, then migrated advances flagged with EsMigracion. Neither
        /// query has an ORDER BY, so the order within each group is whatever the database returns.
        /// </summary>
        public IList<AnticiposConSaldo> ObtenerAnticiposPorAplicar(int idCliente, int idEmpresa)
        {
            // Services come from the Spring context by object name on every call; with "as", a
            // missing or mismatched object gives null rather than a cast error.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iserviciosbasedatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            IList<AnticiposConSaldo> lista = new List<AnticiposConSaldo>();

            // The mapping below reads these 21 columns by position, so any added or reordered
            // column must be matched there. The four subqueries take form and method from the
            // payment row with the largest importe. Only non-cancelled advance documents of type
            // clave 30 with disponibleAnticipo above zero are kept.
            string sql = @"
                      select 
                      doc.uuid,
                      doc.id, 
                      suc.clave,
                      tcv.clave,
                      isnull(doc.serie,'') + cast(doc.folio as varchar),
                      doc.fechaEmision,
                      doc.totalComprobante,
                      doc.aplicadoAnticipo,
                      doc.disponibleAnticipo,--8
                      doc.idEmpresa,
                      doc.idSucursal,
                      doc.idDocumentoVenta,
                      isnull(doc.serie,''),
                      doc.folio,
                      (select top 1 p.idCondicion from tblDocumentosVentasEmitidosPagos p with(nolock) where p.iddocumentoventaemitido = doc.id order by p.importe desc),
					            (select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p with(nolock) where p.iddocumentoventaemitido = doc.id order by p.importe desc),
                      (select top 1 fp.nombre from tblDocumentosVentasEmitidosPagos p with(nolock) inner join tblFormasPago fp with(nolock) on fp.id = p.idCondicion where p.iddocumentoventaemitido = doc.id order by p.importe desc),
					            (select top 1 mp.nombre from tblDocumentosVentasEmitidosPagos p with(nolock) inner join tblMetodosPago mp with(nolock) on mp.id = p.idMetodoPago where p.iddocumentoventaemitido = doc.id order by p.importe desc),
                      isnull(mon.nombreSingular,''),
                      mon.tipoMoneda,
                      isnull(doc.tipoCambio,0)
                      from tblDocumentosVentasEmitidos doc with(nolock)
                      inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                      inner join tblMonedas mon with(nolock) on mon.id = doc.idmoneda
                      inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                      inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                      where isnull(doc.esAnticipo,0) = 1 and tdv.clave in (30) and doc.fechaCancelacion is null and doc.disponibleAnticipo > 0 and doc.idCliente = " + idCliente + " and doc.idEmpresa=" + idEmpresa + @"";

            // Runs inside the current transaction of sm.currentDataBase, not on a separate
            // connection.
            System.Data.DataTable dt = iserviciosbasedatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql);
            foreach (DataRow item in dt.Rows)
            {
                // The casts unbox exactly, so each SQL column type must match (int, bigint,
                // decimal, datetime). TipoCambio is kept only when TipoMoneda is not 1: tipoMoneda
                // 1 yields 0, while tipoMoneda 2 with rate 17.5 yields 17.5.
                lista.Add(new AnticiposConSaldo()
                {
                    Uuid = item[0].ToString(),
                    IdVenta = (long)item[1],
                    ClaveSucursal = (int)item[2],
                    TipoComprobante = (int)item[3],
                    SerieFolio = item[4].ToString(),
                    FechaEmision = (DateTime)item[5],
                    Total = (decimal)item[6],
                    AplicadoAnticipo = (decimal)item[7],
                    DisponibleAnticipo = (decimal)item[8],
                    IdEmpresa = (int)item[9],
                    IdSucursal = (int)item[10],
                    IdTipoComprobante = (int)item[11],
                    Serie = item[12].ToString(),
                    Folio = (long)item[13],

                    IdForma = (int)item[14],
                    IdMetodo = (int)item[15],
                    NombreForma = item[16].ToString(),
                    NombreMetodo = item[17].ToString(),
                    NombreMoneda = item[18].ToString(),
                    TipoMoneda = (int)item[19],
                    TipoCambio = (int)item[19] != 1 ? (decimal)item[20] : 0,
                });
            }

            // Migrated advances are padded with constants to the same 21-column shape: 0 for
            // comprobante type and type id, 1 for form and method ids, and 'migracion' for both
            // names. Total, Utilizado and Disponible fill the total, applied and available slots.
            sql = @"
                                  select 
                                  doc.uuid,
                                  doc.id, 
                                  suc.clave,
                                  0,
                                  isnull(doc.serie,'') + cast(doc.folio as varchar),
                                  doc.fechaEmision,
                                  doc.Total,
                                  doc.Utilizado,
                                  doc.Disponible,--8
                                  doc.idEmpresa,
                                  doc.idSucursal,
                                  0,
                                  isnull(doc.serie,''),
                                  doc.folio,
                                  1,
                                  1,
                                  'migracion',
                                  'migracion',
                                  isnull(mon.nombreSingular,''),
                                  mon.tipoMoneda,
                                  isnull(doc.tipoCambio,0)
                                  from tblAnticiposMigrados doc with(nolock) 
                                  inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                  inner join tblMonedas mon with(nolock) on mon.id = doc.idmoneda
                                  where doc.Disponible > 0 and doc.idCliente = " + idCliente + " and doc.idEmpresa=" + idEmpresa + @"";

            dt = iserviciosbasedatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), sql);
            foreach (DataRow item in dt.Rows)
            {
                // Same positional mapping as the first block. EsMigracion marks these rows, and
                // their IdTipoComprobante is always 0 from the query.
                lista.Add(new AnticiposConSaldo()
                {
                    EsMigracion = true,
                    Uuid = item[0].ToString(),
                    IdVenta = (long)item[1],
                    ClaveSucursal = (int)item[2],
                    TipoComprobante = (int)item[3],
                    SerieFolio = item[4].ToString(),
                    FechaEmision = (DateTime)item[5],
                    Total = (decimal)item[6],
                    AplicadoAnticipo = (decimal)item[7],
                    DisponibleAnticipo = (decimal)item[8],
                    IdEmpresa = (int)item[9],
                    IdSucursal = (int)item[10],
                    IdTipoComprobante = (int)item[11],
                    Serie = item[12].ToString(),
                    Folio = (long)item[13],

                    IdForma = (int)item[14],
                    IdMetodo = (int)item[15],
                    NombreForma = item[16].ToString(),
                    NombreMetodo = item[17].ToString(),
                    NombreMoneda = item[18].ToString(),
                    TipoMoneda = (int)item[19],
                    TipoCambio = (int)item[19] != 1 ? (decimal)item[20] : 0,
                });
            }

            return lista;
        }

        /// <summary>
        /// Builds and saves a new advance invoice from the sale idCopiar. It clones the sale, sets
        /// the given comprobante type and serie, and collapses all lines into one line for article
        /// idArticulo. It then assigns a folio, saves, updates the serie-folio record and posts a
        /// CXC charge. Returns the new sale id. If the client has no fiscal regime it throws
        /// CFDException before Save, so nothing is written.
        /// </summary>
        public long GenerarFacturaAnticipoDesdeComprobante(long idCopiar, int idTipoComp, string serie, long idArticulo, int idCuentaCXC, int idConceptoCargo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iserviciosbasedatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            IServiciosc_UsoCFDI serviciosUso = ctx.GetObject("Serviciosc_UsoCFDI") as IServiciosc_UsoCFDI;
            IServiciosMovimientoCXC ServiciosMovimientoCXC = ctx.GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;
            IServiciosSucursal subServiciosSucursal = ctx.GetObject("ServiciosSucursal") as IServiciosSucursal;
            IServiciosEmpresa subServiciosEmpresa = ctx.GetObject("ServiciosEmpresa") as IServiciosEmpresa;
            IServiciosc_RegimenFiscal regimenFiscal = ctx.GetObject("Serviciosc_RegimenFiscal") as IServiciosc_RegimenFiscal;

            IServiciosArticuloServicio articuloServicio = ctx.GetObject("ServiciosArticuloServicio") as IServiciosArticuloServicio;

            IServiciosSerieFolioDocumento ServiciosSerieFolioDocumento = ctx.GetObject("ServiciosSerieFolioDocumento") as IServiciosSerieFolioDocumento;

            Venta original = ObtenerVentaPorIdPantalla(idCopiar, sm.cadenaConexion, false);

            // Reads the client's UsoCFDI id straight from tblClientes; the (int) cast needs a
            // non-null value.
            int iClaveUso = (int)iserviciosbasedatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select idUsoCFDI from tblClientes with(nolock) where id = " + original.Cliente.Id);

            // A JSON round-trip clone, so later edits to result do not change original. Empresa
            // and Sucursal are then replaced with id-only DTOs.
            var result = Tools.ClonarJson<Venta>(original);
            result.ConductoEntrega = null;
            result.Empresa = new EmpresaDTO() { Id = original.Empresa.Id };
            result.Sucursal = new SucursalDTO() { Id = original.Sucursal.Id };
            result.TipoComprobanteVenta = new TipoComprobanteVenta() { Id = idTipoComp };
            result.Estado = true;
            result.UsoCfdi = serviciosUso.FindById(iClaveUso);
            result.Serie = serie;

            var target = result;


            // FechaEmision and HoraEmision get the same value, returned by the branch service for
            // the source sale's branch.
            target.FechaEmision = target.HoraEmision = subServiciosSucursal.ObtenerHoraSegunCodigoPostal(original.Sucursal.Id); result.Impreso = false;
            result.UsuarioElabora = new UsuarioDTO() { Id = int.Parse(sm.idUsuario) };
            
            // Stores the emission date as a yyyyMMdd integer; for example, day 5 of March in year
            // Y becomes the digits of Y followed by 0305.
            result.FechaEmisionEntero = int.Parse(result.FechaEmision.Value.ToString("yyyyMMdd"));
            result.UsuarioElaboraFecha = result.UsuarioElaboraHora = DateTime.Now;
            
            // Separate deep copy of the source lines, used as the material for the single new
            // line.
            IList<VentaDetalle> det = (IList<VentaDetalle>)JsonManager.ConvertJsonToObject(typeof(List<VentaDetalle>), JsonManager.ConvertObjectToJSON(original.Detalle, ""));
                                    
            result.Detalle = new List<VentaDetalle>();

            ArticuloServicio a = articuloServicio.BuscarArticuloPorEmpresaSucursal(idArticulo, true, false);

            // The first source line becomes the only line. It is pointed at the advance article
            // with its name, first unit and quantity 1. Its taxes are re-copied through JSON so
            // the list can take the other lines' taxes.
            result.Detalle.Add(det[0]);
            result.Detalle[0].Articulo = new ArticuloDTO() { Id = a.Id };
            result.Detalle[0].Descripcion = a.Nombre;
            result.Detalle[0].UnidadMedida1 = new UnidadMedida() { Id = a.UnidadMedidaUno.Id };
            result.Detalle[0].Cantidad1 = 1;
            result.Detalle[0].Impuestos = (IList<VentaImpuesto>)JsonManager.ConvertJsonToObject(typeof(List<VentaImpuesto>), JsonManager.ConvertObjectToJSON(result.Detalle[0].Impuestos, ""));
            int t = 0;

            // Skips index 0, which is already the base line, and folds every later line into it.
            // Taxes are appended with Id reset, PrecioBase grows by price times quantity, and
            // Subtotal and Total are added. Lines with subtotal 100/total 116 and 50/58 end as one
            // line of 150/174.
            foreach (VentaDetalle item in det)
            {
                if (t > 0)
                {
                    //Impuestos
                    foreach (var imp in item.Impuestos)
                    {
                        imp.Id = 0;
                        result.Detalle[0].Impuestos.Add(imp);
                    }                                        

                    result.Detalle[0].PrecioBase += item.PrecioBase * item.Cantidad1;
                    result.Detalle[0].Subtotal += item.Subtotal;
                    result.Detalle[0].Total += item.Total;
                }
                t++;
            }

            // The folio is fetched for this company, branch, comprobante type and serie before
            // saving.
            result.Folio = ObtenerFolioFacturaGeneral(result.Empresa.Id, result.Sucursal.Id, result.TipoComprobanteVenta.Id, result.Serie, false);

            // Ids here and on every child below are reset to 0, so no identifier from the source
            // sale is carried into the new record.
            result.Id = 0;

            // Sums tax importes whose Tipo is "G" over all lines; this value is overwritten with
            // the rounded total further down.
            result.TotalIvaTrasladadoSinFormula = result.Detalle.Sum(P => P.Impuestos.Where(X => X.Tipo == "G").Sum(I => I.Importe));

            // These Copia fields record which document the invoice came from: the source branch,
            // type, serie and folio.
            result.SucursalCopia = new SucursalDTO() { Id = original.Sucursal.Id };
            result.TipoComprobanteVentaCopia = new TipoComprobanteVenta() { Id = original.TipoComprobanteVenta.Id };
            result.SerieDocumentoCopia = original.Serie;
            result.FolioDocumentoCopia = original.Folio;

            if (result.DireccionFacturacion != null)
            {
                result.DireccionFacturacion.Id = 0;
            }

            // Re-links each line and tax to the new sale and clears their ids.
            foreach (var detalle in result.Detalle)
            {
                detalle.Id = 0;
                detalle.Venta = result;
                if (detalle.Impuestos != null)
                {
                    foreach (var impuesto in detalle.Impuestos)
                    {
                        impuesto.Id = 0;
                        // Amounts below 1 are reformatted to at most six decimals, for example
                        // 0.123456789 becomes 0.123457. Larger amounts are left unchanged.
                        if (impuesto.Importe < 1)
                        {
                            impuesto.Importe = decimal.Parse(impuesto.Importe.ToString("0.00####"));
                        }

                        impuesto.Detalle = detalle;
                    }
                }
            }
            // Every copied payment receives the full sum of line totals; with two payments, each
            // carries the whole amount.
            if (result.Pagos != null)
            {
                foreach (var pago in result.Pagos)
                {
                    pago.Id = 0;
                    pago.Venta = result;
                    pago.Importe = result.Detalle.Sum(P => P.Total); 
                }
            }
            if (result.Otros != null)
            {
                foreach (var otro in result.Otros)
                {
                    otro.Id = 0;
                    otro.Venta = result;
                }
            }

            result.TipoFormaPago = 1;

            // The advance starts fully unapplied: TotalAnticipo and DisponibleAnticipo both equal
            // TotalComprobante. That positive balance is what lets ObtenerAnticiposPorAplicar list
            // it.
            result.TotalComprobante = result.Total;

            result.EsAnticipo = true;
            result.TotalAnticipo = result.TotalComprobante;
            result.DisponibleAnticipo = result.TotalComprobante;
            // The comment text names the source serie and folio and ends with an HTML line break.
            result.TextoComentario = "Generada desde: " + original.Serie + original.Folio + "<br/>";

            // The stored tax and subtotal values are taken from the totals on result, with the tax
            // rounded to two decimals.
            result.TotalIvaTrasladadoSinFormula = Math.Round(result.TotalIvaTrasladado, 2);
            result.TotalSubtotalSinFormula = result.TotalSubtotal;

            // Replaces the PrecioBase built up in the folding loop with the sale subtotal, and
            // sets the pre-discount price to the same value.
            result.Detalle[0].PrecioBase = result.TotalSubtotal;
            result.Detalle[0].PrecioBaseAntesDescuento = result.TotalSubtotal;

            // The serie-folio setup is read before saving and reused after it. When the serie uses
            // the company certificate and PAC one is selected, CfdiPrueba follows the company's
            // test-data flag.
            SerieFolioDocumento serieFolioDocumento = ServiciosSerieFolioDocumento.ObtenerSerieFolioDocumentoImpresion(result.Empresa.Id, result.Sucursal.Id, result.TipoComprobanteVenta.Id, result.Serie);
            if (serieFolioDocumento.UtilizaCertificadoEmpresa)
            {
                Empresa e = ServiciosSerieFolioDocumento.ObtenerPacEmpresa(original.Empresa.Id);

                if (e.PacUnoSeleccionado)
                {
                    result.CfdiPrueba = e.UsarDatosPruebaPAC;
                }
            }

            // A client without a fiscal regime (0 after isnull) stops the process here with an
            // exception, before anything is saved.
            int idRegimenSAT = (int)iserviciosbasedatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(idRegimenSAT,0) from tblclientes with(nolock) where id = " + result.Cliente.Id);

            if (idRegimenSAT > 0)
            {
                result.Cliente.RegimenSAT = regimenFiscal.FindById(idRegimenSAT);
            }
            else
            {
                throw new VelleLio.CFD.CFDException("Debe de indicar el Régimen fiscal del Cliente, vaya al catálogo de Clientes.");
            }

            bool imprime = false;
            bool aplicarcostosestimados = false;
            bool esproduccion = false;
            bool usoant = true;

            // Saved with no explicit transaction, no printing, no estimated costs and no
            // production flag; the last flag is passed as true.
            result = Save(result, false, (SqlTransaction)null, imprime, aplicarcostosestimados, esproduccion, usoant);

            // Needs the saved result, so it must run after Save, using the serie-folio record read
            // earlier.
            ActualizarSerieFolioDocumento(result, serieFolioDocumento);


            object[] array = articuloServicio.ObtenerArticuloAnticipo(idArticulo);
            // Posts a "C" charge for the advance total. It is tied to the new sale id and the
            // source document's serie and folio, with a description built from the new serie and
            // folio.
            InsertaMovimientoCXC(result.Empresa.Id, result.Sucursal.Id, (DateTime)result.FechaEmision, idCuentaCXC, result.Cliente.Id, idConceptoCargo, original.Serie, original.Folio,
                                result.Total, result.Id, result.UsuarioElabora.Id, "C", "Cargo Anticipo " + result.Serie + result.Folio, true);

            return result.Id;
        }

        /// <summary>
        /// Returns the comprobante totals of non-cancelled advance-return documents for a client
        /// and company. The date filter applies only when both bounds are given. Dates compare as
        /// yyyyMMdd strings (style 112), so both arguments must be eight-digit strings in that
        /// form. BETWEEN includes both ends.
        /// </summary>
        public IList<VentaRegresoAnticipo> ObtenerRegresoAnticipos(int idCliente, int idEmpresa, string fechaInicio = "", string fechaFin="")
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iserviciosbasedatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            IList<VentaRegresoAnticipo> lista = new List<VentaRegresoAnticipo>();

            string sql = @"select 
                      doc.totalComprobante
                      from tblDocumentosVentasEmitidos doc with(nolock)
                      inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                      where tcv.esRegresoAnticipo = 1 and doc.fechaCancelacion is null and doc.idCliente = " + idCliente + " and doc.idEmpresa = " + idEmpresa + "";

            if (!string.IsNullOrEmpty(fechaInicio) && !string.IsNullOrEmpty(fechaFin))
            {
                // Single quotes in the bounds are doubled before they are placed inside the SQL
                // literals.
                sql += " and convert(varchar, doc.fechaemision, 112) between '" + fechaInicio.Replace("'", "''") + "' and '" + fechaFin.Replace("'", "''") + "'";
            }

            // Uses sm.cadenaConexion rather than the current transaction; a null table gives an
            // empty list.
            System.Data.DataTable dt = iserviciosbasedatos.ObtenerDataTable(sm.cadenaConexion, sql);
            if (dt != null)
            {
                foreach (DataRow item in dt.Rows)
                {
                    lista.Add(new VentaRegresoAnticipo()
                    {
                        Importe = (decimal)item[0],
                    });
                }
            }

            return lista;
        }

        /// <summary>
        /// Reports whether sale idVenta has a cancellation date. Any scalar other than DBNull.Value
        /// counts as cancelled.
        /// </summary>
        public bool EstaCanceladoComprobante(long idVenta)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iserviciosbasedatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            

            string sql = string.Format("select fechaCancelacion from tblDocumentosVentasEmitidos with(nolock) where id = " + idVenta);

            object fC = iserviciosbasedatos.ExecuteScalar(sm.cadenaConexion, sql);

            int nFC = fC == DBNull.Value ? 0 : 1;

            return nFC == 1 ? true : false;
        }

        /// <summary>
        /// Lists documents from every company that are flagged PendienteEnvioCancelacionSAT = 1 and
        /// have a non-negative total, ordered by serie and folio.
        /// </summary>
        public IList<VentaCancelarSAT> ObtenerComprobantesPendientesCancelarSAT()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos iserviciosbasedatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            string sql = @"select uuid,emp.rfc, doc.id, idMotivoCancelacionSAT, isnull(uuidSustitucion,''), totalComprobante, isnull(doc.serie,''), doc.folio from tblDocumentosVentasEmitidos doc with(nolock) inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa where PendienteEnvioCancelacionSAT  = 1 and totalComprobante >=0 order by doc.serie, doc.folio";
            var dt = iserviciosbasedatos.ObtenerDataTable(sm.cadenaConexion, sql);

            IList<VentaCancelarSAT> lista = new List<VentaCancelarSAT>();

            foreach (DataRow dr in dt.Rows)
            {
                // Keeps only the first row for each UUID; two rows with the same UUID yield one
                // entry. This check scans the whole list for each row.
                if (lista.Where(P => P.UUID == dr[0].ToString()).Count() == 0)
                {
                    lista.Add(new VentaCancelarSAT()
                    {
                        UUID = dr[0].ToString(),
                        RfcEmisor = dr[1].ToString(),
                        IdVenta = (long)dr[2],
                        IdMotivoCancelacion = (int)dr[3],
                        UUIDSistituye = dr[4].ToString(),
                        SerieFolio = dr[6].ToString() + dr[7].ToString()
                    });
                }               
            }

            return lista;
        }

        /// <summary>
        /// Sends each listed UUID to the SAT for cancellation and writes the outcome back to the
        /// items and to the table. All items use the company and credentials found from the first
        /// item's RFC, so an empty list throws at listaCancelar[0]. A failure on one item does not
        /// stop the rest. The same list is returned with ErrorCancelacion filled.
        /// </summary>
        public IList<VentaCancelarSAT> CancelarDirectoSAT(IList<VentaCancelarSAT> listaCancelar)
        {

            StringBuilder sb = new StringBuilder();


            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa subIServiciosEmpresa = ctx.GetObject("ServiciosEmpresa") as IServiciosEmpresa;
            IServiciosBaseDatos iserviciosbasedatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IServiciosSerieFolioDocumento serviciosSerieFolioDocumento = ctx.GetObject("ServiciosSerieFolioDocumento") as IServiciosSerieFolioDocumento;

            int pac = 0;
            string usuarioPAC = "";
            string passPac = "";

            PathSettings pathRetenciones = (PathSettings)ConfigurationManager.GetSection("pathSettings");

            int idEmpresa = subIServiciosEmpresa.ObtenerEmpresaPorRFC(listaCancelar[0].RfcEmisor).Id;

            Empresa e = serviciosSerieFolioDocumento.ObtenerPacEmpresa(idEmpresa);
            // PAC one is preferred over PAC two. If neither is selected, user and password stay
            // empty strings. The password is sent Base64-encoded.
            if (e.PacUnoSeleccionado)
            {
                pac = e.Pac;
                usuarioPAC = e.UsuarioPac;
                passPac = EncryptionHelper.Base64Encode(e.UsuarioPassPac);
            }
            else if (e.PacDosSeleccionado)
            {
                pac = e.Pac2;
                usuarioPAC = e.UsuarioPac2;
                passPac = EncryptionHelper.Base64Encode(e.UsuarioPassPac2);
            }

            // Certificate and key paths are built from the pathSettings SystemUrl plus a fixed
            // folder and the company's stored file names.
            string archivoCer = pathRetenciones.SystemUrl + "CertificadosEmpresas_SAT\\" + e.Certificado;
            string archivoKey = pathRetenciones.SystemUrl + "CertificadosEmpresas_SAT\\" + e.ClavePrivada;
            string contrasenaKey = e.ContrasenaClavePrivada;

            foreach (VentaCancelarSAT item in listaCancelar)
            {
                try
                {
                    // The motive id is padded to two digits, so 2 becomes "02". A fixed provider
                    // name is passed along with the credentials and certificate files.
                    VelleLio.CFD.Documentos.ComprobanteFiscalBase.CancelarDirectoSAT(item.UUID, item.RfcEmisor, "VelleLio.CFDI.PAC_SW", usuarioPAC, passPac, contrasenaKey, archivoCer, archivoKey, DateTime.Now, item.IdMotivoCancelacion.ToString("00"), "");

                    // Only a successful call clears the pending flag, inside the current
                    // transaction.
                    iserviciosbasedatos.ExecuteNonQuery("update tblDocumentosVentasEmitidos set PendienteEnvioCancelacionSAT = 0 where id = " + item.IdVenta, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    
                    item.ErrorCancelacion = "Cancelado correctamente"; 
                }
                catch (Exception ex)
                {
                    // On failure the flag stays set, so the document appears again in the pending
                    // list. The error message, with quotes doubled, is saved in
                    // errorCancelacionSATDespues.
                    iserviciosbasedatos.ExecuteNonQuery("update tblDocumentosVentasEmitidos set errorCancelacionSATDespues = '" + (ex.Message ?? "").Replace("'", "''") + "' where id = " + item.IdVenta, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    item.ErrorCancelacion = ex.Message;
                }
            }

            return listaCancelar;
        }        
    }
}
