/*
 * Defines AJAX actions of the sales controller; each returns a JsonDataResult with a JSON or plain
 * text body. Each action resolves its services by name from the Spring application context, then
 * either calls those services or runs SQL through the database service. The session object `sm`
 * supplies the connection string, the current database and the user and branch data used for
 * logging. Actions that change data run inside the NHibernate transaction the helper keeps for
 * `sm.currentDataBase`. Failures are mostly turned into a `success:false` or "0" response rather
 * than rethrown.
 */
using System;
using System.Web;
using System.Linq;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using System.Data;
using VelleLio.Base.ActionFilters;
using VelleLio.CFDI.Core.Interfaces;
using VelleLio.Base.Utils;
using VelleLio.Base.Handlers;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {

        [SessionPerRequestFilter]
        public ActionResult ValidarComprobanteCopiado(int idTipo, string serie, long folio, bool esamsarentasalida = false, int idEmp = 0, int idSuc = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

            string message = servVenta.ValidarComprobanteCopiado(idTipo, serie, folio, esamsarentasalida, idEmp, idSuc, false);

            return new JsonDataResult(message);

        }

        [SessionPerRequestFilter]
        public ActionResult ActualizarFormaPago(long idVenta, string jsonPagos, int idSerie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviceBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IServiciosVentaPago servvp = (IServiciosVentaPago)ctx.GetObject("ServiciosVentaPago");


            SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            IList<VentaPago> ventasPagos = (IList<VentaPago>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(IList<VentaPago>), jsonPagos);

            try
            {
                // Existing payment rows go first, so the saves below leave only the posted
                // payments rather than adding them to the old ones.
                serviceBase.ExecuteNonQuery("delete tblDocumentosVentasEmitidosPagos where idDocumentoVentaEmitido = " + idVenta, trans);

                foreach (VentaPago vp in ventasPagos)
                {
                    // Resetting the id makes each payment save as a new row; the stub Venta
                    // carries only the id needed to link it to the sale.
                    vp.Id = 0;
                    vp.Venta = new Venta() { Id = idVenta };
                    servvp.Save(vp);
                }

                // These three deletes use `idSerie` and `folio`, not `idVenta`, so they clear
                // deposit slips, terminal cash-cut movements and cheques recorded under that
                // series and folio.
                string delSQL = string.Format("delete tblFichasDepositoCajaGeneral where idSerie = {0} and folio = {1}", idSerie, folio);
                string delSQL2 = string.Format("delete tblMovimientosTerminalCorteCaja where idSerie = {0} and folio = {1}", idSerie, folio);
                string delSQL3 = string.Format("delete tblChequesCajaGeneral where idSerie = {0} and folio = {1}", idSerie, folio);

                serviceBase.ExecuteNonQuery(delSQL, trans);
                serviceBase.ExecuteNonQuery(delSQL2, trans);
                serviceBase.ExecuteNonQuery(delSQL3, trans);

            }
            catch
            {
                // Rolls back every delete and save done above within this transaction before
                // reporting failure.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false}");
            }

            return new JsonDataResult("{success:true}");

        }

        [SessionPerRequestFilter]
        public ActionResult ConsultarFacturaResguardo(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos factue = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Doubling each single quote keeps the series text inside the quoted SQL literal; a
            // null series becomes an empty string.
            string serieSegura = (serie ?? string.Empty).Replace("'", "''");

            // `isnull(...,0)` yields 0, read as false, when no document matches.
            bool facturaEnResguardo = (bool)factue.ExecuteScalar(sm.cadenaConexion, "select isnull((select esResguardo from tblDocumentosVentasEmitidos with(nolock) where idEmpresa = " + idEmp
                                                                                     + " and idSucursal = " + idSuc + " and idDocumentoVenta = " + idTipoComp
                                                                                     + " and serie = '" + serieSegura + "' and folio = " + folio + "),0)");

            return new JsonDataResult(facturaEnResguardo.ToString());
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerRemisionesDeFactura(int idEmp, int idSuc, int idTipoComp, string serie, long folio)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servicio = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosBaseDatos serviceBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The invoice id found here is the value that the remissions' `idVentaCopiada` must
            // equal.
            long idFactura = servicio.BuscarIdVentaPorEmpresaSucursal(idEmp, idSuc, idTipoComp, serie, folio, false);

            // Keeps documents delivered by the company itself whose document type has clave 21.
            // The column order (id, series, folio, requested sum, delivered sum) is what the row
            // indexes below rely on.
            string sql = @"select 
                          doc.id, 
                          isnull(doc.serie,''), 
                          folio,
                          (select sum(det.cantidad1) from tblDocumentosVentasEmitidosDetalle det with(nolock) where det.idDocumentoVentaEmitido = doc.id),
                          (select sum(det.cantidadEntregada) from tblDocumentosVentasEmitidosDetalle det with(nolock) where det.idDocumentoVentaEmitido = doc.id)
                           from tblDocumentosVentasEmitidos doc  with(nolock)
                           inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta 
                           inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                          where doc.entregarPorNuestraCuenta = 1 and tdv.clave = 21 and doc.idVentaCopiada = " + idFactura;

            DataTable table = serviceBase.ObtenerDataTable(sm.cadenaConexion, sql);

            IList<VentaRemisionada> lstVentaRemisionada = new List<VentaRemisionada>();

            foreach (DataRow row in table.Rows)
            {
                // Each column is read by position and cast directly, so the SQL column order and
                // types must stay in step with these casts.
                lstVentaRemisionada.Add(new VentaRemisionada() { Id = (long)row[0], Serie = row[1].ToString(), folio = (long)row[2], CantidadSolicitada = (decimal)row[3], CantidadEntregada = (decimal)row[4] });

            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstVentaRemisionada, ""));

        }

        [SessionPerRequestFilter]
        public ActionResult GuardarTipoCambioAutomatico(string fecha, int idMoneda, decimal tipoCambioVenta, int tipo)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosTipoCambio servTCambio = (IServiciosTipoCambio)ctx.GetObject("ServiciosTipoCambio");
            // `fecha` is parsed with the current culture. Going through the short date string
            // removes the time of day, so the lookup compares on the date alone.
            DateTime fech = DateTime.Parse(fecha);   
            string fechaS = fech.ToShortDateString();
            IList<TipoCambio> tiposCambio = servTCambio.ObtenerTipoCambioPorMonedaFecha(idMoneda, Convert.ToDateTime(fechaS));
         
            if (tiposCambio.Count > 0)
            {

                if (tipo == 1)
                {
                    // When several records exist for the day, only the first one returned is
                    // updated.
                    tiposCambio[0].Venta = tipoCambioVenta;
                }
                else
                {
                    tiposCambio[0].Compra = tipoCambioVenta;
                }
                servTCambio.Update(tiposCambio[0]);
            }
            else
            {
                if (tipo == 1)
                {
                    // A new record takes the parsed `fech`, including any time part, and sets only
                    // one of the two rates.
                    servTCambio.Save(new TipoCambio() { Fecha = fech, Venta = tipoCambioVenta, Moneda = new Moneda() { Id = idMoneda } });
                }
                else
                {
                    servTCambio.Save(new TipoCambio() { Fecha = fech, Compra = tipoCambioVenta, Moneda = new Moneda() { Id = idMoneda } });

                }
      
            }


            IServiciosBitacora servBita = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");

            // The log text formats the new value as "##,##0.00##", so 17.5 becomes "17.50" and
            // 1234.5 becomes "1,234.50". Only `tipo` 2 shows a COMPRA value here, so any `tipo`
            // other than 1 or 2 logs "No Cambio" for both rates.
            Bitacora bita = new Bitacora(int.Parse(sm.idEmpresa), sm.nombreEmpresa, int.Parse(sm.idSucursal), sm.nombreSucursal, int.Parse(sm.idUsuario), sm.nombreUsuario, "TipoCambio",
                EnumTipoMovimiento.Cambio, "Se modifico el Tipo de Cambio y quedo en :  VENTA : " + (tipo == 1 ? tipoCambioVenta.ToString("##,##0.00##") : "No Cambio" ) + " COMPRA : " + (tipo == 2 ? tipoCambioVenta.ToString("##,##0.00##") : "No Cambio"));

            // The log entry is written only when the session has a connection string.
            if (!string.IsNullOrEmpty(sm.cadenaConexion))
            {
                servBita.GrabarBitacora(bita, sm.cadenaConexion.ToString(), true);
            }

            return new JsonDataResult("{success:true}");

        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerPacsSL()
        {
            IList<ConsultaGenerica> lstPacs = new List<ConsultaGenerica>();

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosVenta servVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

            ListPACSection pacs = servVenta.obtenerPACs();

            foreach (PACSettings pac in pacs.List)
            {
                ConsultaGenerica pacGener = new ConsultaGenerica();

                pacGener.Clave = pac.Id.ToString();
                pacGener.ClaveNombre = pac.Id.ToString() + " " + pac.Nombre;
                pacGener.EstaBaja = false;
                pacGener.Id = pac.Id;
                pacGener.Nombre = pac.Nombre;
                // Extra is set to "user|password" for the test account only when both values are
                // present; otherwise it stays at its default.
                if (!String.IsNullOrEmpty(pac.UsuarioPrueba) && !String.IsNullOrEmpty(pac.ContrasenaPrueba))
                {
                    pacGener.Extra = pac.UsuarioPrueba + "|" + pac.ContrasenaPrueba;
                }
          

                lstPacs.Add(pacGener);
            }
            // The cast and ToList produce a concrete List for the serializer.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstPacs.Cast<ConsultaGenerica>().ToList(), string.Empty));
        
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerVigenciaSerieSL(int iEmpresa, int iSucursal, int iDocumento, string strSerie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosSerieFolioDocumento servSerieFolioDoc = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            try
            {
                string strCadenaVigencia = servSerieFolioDoc.ObtenerVigenciaSerie(iEmpresa, iSucursal, iDocumento, strSerie, true);

                // The validity text is placed between single quotes as is, so a quote inside it
                // ends the message value early.
                return new JsonDataResult("{success:true, message: '" + strCadenaVigencia +"'}");
            }
            catch
            {
                return new JsonDataResult("{success:false, message: ''}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerEsquemaComprobante(long idComprobante)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosVenta servVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            IServiciosSerieFolioDocumento servSerieFoilo = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");

            Venta facturaB = servVenta.ObtenerVentaPorId(idComprobante, sm.cadenaConexion);

            if (facturaB != null)
            {
                // The series setup is located by the sale's company, branch, voucher type and
                // series text.
                SerieFolioDocumento docSerie = servSerieFoilo.ObtenerSeriePorEmpresaSucursal(facturaB.Empresa.Id, facturaB.Sucursal.Id, facturaB.TipoComprobanteVenta.Id, facturaB.Serie);
                if (docSerie != null)
                {
                    return new JsonDataResult(docSerie.Esquema.Clave.ToString());
                }
                else
                {  return new JsonDataResult("0");  }
            }

            return new JsonDataResult("0");
        }

        [TransaccionSinBloqueos]
        public ActionResult BuscarEsquemaSerie(int idEmp, int idSuc, int idTipoComp, string serie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos serviceBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // `clave` starts at 0, so a failure before the assignment still sends "0" from the
            // catch block.
            int clave = 0;
            try
            {
               string serieSegura = (serie ?? string.Empty).Replace("'", "''");

               // The scalar result is cast to int, so a null result or a non-int value throws and
               // ends in the catch.
               clave = (int)serviceBase.ExecuteScalar(sm.cadenaConexion, "select ser.id, esq.clave from tblSeriesFoliosDocumentos ser with(nolock) inner join tblEsquemasCFDs esq with(nolock) on ser.idEsquema = esq.id where idEmpresa = " + idEmp
                                                                      + " and idSucursal = " + idSuc + " and idTipoDocto = " + idTipoComp + " and serie = '" + serieSegura + "'");

              
               return new JsonDataResult(clave.ToString());
            }
            catch
            {
               return new JsonDataResult(clave.ToString());
            }

        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerEsquema(int id)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEsquemaCFD serviesquema =
                (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEsquemaCFD)ctx.GetObject("ServiciosEsquemaCFD");

            EsquemaCFD item = serviesquema.FindById(id);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(item, string.Empty));
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarAddendaClienteSL(int cliente)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCFD serviceCFD = (IServiciosCFD)ctx.GetObject("ServiciosCFD");
            IServiciosCliente serviceCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");

            string ClassAddenda = serviceCliente.ObtenerNombreAddendaCliente(cliente);

            // A null or empty class name means no addenda, so the CFD service is not called.
            if (ClassAddenda != null && ClassAddenda != "")
            {
                VelleLio.Infraestructure.Core.Addenda addenda = serviceCFD.ObtenerAddenda(ClassAddenda);

                return new JsonDataResult(JsonManager.ConvertObjectToJSON(addenda, ""));
            }

            return new JsonDataResult("");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerPrecioBaseSL(int empresa, int sucursal, string claveArticulo, int idCliente, string fecha, decimal cantidad)
        {
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();

                IServiciosArticuloServicio serviceArticulo = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
                IServiciosSucursal servicesSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
                IServiciosBaseDatos serviceBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                IServiciosArticuloImpuestoAplicable serviceArtImpoAplica = (IServiciosArticuloImpuestoAplicable)ctx.GetObject("ServiciosArticuloImpuestoAplicable");


                bool utilizaListaPrecio = false;
                SqlTransaction trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

                // The price-list setting is read for the company and branch as received, before
                // they can be replaced below.
                object casillaUtilizaListaPrecio = serviceBase.ObtenerDiversos(empresa, sucursal, "UtilizaListadePrecio", trans);

                if (casillaUtilizaListaPrecio != null)
                {
                    if (Convert.ToBoolean(casillaUtilizaListaPrecio.ToString()))
                    {
                        utilizaListaPrecio = true;
                    }
                }

                Sucursal sucursalCat = servicesSucursal.ObtenerSucursalCatalogos(sucursal);

                // When the branch draws on another company's and branch's catalogs, the article
                // lookups below use those catalog owners instead. Both codes must be set for the
                // swap to happen.
                if (sucursalCat.CodigoCatalogoEmpresa != null && sucursalCat.CodigoCatalogoSucursal != null)
                {
                    empresa = sucursalCat.CodigoCatalogoEmpresa.Id;
                    sucursal = sucursalCat.CodigoCatalogoSucursal.Id;
                }

               
                string fechaAplicarPrecio = fecha;

                // `fecha` must be day/month/year with '/' separators. A "dd/MM/yyyy" string gives
                // the day from part 0, the month from part 1 and the year from part 2; any other
                // shape throws and returns `success:false`.
                int diaPrecio = int.Parse(fechaAplicarPrecio.Split('/')[0]);
                int mesPrecio = int.Parse(fechaAplicarPrecio.Split('/')[1]);
                int anioPrecio = int.Parse(fechaAplicarPrecio.Split('/')[2]);

                long idArticulo = serviceArticulo.ObtenerIdArticulo(empresa, sucursal, claveArticulo);

                // The quantity is passed in because the price service takes it into account along
                // with the date.
                decimal precioBase = serviceArticulo.ObtenerPrecioBase(idArticulo, new DateTime(anioPrecio, mesPrecio, diaPrecio), cantidad);

                ArticuloImpuestoAplicable artImpoAplica = null;
                
                if (utilizaListaPrecio)
                {
                    // With price lists on, the tax comes from the list entry, and an id of 0 or
                    // less leaves the tax null.
                    int idArticuloImpuesto = serviceArticulo.ObtenerImpuestoLista(idArticulo);
                    
                    if (idArticuloImpuesto > 0)
                    {
                        artImpoAplica = serviceArtImpoAplica.FindById(idArticuloImpuesto);
                    }

                   
                }
                else
                {
                    // Without price lists, the tax is the one that applies to the article on the
                    // requested date.
                    artImpoAplica = serviceArticulo.ObtenerArticuloImpuestoAplicable(idArticulo, new DateTime(anioPrecio, mesPrecio, diaPrecio));
                }

                PorcentajeDescuento porDescuento = null;
              

                // The price is joined using decimal.ToString under the current culture, so its
                // decimal separator depends on the server's culture.
                return new JsonDataResult("{success:true,message:'" +  precioBase + "|" + (artImpoAplica == null ? string.Empty : JsonManager.ConvertObjectToJSON(artImpoAplica, "")) + "|" + (porDescuento == null ? string.Empty : JsonManager.ConvertObjectToJSON(porDescuento, "")) + "'}");
            }
            catch
            {
                return new JsonDataResult("{success:false}");
            }
        }
    }
}
