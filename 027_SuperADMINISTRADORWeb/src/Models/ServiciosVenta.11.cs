/*
 * Reassigns the people tied to an emitted sales document and looks up sales documents by company,
 * branch, document type, series and folio. Each method resolves its collaborators by name from the
 * Spring context on every call. Raw SQL runs through ServiciosBaseDatos inside the current
 * transaction of sm.currentDataBase, while the HQL lookups go through _DAO. The reassignment
 * method reads the document's original values, applies its updates and audit record in that shared
 * transaction, and ends by writing one log entry. The private cartera method decides from flags on
 * the sales account and document type whether to create a receivable movement.
 */
#region LIBRERIAS

using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Web;
using System.Web.Hosting;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Sockets;
#endregion LIBRERIAS

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase que implementa operaciones que proporcionen interacción con entidades del tipo Venta
    /// </summary>
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, Int64>, IServiciosVenta
    {
        /// <summary>
        /// Permite cambiar el vendedor y/o trabajador a un comprobante
        /// </summary>
        /// <param name="idTrabajador"></param>
        /// <param name="idVendedor"></param>
        /// <param name="idComprobante"></param>
        /// <param name="entregarPorNuestraCuenta"></param>
        public void ActualizarComprobanteVendedorTrabajador(int idTrabajador, int idVendedor, int idAtendio, Int64 idComprobante, Boolean entregarPorNuestraCuenta, int idCobrador, string conn)
        {
            // Collaborators are looked up by their registered object names on each call, so a bean
            // registered under a different name fails here with a cast or lookup error before any
            // SQL runs.
            Spring.Context.IApplicationContext obj = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBitacora servBitacora = (IServiciosBitacora)obj.GetObject("ServiciosBitacora");
            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)obj.GetObject("ServiciosBaseDatos");
            IServiciosTipoComprobanteVenta servTipoCompVenta = (IServiciosTipoComprobanteVenta)obj.GetObject("ServiciosTipoComprobanteVenta");
            IServiciosMovimientoInventario servMovimientosInventario = (IServiciosMovimientoInventario)obj.GetObject("ServiciosMovimientoInventario");

            // Every read and write below passes this transaction, so the updates join the caller's
            // unit of work and the reads see its uncommitted changes.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Read before the updates so the log message can tell whether the delivery flag
            // changed. Unboxing to Boolean requires that the document exists and the column is not
            // NULL.
            Boolean entregarPorNuestraCuentaOriginal = (Boolean)ServiciosBaseDatos.ExecuteScalar(trans, "select entregarPorNuestraCuenta from tblDocumentosVentasEmitidos with(nolock) where id = " + idComprobante);
            // Builds the printable folio for the log, for example serie "A" and folio 125 give
            // "A125", while a NULL serie becomes an empty prefix and gives "125".
            string Qfolio = (string)ServiciosBaseDatos.ExecuteScalar(trans, "select isnull(serie,'') + CONVERT(varchar(10), folio)  from tblDocumentosVentasEmitidos with(nolock) where id =  " + idComprobante);

            // Placeholders are out of order on purpose: {3} is the document id and {4}/{5} are the
            // flag and cobrador. An idAtendio or idCobrador of 0 or less is written as SQL NULL,
            // but idVendedor and idTrabajador are written as passed, including 0.
            ServiciosBaseDatos.ExecuteNonQuery(string.Format("update tblDocumentosVentasEmitidos with(rowlock) set idVendedor = {0}, idTrabajador = {1}, idAtendio = {2}, entregarPorNuestraCuenta = {4}, idCobrador = {5} where id = {3}",
                                                                idVendedor,
                                                                idTrabajador,
                                                                idAtendio > 0 ? idAtendio.ToString() : "null",
                                                                idComprobante,
                                                                entregarPorNuestraCuenta?"1":"0",
                                                                idCobrador > 0 ? idCobrador.ToString() : "null" 
                                                              ), trans);

            // Applies the same values to the document referenced by idVentaCanceladaRojo of this
            // one. When that column is NULL, the subquery matches no row and nothing is updated.
            ServiciosBaseDatos.ExecuteNonQuery(string.Format("update tblDocumentosVentasEmitidos with(rowlock) set idVendedor = {0}, idTrabajador = {1}, idAtendio = {2}, entregarPorNuestraCuenta = {4}, idCobrador = {5} where id = (select idVentaCanceladaRojo from tblDocumentosVentasEmitidos with(nolock) where id = {3})",
                                                                idVendedor,
                                                                idTrabajador,
                                                                idAtendio > 0 ? idAtendio.ToString() : "null",
                                                                idComprobante,
                                                                entregarPorNuestraCuenta ? "1" : "0",
                                                                idCobrador > 0 ? idCobrador.ToString() : "null"
                                                              ), trans);

            //Actualiza Cobrador en los Movimientos Cxc Cobros
            if (idCobrador > 0)
            { 
                // Runs only for a positive cobrador, so clearing the cobrador on the document
                // leaves the CXC detail rows with their previous cobrador.
                ServiciosBaseDatos.ExecuteNonQuery("update tblMovimientosCXCDetalle with(rowlock) set idCobrador = "+idCobrador+" where idVenta = "+idComprobante, trans);
            }

            //Actualiza el trabajador del comprobante de egreso por anticipo
            if (idTrabajador > 0) {

                // isnull turns a missing anticipo link into 0, which the following check skips;
                // the scalar goes through ToString and Int64.Parse, so any integer column type is
                // accepted.
                Int64 idCompPorAnticipo = Int64.Parse(ServiciosBaseDatos.ExecuteScalar(trans, "select isnull(idegresoanticipo,0) from tblDocumentosVentasEmitidos with(nolock) where id = " + idComprobante).ToString());

                if(idCompPorAnticipo > 0)
                {
                    // Only the trabajador is copied to the anticipo egress document; vendedor,
                    // atendió and cobrador stay as they were there.
                    ServiciosBaseDatos.ExecuteNonQuery(string.Format("update tblDocumentosVentasEmitidos with(rowlock) set idTrabajador = {0} where id = {1}", idTrabajador, idCompPorAnticipo), trans);
                }
            }
            
            //Si el comprobante maneja Carga y Entrega y lo estan regresando a no entregar por nuestra cuenta
            //Se actualiza la tabla tblDocumentosVentasEmitidosDetalle para reconsiderar todos los puntos de entrega
            //asociados a ese comprobante.
            int idComp = (int)ServiciosBaseDatos.ExecuteScalar(trans, "select iddocumentoventa from tblDocumentosVentasEmitidos with(nolock) where id = " + idComprobante);
            // Company and branch are taken from the document itself rather than from the session,
            // so the configuration lookups below match the document's own branch.
            int idEmpresa = (int)ServiciosBaseDatos.ExecuteScalar(trans, "select idEmpresa from tblDocumentosVentasEmitidos with(nolock) where id = " + idComprobante);
            int idSucursal = (int)ServiciosBaseDatos.ExecuteScalar(trans, "select idSucursal from tblDocumentosVentasEmitidos with(nolock) where id = " + idComprobante);

            Boolean EstaActivoDiversosVentasCyE = false;
            object objDiversosVentasCyE = ServiciosBaseDatos.ExecuteScalar(trans, string.Format("select valor from tblConfiguracionGlobal with(nolock) where idEmpresa = {0} and idSucursal = {1} and campo = '{2}'", idEmpresa, idSucursal, "DiversosVentasManejaCargaEntrega"));
            // A missing configuration row counts as disabled. Convert.ToBoolean on a string
            // accepts only "True" or "False" in any case, so a stored value such as "1" throws
            // FormatException.
            EstaActivoDiversosVentasCyE = objDiversosVentasCyE != null && Convert.ToBoolean(objDiversosVentasCyE.ToString());

            Boolean EstaActivoDiversosVentasCyC=false;
            // A second, differently named setting is read; it governs the branch where the
            // document is marked for our own delivery, while the previous one governs the opposite
            // branch.
            object objDiversosVentasCyC = ServiciosBaseDatos.ExecuteScalar(trans, string.Format("select valor from tblConfiguracionGlobal with(nolock) where idEmpresa = {0} and idSucursal = {1} and campo = '{2}'", idEmpresa, idSucursal, "DiversosVentasManejaCargaYEntrega"));
            EstaActivoDiversosVentasCyC = objDiversosVentasCyC != null && Convert.ToBoolean(objDiversosVentasCyC.ToString());

            //Si el comprobante tiene definida la Contracuenta de Inventario...
            TipoComprobanteVenta tipoCompVenta = servTipoCompVenta.ObtenerTipoComprobanteParaMovimientoInventario(idComp);

            // When the document type has both a second inventory contra account and a second
            // contra concept, the detail rows are left untouched and only the header changes above
            // apply.
            if (tipoCompVenta.SegundaContraCuentaInventario != null && tipoCompVenta.SegundoContraConceptoInventario != null)
            { 
            }
            else
            { 
                if (entregarPorNuestraCuenta)
                {
                    // Marking the document for our own delivery resets every detail line to
                    // nothing delivered and nothing remaining, unless the second setting is
                    // enabled.
                    if(!EstaActivoDiversosVentasCyC)
                        ServiciosBaseDatos.ExecuteNonQuery("update det set det.cantidadEntregada = 0, det.importeRestanteEntregar = 0 from tblDocumentosVentasEmitidosDetalle det with(rowlock) inner join tblDocumentosVentasEmitidos doc with(rowlock) on doc.id = det.idDocumentoVentaEmitido where doc.id = " + idComprobante, trans);
                }
                else
                {
                    // Turning own delivery off marks each line as fully delivered, with
                    // cantidadEntregada equal to cantidad1 and importeRestanteEntregar equal to
                    // subtotal, unless the first setting is enabled.
                    if(!EstaActivoDiversosVentasCyE)
                        ServiciosBaseDatos.ExecuteNonQuery("update det set det.cantidadEntregada = det.cantidad1, det.importeRestanteEntregar = det.subtotal from tblDocumentosVentasEmitidosDetalle det with(rowlock) inner join tblDocumentosVentasEmitidos doc with(rowlock) on doc.id = det.idDocumentoVentaEmitido where doc.id = " + idComprobante, trans);
                }
            }

            // Starts as a single space so the description reads "...Trabajador del Comprobante"
            // when the flag is unchanged.
            string mensaje = " ";
            if (entregarPorNuestraCuentaOriginal != entregarPorNuestraCuenta)
            {
                mensaje = " y se cambio el estatus de [Entregar por Nuestra Cuenta]";
            }
            // Company and branch for the log come from the HTTP session, not from the document, so
            // an active web session with both keys is required or int.Parse and the session access
            // throw.
            Bitacora objBitacora = new Bitacora
            {
                Catalogo = "ActualizaVendedorTrabajador",
                Fecha = DateTime.Now,
                Descripcion = "Se actualizó Vendedor y/o Trabajador" + mensaje + " del Comprobante : " + Qfolio,
                IdEmpresa = int.Parse(HttpContext.Current.Session["idEmpresa"].ToString()),
                NombreEmpresa = sm.nombreEmpresa.ToString(),
                IdSucursal = int.Parse(HttpContext.Current.Session["idSucursal"].ToString()),
                NombreSucursal = sm.nombreSucursal.ToString(),
                IdUsuario = int.Parse(sm.idUsuario.ToString()),
                NombreUsuario = sm.nombreUsuario.ToString(),
                TipoMovimiento = EnumTipoMovimiento.Cambio,
            };
            // The log entry is written with the session's connection string from sm.
            servBitacora.GrabarBitacora(objBitacora, sm.cadenaConexion.ToString(), true);
        }

        /// <summary>
        /// Permite buscar los datos de una factura
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="idSuc"></param>
        /// <param name="idTipoComp"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <returns></returns>
        public object[] BuscarDatosFacturaChequePagare(Int32 idEmp, Int32 idSuc, Int32 idTipoComp, string serie, Int64 folio)
        {
            // The CXC service is resolved here but only used in the non-empty serie branch.
            Spring.Context.IApplicationContext obj = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoCXC servMovimientoCxC = (IServiciosMovimientoCXC)obj.GetObject("ServiciosMovimientoCXC");

            object[] compVenta = null;
            // A null or empty serie is matched with "is null". In this branch the total is not
            // rounded and element 4 keeps the literal 0 from the query instead of a balance.
            if (string.IsNullOrEmpty(serie))
            {
                // The returned array holds cliente id, emission date, cancellation date, total and
                // a placeholder at index 4. Only documents with a non-negative total qualify,
                // which excludes negative-total documents with the same folio.
                compVenta =
                      (object[])
                      _DAO.FindObjectByQuery(
                              string.Format(
                                  "select v.Cliente.Id,v.FechaEmision, v.FechaCancelacion, v.TotalComprobante,0 from Venta v where v.Empresa.Id = {0} and v.Sucursal.Id = {1} and v.TipoComprobanteVenta.Id = {2} and v.Serie is null and v.Folio = {3} and v.TotalComprobante>=0 order by v.Id",
                                  idEmp, idSuc, idTipoComp, folio), new string[0], new object[0]);
            }
            else
            {
                // Single quotes in serie are doubled before being embedded in the HQL string
                // literal.
                ArrayList arreglo = (ArrayList)_DAO.FindObjectsByQuery(
                            string.Format(
                                "select v.Cliente.Id,v.FechaEmision, v.FechaCancelacion, v.TotalComprobante,0 from Venta v where v.Empresa.Id = {0} and v.Sucursal.Id = {1} and v.TipoComprobanteVenta.Id = {2} and v.Serie = '{3}' and v.Folio = {4} and v.TotalComprobante>=0 order by v.Id",
                                idEmp, idSuc, idTipoComp, serie.Replace("'", "''"), folio), 1);
                // With no matching row, compVenta stays null and the caller receives null.
                if (arreglo != null)
                {
                    if (arreglo.Count > 0)
                    {
                        // Only the first row of the list is used; the query orders by Id, so that
                        // is the lowest matching Id.
                        compVenta = (object[])arreglo[0];
                        //recupera importe y guarda redonde a 2 decimales.
                        compVenta[3] = Math.Round((decimal)compVenta[3], 2);
                        //recupera saldo
                        compVenta[4] = servMovimientoCxC.ObtenerSaldoPorComprobante(idEmp, idSuc, serie, folio, 0, 0, false);
                    }
                }
            }

            // The result is null when nothing matched, otherwise a five-element array whose last
            // slot is the saldo in the serie branch or 0 otherwise.
            return compVenta;
        }

        /// <summary>
        /// Permite BuscarDatosFacturaPendienteCobro
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="idSuc"></param>
        /// <param name="idTipoComp"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <returns></returns>
        public object[] BuscarDatosFacturaPendienteCobro(Int32 idEmp, Int32 idSuc, Int32 idTipoComp, string serie, Int64 folio)
        {
            // Same lookup rules as BuscarDatosFacturaChequePagare, but returns ten values and
            // computes no balance.
            object[] compVenta = null;
            if (string.IsNullOrEmpty(serie))
            {
                // Element order is cliente id, cliente clave, cliente nombre, emission date,
                // cancellation date, total, trabajador id, tipo forma pago, PagoA of the sales
                // account and the document id at index 9.
                compVenta =
                      (object[])
                      _DAO.FindObjectByQuery(
                              string.Format(
                                  "select v.Cliente.Id,v.Cliente.Clave, v.Cliente.Nombre,v.FechaEmision, v.FechaCancelacion, v.TotalComprobante, v.Trabajador.Id, v.TipoFormaPago, v.CuentaVenta.PagoA, v.Id from Venta v where v.Empresa.Id = {0} and v.Sucursal.Id = {1} and v.TipoComprobanteVenta.Id = {2} and v.Serie is null and v.Folio = {3} and v.TotalComprobante>=0 order by v.Id",
                                  idEmp, idSuc, idTipoComp, folio), new string[0], new object[0]);
            }
            else
            {
                // Serie quotes are doubled; apart from the serie condition the HQL matches the
                // empty-serie query, so both branches return arrays with the same layout.
                ArrayList arreglo = (ArrayList)_DAO.FindObjectsByQuery(
                            string.Format(
                                "select v.Cliente.Id,v.Cliente.Clave, v.Cliente.Nombre,v.FechaEmision, v.FechaCancelacion, v.TotalComprobante, v.Trabajador.Id, v.TipoFormaPago,v.CuentaVenta.PagoA, v.Id from Venta v where v.Empresa.Id = {0} and v.Sucursal.Id = {1} and v.TipoComprobanteVenta.Id = {2} and v.Serie = '{3}' and v.Folio = {4} and v.TotalComprobante>=0 order by v.Id",
                                idEmp, idSuc, idTipoComp, serie.Replace("'", "''"), folio), 1);
                // No matching rows leaves compVenta null.
                if (arreglo != null)
                {
                    if (arreglo.Count > 0)
                    {
                        compVenta = (object[])arreglo[0];
                    }
                }
            }

            // A null return means no non-negative document matched the company, branch, type,
            // serie and folio.
            return compVenta;
        }

        /// <summary>
        /// Método encargado de determinar si la cancelación de un comprobante puede o no modificar la cartera de clientes
        /// </summary>
        /// <param name="venta"></param>
        private void ModificarCarteraClientes(Venta venta, string fechaCancelacion = null)
        {
            // Receives the sale being cancelled; the cancellation date argument is not read by
            // this method.
            Spring.Context.IApplicationContext obj = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosTipoComprobanteVenta servicioTipoCompVenta = (IServiciosTipoComprobanteVenta)obj.GetObject("ServiciosTipoComprobanteVenta");
            IServiciosMovimientoCXC servicioMovimientoCXC = (IServiciosMovimientoCXC)obj.GetObject("ServiciosMovimientoCXC");
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)obj.GetObject("ServiciosBaseDatos");
            IServiciosTipoComprobanteVenta servTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)obj.GetObject("ServiciosTipoComprobanteVenta");

            //1.- Verifica que la Cuenta de Venta no genere cartera o que si la genere si el tipo de comprobante CXC lo especifica
            if (venta.CuentaVenta != null)
            {
                // noGeneraCartera defaults to false when NULL. The scalar is unboxed directly, so
                // a sales account id with no row would throw here.
                Boolean esPreRuta = (Boolean)servBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(noGeneraCartera,0) from tblcuentasventas with(nolock) where id = " + venta.CuentaVenta.Id);

                // Under this condition the meaning of the flag is inverted for every document type
                // whose traspaso type clave is not 10; for clave 10 the stored value is used as
                // is.
                if (EsIXVITEC())
                {
                    int tipo = servTipoComprobanteVenta.ObtenerTipoComprobanteTraspaso(venta.TipoComprobanteVenta.Id).Tipo.Clave;
                    if (tipo != 10)
                    {
                        esPreRuta = !esPreRuta;
                    }
                }

                //si la cuenta de venta no genera cartera
                if (esPreRuta)
                {
                    // A sales account that does not generate cartera is overridden only when the
                    // document type has SiempreGenerarCarteraCXC set; otherwise the method returns
                    // without creating any movement.
                    Boolean carteraEnVenta = (Boolean)servBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull(SiempreGenerarCarteraCXC,0) from tblTiposComprobantesVentas with(nolock) where id = " + venta.TipoComprobanteVenta.Id);
                    if (!carteraEnVenta)
                    {
                        return;
                    }
                }
            }

            // A sale without a sales account skips the checks above and always reaches this point.
            TipoComprobanteVenta tipoCompVenta = servicioTipoCompVenta.ObtenerTipoComprobanteCXC(venta.TipoComprobanteVenta.Id);
            ConceptoCargoAbonoCuentaPorCobrar conceptoCXC = tipoCompVenta.ConceptoxCobrar;
            CuentaDeCuentaPorCobrar cuentaCXC = tipoCompVenta.CuentaxCobrar;

            // A movement is generated only when the CXC document type has both a concept and an
            // account configured; if either is missing, the method ends silently.
            if (conceptoCXC != null)
            {
                if (cuentaCXC != null)
                {
                    // Sends a progress text over the socket keyed by the current session id, so
                    // this path needs an HTTP session.
                    CFSocketServer.EscribirSocket("Generando cartera...", HttpContext.Current.Session.SessionID);
                    GenerarMovimientoCuentaPorCobrar(venta, conceptoCXC, cuentaCXC, tipoCompVenta.Tipo.Clave);
                }
            }
        }

        /// <summary>
        /// Busca el Id de la venta por Empresa, Sucursal, Tipo de Comprobante, Serie, Folio y Cuenta de Venta
        /// </summary>
        /// <param name="comprobante">Concepto de Tipo de Comprobante Venta</param>
        /// <param name="folio">Folio del comprobante</param>
        /// <param name="serie">Serie del comprobante</param>       
        /// <returns>Id interno de la venta en la base de datos</returns>
        public Int64 BuscarIdVentaPorEmpresaSucursalCuentaVenta(int empresa, int sucursal, int comprobante, string serie, Int64 folio, int idCuentaVenta, bool esCancelada = false)
        {
            // Returns the id of the first document matching company, branch, type, serie, folio
            // and sales account with a non-negative total.
            Spring.Context.IApplicationContext obj = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)obj.GetObject("ServiciosBaseDatos");

            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The serie condition is spliced in as either " is null " or " = 'x'" with quotes
            // doubled, so serie "A" yields "doc.serie  = 'A'" and null or empty yields "doc.serie
            // is null ".
            Int64? idVenta = (Int64?)servBaseDatos.ExecuteScalar(trans, string.Format("select top 1 id from tbldocumentosventasemitidos doc with(nolock) where doc.idEmpresa= {0} and doc.idSucursal = {1} and doc.idDocumentoVenta = {2} and doc.serie {3} and doc.folio = {4} and doc.idCuentaVenta = {5} and doc.totalComprobante >= 0", empresa, sucursal, comprobante, string.IsNullOrEmpty(serie) ? " is null " : " = '" + serie.Replace("'", "''") + "'", folio, idCuentaVenta));


            // No match gives 0, so callers must treat 0 as "not found".
            return idVenta == null ? 0 : (Int64)idVenta;
        }

        /// <summary>
        /// Busca el Id de la venta por Empresa, Sucursal, Tipo de Comprobante, Serie y Folio
        /// </summary>
        /// <param name="comprobante">Concepto de Tipo de Comprobante Venta</param>
        /// <param name="folio">Folio del comprobante</param>
        /// <param name="serie">Serie del comprobante</param>       
        /// <returns>Id interno de la venta en la base de datos</returns>
        public Int64 BuscarIdVentaPorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie, Int64 folio, bool esCancelada = false)
        {
            // Lookup in two passes, first among documents with a non-negative total, then among
            // uncancelled ones of any total.
            Spring.Context.IApplicationContext obj = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)obj.GetObject("ServiciosBaseDatos");

            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Same filter as the sales-account variant, but without the sales account condition.
            Int64? idVenta = (Int64?)servBaseDatos.ExecuteScalar(trans, string.Format("select top 1 id from tbldocumentosventasemitidos doc with(nolock) where doc.idEmpresa= {0} and doc.idSucursal = {1} and doc.idDocumentoVenta = {2} and doc.serie {3} and doc.folio = {4} and doc.totalComprobante >= 0", empresa, sucursal, comprobante, string.IsNullOrEmpty(serie) ? " is null " : " = '" + serie.Replace("'", "''") + "'", folio));

            //Si no se encontró, busca el comprobante no cancelado sin importar su total.
            if (idVenta == null)
            {
                // The fallback reaches documents with a negative total as long as fechaCancelacion
                // is null, so a cancelled negative document is never returned.
                idVenta = (Int64?)servBaseDatos.ExecuteScalar(trans, string.Format("select top 1 id from tbldocumentosventasemitidos doc with(nolock) where doc.idEmpresa= {0} and doc.idSucursal = {1} and doc.idDocumentoVenta = {2} and doc.serie {3} and doc.folio = {4} and doc.fechaCancelacion is null", empresa, sucursal, comprobante, string.IsNullOrEmpty(serie) ? " is null " : " = '" + serie.Replace("'", "''") + "'", folio));

            }


            // Both passes empty gives 0.
            return idVenta == null ? 0 : (Int64)idVenta;
        }

        /// <summary>
        /// Finds a document by the document type's clave instead of its id by joining
        /// tblTiposComprobantesVentas on that clave.
        /// </summary>
        public Int64 BuscarIdVentaPorEmpresaSucursalMP(int empresa, int sucursal, int claveTipoDocto, string serie, Int64 folio, bool soloNoCanceladas = true)
        {
            Spring.Context.IApplicationContext obj = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)obj.GetObject("ServiciosBaseDatos");

            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The initial 0 is always overwritten by one of the two queries below.
            Int64? idVenta = 0;

            // With soloNoCanceladas true, only uncancelled documents match, whatever their total;
            // with false, the cancellation filter is replaced by a non-negative total filter, so
            // cancelled documents can match.
            if (soloNoCanceladas)
                idVenta = (Int64?)servBaseDatos.ExecuteScalar(trans, string.Format("select top 1 doc.id from tbldocumentosventasemitidos doc with(nolock) inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.clave = {2} where doc.idEmpresa= {0} and doc.idSucursal = {1} and doc.idDocumentoVenta = tcv.id and doc.serie {3} and doc.folio = {4} and doc.fechaCancelacion is null", empresa, sucursal, claveTipoDocto, string.IsNullOrEmpty(serie) ? " is null " : " = '" + serie.Replace("'", "''") + "'", folio));
            else
                idVenta = (Int64?)servBaseDatos.ExecuteScalar(trans, string.Format("select top 1 doc.id from tbldocumentosventasemitidos doc with(nolock) inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.clave = {2} where doc.idEmpresa= {0} and doc.idSucursal = {1} and doc.idDocumentoVenta = tcv.id and doc.serie {3} and doc.folio = {4} and doc.totalComprobante >= 0", empresa, sucursal, claveTipoDocto, string.IsNullOrEmpty(serie) ? " is null " : " = '" + serie.Replace("'", "''") + "'", folio));


            // A NULL scalar, meaning no matching document, maps to 0.
            return idVenta == null ? 0 : (Int64)idVenta; ;
        }

        public Venta ObtenerVentaPorParametrosNuevo(int idEmpresa, int idSucursal, int idComp, string serie, Int64 folio)
        {
            Venta rsp = null;
            StringBuilder query = new StringBuilder();
            query.Append(@"
            select 
            doc.id,
            det.id,
            imp.id,
            --Cabecera
            doc.serie,
            doc.folio, 
            doc.idConductoEntrega,
            doc.idMoneda,
            doc.idVendedor,
            doc.idTrabajador, 
            doc.tipoPago,
            doc.idCuentaVenta,
            doc.idTipoEntregaCliente,
            
            det.aduana,
            det.aduanaFecha,
            det.aduanaPedimento,
            det.idArticulo,
            det.cantidad1,
            det.cantidad2,
            det.codigoBarra,
            det.costo,
            det.costoVenta,
            det.idCuentaInventario,
            det.cuentaPredial,
            det.descuentoGlobalProrrateado,
            det.descuentoUnidadMedida1,
            det.descuentoUnidadMedida2,
            det.descuentoUnidadMedidaTotal,
            det.numeroDecimalesPrecio,
            det.ordenCompraCliente,
            det.ordenCompraFecha,
            det.precioBase,
            det.precioBaseantesIva,
            det.series,
            det.subtotal,
            det.subTotalAntesIva,
            det.subTotalCompleto,
            det.subTotalIeps,
            det.subTotalQueGravaIva,
            det.tipoCambio,
            det.tipoIeps,
            'A',
            det.total,
            (select isnull(sum(isnull(i.importe,0)),0) from tblDocumentosVentasEmitidosDetalleImpuestos as i with(nolock) where i.idDocumentoVentaEmitidoDetalle = det.id and i.tipo='G'),
            det.idUnidadMedida1,
            det.unidadMedida1Nombre,
            det.idUnidadMedida2,
            imp.base,
            imp.idImpuestoTipo,
            imp.importe,
            imp.idImpuesto,
            imp.impuestoId,
            imp.incluidoEnPrecio,
            imp.nombreImpuesto,
            imp.numero,
            imp.tasa,
            imp.tipo,
            art.nombre,
            art.nombreCorto,
            det.descripcion
            from tblDocumentosVentasEmitidosDetalle det with(nolock) 
            inner join tblDocumentosVentasEmitidos doc with(nolock) 
            on det.idDocumentoVentaEmitido = doc.id
            inner join tblDocumentosVentasEmitidosDetalleImpuestos imp with(nolock) 
            on imp.idDocumentoVentaEmitidoDetalle = det.id
            inner join tblArticulos art with(nolock) on art.id = det.idArticulo
            ");
            query.Append(string.Format(@" where doc.idempresa = {0} and doc.idsucursal = {1} and doc.idDocumentoVenta = {2} and doc.folio = {3}", idEmpresa, idSucursal, idComp, folio));
            query.Append(string.IsNullOrEmpty(serie) ? " and serie is null " : string.Format(" and serie = '{0}'", serie));

            


            return rsp;
        }

        

        /// <summary>
        /// Permite BuscarVentaPorEmpresaSucursal
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="sucursal"></param>
        /// <param name="comprobante"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <returns></returns>
        public Venta BuscarVentaPorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie, Int64 folio, bool esCancelada = false)
        {
            // Delegates to the DAO, passing the cancellation flag through unchanged.
            return _DAO.BuscarVentaPorEmpresaSucursal(empresa, sucursal, comprobante, serie, folio, esCancelada);
        }

        /// <summary>
        /// Permite ExisteVentaPorEmpresaSucursal
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="sucursal"></param>
        /// <param name="comprobante"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <returns></returns>
        public Boolean ExisteVentaPorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie, Int64 folio)
        {
            // Existence check delegated to the DAO with the same five keys used by the lookups
            // above.
            return _DAO.ExisteVentaPorEmpresaSucursal(empresa, sucursal, comprobante, serie, folio);
        }

        /// <summary>
        /// Permite BuscarVentaPorEmpresaSucursal
        /// </summary>
        /// <param name="empresa"></param>
        /// <param name="sucursal"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <returns></returns>
        public Venta BuscarVentaPorEmpresaSucursal(int empresa, int sucursal, string serie, Int64 folio)
        {
            // Overload without a document type; matching on company, branch, serie and folio alone
            // is left to the DAO.
            return _DAO.BuscarVentaPorEmpresaSucursal(empresa, sucursal, serie, folio);
        }
    }
}
