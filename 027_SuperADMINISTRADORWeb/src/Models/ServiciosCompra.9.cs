/*
 * Maps purchase report rows into product records and keeps accounts-payable movement details in
 * step with a saved purchase (series, folio, supplier invoice, totals). Also registers supplier
 * article codes, rolls up sold quantities on purchase requests, prints purchase labels to a PDF
 * with ActiveReports, and runs small lookups by id. Many methods get their collaborators from the
 * Spring context and run their SQL on the transaction NHibernateHelper returns for the current
 * database. ActualizaMovimientoCXP updates the abono detail first and then the payment details.
 * Label printing runs from ImprimirEtiquetaCompra to GenerarEtiquetaCompra, which reads formats
 * from the folder CarpetaEtiquetas returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using VelleLio.Base.Excepciones;
using System.IO;
using System.Configuration;
using VelleLio.Base.Handlers;

using SRDOC = DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Builds one record from a report row whose leading columns depend on tipoReporte. Each
        /// case sets index to the position of its group's last column, and the eleven common
        /// columns follow from index + 1. For example, type 2 reads columns 0–2, so the inventory
        /// account id is column 3 and Total is column 13. Types 1 and 9 read six leading columns,
        /// so Total is column 16. Type 3 reads only the series, so Total is column 11.
        /// </summary>
        private VentaProducto ObtenerCompraProducto(int tipoReporte, DataRow dr)
        {
            VentaProducto compraProducto = new VentaProducto();
            // For any tipoReporte outside 1–9 this stays -1, so the common columns are read from
            // column 0 onward.
            int index = -1;

            switch (tipoReporte)
            {
                case 1:
                    compraProducto.EmpresaId = Convert.ToInt32(dr[0]);
                    compraProducto.EmpresaClave = Convert.ToInt32(dr[1]);
                    compraProducto.EmpresaNombre = dr[2].ToString();
                    compraProducto.SucursalId = Convert.ToInt32(dr[3]);
                    compraProducto.SucursalClave = Convert.ToInt32(dr[4]);
                    compraProducto.SucursalNombre = dr[5].ToString();
                    index = 5;
                    break;
                case 2:
                    compraProducto.TipoComprobanteId = Convert.ToInt32(dr[0]);
                    compraProducto.TipoComprobanteClave = Convert.ToInt32(dr[1]);
                    compraProducto.TipoComprobanteNombre = dr[2].ToString();
                    index = 2;
                    break;
                case 3:
                    compraProducto.Serie = dr[0].ToString();
                    index = 0;
                    break;
                case 4:
                    compraProducto.CategoriaId = Convert.ToInt32(dr[0]);
                    compraProducto.CategoriaClave = Convert.ToInt32(dr[1]);
                    compraProducto.CategoriaNombre = dr[2].ToString();
                    index = 2;
                    break;
                case 5:
                    compraProducto.CuentaVentaId = Convert.ToInt32(dr[0]);
                    compraProducto.CuentaVentaClave = Convert.ToInt32(dr[1]);
                    compraProducto.CuentaVentaNombre = dr[2].ToString();
                    index = 2;
                    break;
                case 6:
                    // In this report the client columns can be NULL, and the client fields are
                    // then left at their defaults. The trailing columns still start at column 3.
                    if (dr[0] != DBNull.Value)
                    {
                        compraProducto.ClienteId = Convert.ToInt32(dr[0]);
                        compraProducto.ClienteClave = Convert.ToInt32(dr[1]);
                        compraProducto.ClienteNombre = dr[2].ToString();
                    }

                    index = 2;
                    break;
                case 7:
                    compraProducto.VendedorId = Convert.ToInt32(dr[0]);
                    compraProducto.VendedorClave = Convert.ToInt32(dr[1]);
                    compraProducto.VendedorNombre = dr[2].ToString();
                    index = 2;
                    break;
                case 8:
                    compraProducto.LineaId = Convert.ToInt32(dr[0]);
                    compraProducto.LineaClave = Convert.ToInt32(dr[1]);
                    compraProducto.LineaNombre = dr[2].ToString();
                    index = 2;
                    break;
                case 9:
                    compraProducto.GrupoTipoClienteId = Convert.ToInt32(dr[0]);
                    compraProducto.GrupoTipoClienteClave = Convert.ToInt32(dr[1]);
                    compraProducto.GrupoTipoClienteNombre = dr[2].ToString();
                    compraProducto.GrupoClienteId = Convert.ToInt32(dr[3]);
                    compraProducto.GrupoClienteClave = Convert.ToInt32(dr[4]);
                    compraProducto.GrupoClienteNombre = dr[5].ToString();
                    index = 5;
                    break;
            }

            // All common columns must be non-null: Convert.ToInt32 and Convert.ToDecimal throw on
            // DBNull.
            compraProducto.CuentaInventarioId = Convert.ToInt32(dr[index + 1]);
            compraProducto.CuentaInventarioClave = Convert.ToInt32(dr[index + 2]);
            compraProducto.CuentaInventarioNombre = dr[index + 3].ToString();
            compraProducto.ArticuloId = Convert.ToInt32(dr[index + 4]);
            compraProducto.ArticuloClave = dr[index + 5].ToString();
            compraProducto.ArticuloNombre = dr[index + 6].ToString();
            compraProducto.Existencia = Convert.ToDecimal(dr[index + 7]);
            compraProducto.CantidadVendida = Convert.ToDecimal(dr[index + 8]);
            compraProducto.SubtotalAntesDescuento = Convert.ToDecimal(dr[index + 9]);
            compraProducto.DescuentoGlobalProrrateado = Convert.ToDecimal(dr[index + 10]);
            compraProducto.Total = Convert.ToDecimal(dr[index + 11]);
           
            return compraProducto;
        }

        public IList<CompraPago> ObtenerSaldosReporte(string hql)
        {
            // The query must select CompraPago entities; Cast throws InvalidCastException on any
            // other row type.
            return _VPDAO.FindObjectsByQuery(hql, 1).Cast<CompraPago>().ToList();
        }

        /// <summary>
        /// Writes the purchase's series, folio and id onto the matching CXP detail rows with a
        /// single set-based SQL update, instead of loading the movement entities.
        /// </summary>
        public void ActualizarMovimientoCXPPagos(IList<MovimientoCXP> ListaMovCxp, string facturaProv, Compra compra=null)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos ServiciosBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // Rows must match the supplier invoice, the purchase's company, branch and supplier,
            // and already point to this purchase id. Single quotes in the series and invoice are
            // doubled so they stay inside their SQL string literals.
            string hql = string.Format(@"update det 
                        set det.docuSerie = '{0}', det.docuAfectaSerie = '{0}', det.docuNumero = {1}, det.docuAfectaNumero = {1}, det.idCompra = {2}
                        from tblMovimientosCXPDetalle det 
                        inner join tblMovimientosCXP mov on mov.id = det.idMovimientoCXP
                        where det.facturaProveedor = '{3}' and mov.idEmpresa = {4} and mov.idSucursal = {5} and det.idProveedor = {6} and det.idCompra = {2}",
                        (compra.Serie ?? "").Replace("'", "''"),compra.Folio,compra.Id,(facturaProv ?? "").Replace("'", "''"),compra.Empresa.Id,compra.Sucursal.Id,compra.Proveedor.Id);
            // Runs on the current NHibernate transaction, so the change commits or rolls back with
            // the rest of the purchase save.
            ServiciosBase.ExecuteNonQuery(hql, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
        }

        /// <summary>
        /// Links advance-payment details to the purchase. Only details whose NumRel equals
        /// NumPagAntRel get the purchase's series, folio and supplier invoice, and they are pointed
        /// at the purchase's id.
        /// </summary>
        public void ActualizarMovimientoCXPPagosAnticipo(IList<MovimientoCXP> ListaMovCxp, int NumPagAntRel,Compra compra=null)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosMovimientoCXP ServiciosMovCXP = (IServiciosMovimientoCXP)context.GetObject("ServiciosMovimientoCXP");

            foreach (MovimientoCXP MovCxP in ListaMovCxp)
            {
                foreach (MovimientoCXPDetalle MovCxPDet in MovCxP.MovimientosCXPDetalles)
                {
                    if (MovCxPDet.NumRel == NumPagAntRel)
                    {
                        MovCxPDet.DocuSerie = compra.Serie;
                        MovCxPDet.DocuAfectaSerie = compra.Serie;
                        MovCxPDet.FacturaProveedor = compra.FacturaProveedor;
                        MovCxPDet.DocuNumero = compra.Folio;
                        MovCxPDet.DocuAfectaNumero = compra.Folio;
                        // A detail with no purchase reference gets a new CompraCXPDetalle holding
                        // only the id, so the link can be set.
                        if (MovCxPDet.Compra == null) MovCxPDet.Compra = new CompraCXPDetalle();
                        MovCxPDet.Compra.Id = compra.Id;
                    }
                }
                // Each movement in the list is saved whether or not any of its details matched.
                ServiciosMovCXP.Update(MovCxP);
            }

        }

        /// <summary>
        /// Rewrites the abono ('A') detail that belongs to idCompra so it reflects the purchase's
        /// supplier, invoice, concept, prompt-payment percentage, total and payable account.
        /// </summary>
        public void ActualizarMovimientoCXPAbono(MovimientoCXP MovCxp, string facturaProv, long idCompra,Compra compra=null)
        {       
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosMovimientoCXP ServiciosMovCXP = (IServiciosMovimientoCXP)context.GetObject("ServiciosMovimientoCXP");
            IServiciosConceptoCargoAbonoCuentaPorPagar ServiciosConceptoCargoAbonoCuentaPorPagar = (IServiciosConceptoCargoAbonoCuentaPorPagar)context.GetObject("ServiciosConceptoCargoAbonoCuentaPorPagar");

            foreach (MovimientoCXPDetalle MovCxPDet in MovCxp.MovimientosCXPDetalles)
            {
                // Details without a purchase reference are skipped, so the id comparison never
                // reads a null Compra.
                if (MovCxPDet.Compra != null)
                if (MovCxPDet.Compra.Id == idCompra && MovCxPDet.CargoAbono == "A")
                {

                    // Concept and prompt-payment percentage are copied only when the purchase has
                    // a concept; otherwise the detail keeps its previous values.
                    if( compra.Concepto != null )
                    {
                        MovCxPDet.ConceptoCargoAbonoCXP = ServiciosConceptoCargoAbonoCuentaPorPagar.FindById(compra.Concepto.Id);
                        MovCxPDet.PorcProntoPago = compra.PorcDescProntoPago;
                    }

                    MovCxPDet.FacturaProveedor = facturaProv;                  
                    MovCxPDet.Proveedor = compra.Proveedor;

                    // Formatting then parsing rounds the total to two decimals. For example,
                    // 1234.567 becomes "1,234.57" and parses back as 1234.57; decimal.Parse
                    // accepts the group separator of the current culture.
                    MovCxPDet.ImporteAbono = decimal.Parse(compra.Total.ToString("#,##0.00"));
                    MovCxPDet.ImportePagar = decimal.Parse(compra.Total.ToString("#,##0.00"));
                    
                    // The payable account changes only when the purchase has a purchase account
                    // with a CXP set.
                    if (compra.CuentaCompra != null)
                    {
                        if (compra.CuentaCompra.CXP != null)
                        {
                            MovCxPDet.CXP = compra.CuentaCompra.CXP;
                        }
                    }

                }
                // This Update sits inside the detail loop, so the movement is saved once per
                // detail, matched or not.
                ServiciosMovCXP.Update(MovCxp);
            }

        }

        /// <summary>
        /// Inserts supplier-to-article code links from a text list of articles not found, as one
        /// batch of conditional inserts run on the current transaction.
        /// </summary>
        public void InsertarClaveProveedor(string ArtNoEncontrados)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string hq1 = "";

            // TrimEnd with an empty character array trims trailing white space. The label
            // replacements then leave entries separated by single spaces, with the fields of each
            // entry separated by commas.
            ArtNoEncontrados = ArtNoEncontrados.TrimEnd(new char[] {});
            ArtNoEncontrados = ArtNoEncontrados.Replace("Prov = ", "");
            ArtNoEncontrados = ArtNoEncontrados.Replace(" Emp = ", "");
            ArtNoEncontrados = ArtNoEncontrados.Replace(" Suc = ", "");
            ArtNoEncontrados = ArtNoEncontrados.Replace(" Art = ", "");
            ArtNoEncontrados = ArtNoEncontrados.Replace("\n", "");


            // Within an entry, field 1 is the company key, field 2 the branch key, field 3 the
            // article code and field 4 the supplier id; field 0 is not read. An entry must have at
            // least five fields. An entry whose numeric fields do not parse is skipped.
            for(int K = 0; K < ArtNoEncontrados.Split(' ').Count(); K++)
            {
                string[] palabras = ArtNoEncontrados.Split(' ')[K].Split(',');
                long claveEmpresa, claveSucursal, idProveedor;
                if (!long.TryParse(palabras[1], out claveEmpresa) || !long.TryParse(palabras[2], out claveSucursal) || !long.TryParse(palabras[4], out idProveedor))
                    continue;
                string claveArticulo = palabras[3].Replace("'", "''");
                // Each statement inserts only when some article has this code as its special
                // supplier code. Company and branch ids are resolved from their keys, and the
                // branch is looked up within that company.
                hq1 += "if (select COUNT(id) from tblArticulos a where a.codigoEspecialProveedor = '" + claveArticulo + "') != 0 begin insert tblArticulosProveedor (idProveedor,idEmpresa,idSucursal,idArticulo,clave )" +
                       "values( " + idProveedor + ",(select id from tblEmpresas where clave = " + claveEmpresa + "),(select id from tblSucursales where idEmpresa" +
                       " = (select id from tblEmpresas where clave = " + claveEmpresa + ") and  " +
                       "clave = " + claveSucursal + "),(select id from tblArticulos a where a.codigoEspecialProveedor = '" + claveArticulo + "'),'" + claveArticulo + "') end ";


            }

            ServiciosBase.EjecutarAccionTablaPorQuery(transaction, hq1);
        }

        /// <summary>
        /// Marks every detail line of the purchase document (type, series, folio) with request
        /// status 4 and recalculates its sold quantity.
        /// </summary>
        public void ActualizarCantidadVendidaSolicCompra(int tipoComp,string serie,long folio,decimal cantidadVendida, decimal cantidadVendidaAnt = 0)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string serieSql = (serie ?? "").Replace("'", "''");

            // The new value is (cantidadVendida − cantidadVendidaAnt) plus the sum of the sold
            // quantities of all lines of the same document, and the same figure is written to each
            // line. For example, a delta of 5 − 2 = 3 and a current sum of 10 give 13 on every
            // line.
            string hql = @" update cd set cd.estatusSolicitudCompra = 4 , cd.cantidadVendida = " + (cantidadVendida - cantidadVendidaAnt) + @" + (select sum(isnull(cdi.cantidadVendida,0)) from tblDocumentosComprasEmitidosDetalle as cdi " +
                          "inner join tblDocumentosComprasEmitidos as ci on ci.id = cdi.idDocumentoCompraEmitido  where ci.idDocumentoCompra = " + tipoComp + " and ci.serie ='" + serieSql + "' and ci.folio=" + folio + @")
                          from tblDocumentosComprasEmitidosDetalle as cd 
                          inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido 
                          where c.idDocumentoCompra = " + tipoComp + " and c.serie ='" + serieSql + "' and c.folio = " + folio;

            ServiciosBase.ExecuteNonQuery(hql, transaction);
        }

        /// <summary>
        /// Returns the app-relative path of the PDF that GenerarEtiquetaCompra writes, so the
        /// caller can open it.
        /// </summary>
        public string ImprimirEtiquetaCompra(Compra compra, string NombreFormato)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosPagare ServiciosPagare = (IServiciosPagare)context.GetObject("ServiciosPagare");

            string urlPagareEspanol = string.Empty;
            string urlPagareRetorno = string.Empty;

            
            try
            {                
                GenerarEtiquetaCompra(compra, NombreFormato);
                urlPagareEspanol = "CFD/Temp/Etiquetas de Compra.pdf";
                
               
                return urlPagareEspanol;
            }
            catch (VelleLioException ex)
            {
                // The exception is rethrown as a new VelleLioException with the same message.
                throw new VelleLioException(ex.Message);
            }
        }

        /// <summary>
        /// Lists label format names from the format folder: every file whose name contains ".rpx"
        /// is returned with its last four characters removed, e.g. "Caja.rpx" becomes "Caja".
        /// </summary>
        public IList<string> ObtenerFormatoImpresion()
        {

            string dir = CarpetaEtiquetas();

            DirectoryInfo info = new DirectoryInfo(dir);

            IList<string> lista = new List<string>();

            // GetFiles throws DirectoryNotFoundException if the folder does not exist.
            foreach (FileInfo file in info.GetFiles())
            {
                if(file.Name.IndexOf(".rpx") != (-1))
                {
                lista.Add(file.Name.Substring(0,file.Name.Length -4));
                }
            }
            return lista;
            
        }

        /// <summary>
        /// The purchase label formats' folder (Reports/Especiales/Compras/EtiquetasCompra under the web app), where the
        /// formats are listed, kept by the label editor (Utilerias/RecuperarRPXSL, origen EtiquetasCompra) and read to print.
        /// </summary>
        private static string CarpetaEtiquetas()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Especiales", "Compras", "EtiquetasCompra");
        }

        /// <summary>
        /// Builds the label list for every detail of the purchase, fills the chosen report format
        /// with it and writes the result to CFD/Temp/Etiquetas de Compra.pdf under the app base
        /// directory. Each run overwrites the previous file.
        /// </summary>
        private void GenerarEtiquetaCompra(Compra compra,string nombreFormato)
        {

            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            //////Generar PDF
            try
            {

                DataTable data;
                string nombreFormatoRpt = string.Empty;

                CircularAuditoriaSaldoEtiquetas report = new CircularAuditoriaSaldoEtiquetas();

                IList<EtiquetasCompra> lista = new List<EtiquetasCompra>();

                
                IList<LotesdeInventario> lotesLista;
                LotesdeInventario lote;

                foreach (CompraDetalle detalle in compra.Detalle)
                {
                    lotesLista = new List<LotesdeInventario>();
                    // Looks up the inventory lots linked to this purchase line through its
                    // inventory movement detail.
                    data = ServiciosBase.ObtenerDataTable(transaction, @" select li.identificador, li.cantidadOriginal, li.fechaCaducidad, li.descripcion from tblDocumentosComprasEmitidosDetalle as cd " +
              " inner join tblMovimientosInventariosDetalle as invd on cd.id= invd.idComprobanteCompraDetalle " +
              "inner join tblLotesMovimientosDetalle as lmd on lmd.idMovimientoInventarioDetalle = invd.id " +
              "inner join tblLotesdeInventario as li on li.id = lmd.idLote " +
              "where cd.id = " + detalle.Id);

                    if(data.Rows.Count > 0)
                    {
                        foreach(DataRow dr in data.Rows)
                        {
                            lote = new LotesdeInventario();
                            lote.Identificador = dr[0].ToString();
                            lote.CantidadOriginal = decimal.Parse(dr[1].ToString());
                            // A NULL expiry date reads as an empty string, so the lot keeps no
                            // expiry date.
                            if(!string.IsNullOrEmpty(dr[2].ToString()))
                            lote.FechaCaducidad = DateTime.Parse(dr[2].ToString());
                            lote.Descripcion = dr[3].ToString();
                            lotesLista.Add(lote);
                        }
                    }

                    EtiquetasCompra etiqueta = new EtiquetasCompra();

                    // A line with lots prints one label per lot, showing the lot name, original
                    // quantity and expiry date.
                    if (lotesLista.Count > 0)
                    {
                        
                        foreach (LotesdeInventario lot in lotesLista)
                        {
                            etiqueta = new EtiquetasCompra();
                        etiqueta.ArticuloClave = detalle.Articulo.Clave;
                        etiqueta.ArticuloNombre = detalle.Articulo.Nombre;
                        etiqueta.UnidadMedidaClave = detalle.UnidadMedida1.Clave;
                        etiqueta.UnidadMedidaNombre = detalle.UnidadMedida1.Nombre;
                        etiqueta.NombreLote = lot.Identificador;
                        etiqueta.CantidadLote = lot.CantidadOriginal;
                        etiqueta.Fecha = DateTime.Parse(compra.FechaEmision.ToString()).ToString("dd/MM/yyyy");
                        if(lot.FechaCaducidad.HasValue)
                            etiqueta.FechaLote = DateTime.Parse(lot.FechaCaducidad.ToString()).ToString("dd/MM/yyyy");

                        lista.Add(etiqueta);
                    }
                    }
                    else
                    {          
                        //iteracion por tantas cantidades haya
                        for (int t = 0; t < detalle.Cantidad1;t++ )
                        {
                            etiqueta = new EtiquetasCompra();
                            etiqueta.ArticuloClave = detalle.Articulo.Clave;
                            etiqueta.ArticuloNombre = detalle.Articulo.Nombre;
                            etiqueta.UnidadMedidaClave = detalle.UnidadMedida1.Clave;
                            etiqueta.UnidadMedidaNombre = detalle.UnidadMedida1.Nombre;
                            etiqueta.Fecha = DateTime.Parse(compra.FechaEmision.ToString()).ToString("dd/MM/yyyy");
                            lista.Add(etiqueta);
                        }
                    }
                }

                ActiveReport Pagare = null;
                string rutaReporte;

                // The format name from the caller is combined with the format folder as given, so
                // it must match what ParametrizarRpt expects for the report path.
                rutaReporte = Path.Combine(CarpetaEtiquetas(), nombreFormato);
                

           
                    IList<Pagare> reportParametros = new List<Pagare>();

                    // The label list is the report's data source; the page is then set to
                    // 0.01-inch margins and an 8.188-inch paper width.
                    Pagare = ParametrizarRpt(false, rutaReporte, null, AppDomain.CurrentDomain.BaseDirectory, "", lista, true);
                    Pagare.PageSettings.Margins = new SRDOC.Margins(.01F, .01F, .01F, .01F);
                    Pagare.PageSettings.DefaultPaperSize = false;
                    Pagare.PageSettings.PaperWidth = (float)8.188;
                    Pagare.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Letter;
                    // The temp folder is created first so that writing the PDF does not fail on a
                    // missing directory; CreateDirectory does nothing if it already exists.
                    Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFD", "Temp"));
                    GenerarPdf(Pagare, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFD", "Temp", "Etiquetas de Compra.pdf"));
        
                
            }
            catch (ReportException)
            {
                // Report engine errors are turned into a VelleLioException with a user-facing
                // message.
                throw new VelleLioException("Hubo un error al generar el Circular Auditoria de Saldo. Probablemente el formato del reporte en el catalogo de " +
                        " Circular Auditoria de Saldo este mal diseñado o se esta usando uno incorrecto. No se guardo el Circular Auditoria de Saldo.");
            }
            catch (VelleLioException ex)
            {
                throw new VelleLioException(ex.Message);
            }
        }
        public void ActualizarCompraArticuloIdentificado(long idDetalle, bool marcar)
        {
            _DAO.ActualizarCompraArticuloIdentificado(idDetalle, marcar);
        }

        public IList<CompraArticuloCostoIdentificado> ObtenerComprasConArticulosCostoIdentificado(int idEmpresa, int idSucursal, long idArticulo)
        {
            IList<CompraArticuloCostoIdentificado> result = new List<CompraArticuloCostoIdentificado>();
            // Finds purchase lines of the given company, branch and article where the article uses
            // identified cost and the line's cost has not been used yet, limited to purchase
            // document types whose type key is 30.
            ArrayList ar = (ArrayList)_DAO.FindObjectsByQuery(string.Format("select detalle.Id, compra.TipoComprobanteCompra.Clave, compra.TipoComprobanteCompra.Nombre, compra.Serie, compra.Folio, detalle.Articulo.Clave, detalle.Descripcion, detalle.Costo from CompraDetalle detalle inner join detalle.Compra compra where compra.Empresa.Id = {0} and compra.Sucursal.Id = {1} and compra.TipoComprobanteCompra.Tipo.Clave = 30 and detalle.ArticuloCostoIdentificadoUtilizado = 0 and detalle.Articulo.ManejoCostoIdentificado = 1 and detalle.Articulo.Id = {2}", idEmpresa, idSucursal, idArticulo), 1);

            
            if (ar != null)
            {
                for (int i = 0; i < ar.Count; i++)
                {
                    // Each row is an object array in select order: detail id, type key, type name,
                    // series, folio, article key, description and cost. The direct casts need
                    // those exact runtime types.
                    result.Add(new CompraArticuloCostoIdentificado()
                    {
                        IdDetalleCompra = (long)((object[])ar[i])[0],
                        TipoComprobante = new TipoComprobanteCompra() { Clave = (int)((object[])ar[i])[1], Nombre = ((object[])ar[i])[2].ToString() },
                        SerieFolio = (((object[])ar[i])[3] == null ? "" : ((object[])ar[i])[3].ToString()) + ((object[])ar[i])[4].ToString(),
                        Articulo = new ArticuloServicio() { Clave = (string)((object[])ar[i])[5], Nombre = ((object[])ar[i])[6].ToString() },
                        TotalCosto = (decimal)((object[])ar[i])[7]
                    });
                }
            }
            return result;
        }

        public void ActualizaMovimientoCXP(MovimientoCXP MovCxp, string facturaProv, long idCompra, 
            IList<MovimientoCXP> ListaMovCxp, Compra compra = null)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosMovimientoCXP ServiciosMovCXP = (IServiciosMovimientoCXP)context.GetObject("ServiciosMovimientoCXP");

            // The abono detail is updated before the payment details; both need compra to be
            // non-null.
            ActualizarMovimientoCXPAbono( MovCxp, facturaProv, idCompra,compra);
            ActualizarMovimientoCXPPagos(ListaMovCxp,facturaProv,compra);
        }


        /// <summary>
        /// Returns the id of the user who created the purchase document, or 0 when no row matches
        /// idCompra.
        /// </summary>
        public int ObtenerIdUsuarioElabora(long idCompra)
        {

            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


            DataTable data;
            int id = 0;


            string hql = @" select idUsuarioElabora from tblDocumentosComprasEmitidos where id = " + idCompra;
            data = ServiciosBase.ObtenerDataTable(transaction,hql);

            if (data.Rows.Count > 0)
            {

                foreach (DataRow dr in data.Rows)
                {
                    id = int.Parse(dr[0].ToString());
                    break;
                }

            }

            return id;
        }

        /// <summary>
        /// Turns a '|'-separated list of payment-form ids into a '|'-separated list of their day
        /// counts. For example, "3|x|7", where forms 3 and 7 have 30 and 60 days, gives "30|60". A
        /// null or empty input returns an empty string.
        /// </summary>
        public string ObteneridCondiciones(string idsCondicion)
        {
            IApplicationContext context = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


            DataTable data;
            string id = string.Empty;

            string dias = "";


            if (!string.IsNullOrEmpty(idsCondicion))
            {
                string[] ids = idsCondicion.Split('|');

                for (int i = 0; i < ids.Length; i++)
                {
                    long idCondicion;
                    // A non-numeric id is skipped, and an id with no payment form adds nothing, so
                    // output positions can differ from input positions.
                    if (!long.TryParse(ids[i], out idCondicion))
                        continue;

                    data = ServiciosBase.ObtenerDataTable(transaction, "select numeroDias from tblFormasPago where id = " + idCondicion);

                    if (data.Rows.Count > 0)
                    {

                        foreach (DataRow dr in data.Rows)
                        {
                            dias += dr[0].ToString() + "|";
                        }

                    }
                }

                // Removes the trailing separator added after the last day count.
                if (dias.Length > 0)
                    dias = dias.Substring(0, dias.Length - 1);

            }

            return dias;
            
        }
    }
}
