/*
 * Keeps purchase documents up to date: it marks a document as supplied, takes an amount off its
 * payments, lists purchase lines for an article grouped by supplier, finds purchases by date range
 * or by series and folio, renders a report of purchases to PDF, and creates inventory entry
 * movements. Each method resolves its collaborators from the Spring context on every call. The
 * SQL-based methods run on the open transaction of the session's current database
 * (sm.currentDataBase), so committing or rolling back is left to the caller, except in
 * GenerarEntradas and ObtenerComprasPorFolio. GenerarEntradas drives the other methods: it lists
 * purchases with ObtenerCompras and passes each one to GuardarMovimientoInventario.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Utils;
using System.Configuration;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Handlers;
using System.Web.Mvc;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core.DataInterfaces;




using System.IO;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Web.Controllers;


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
       /// <summary>
       /// Sets idEstatusCompra to 1, stores the reason in comentarioMarcadoSurtido and appends it
       /// to textoComentario. A null reason becomes an empty string. Single quotes are doubled so
       /// the reason stays inside its SQL string literal.
       /// </summary>
       public void MarcarComprobanteComoSurtido(long idComprobante, string motivo)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosUsuario servuser = (IServiciosUsuario)factory.GetObject("ServiciosUsuario");
            IServiciosConfiguracionGlobal servConfigG = (IServiciosConfiguracionGlobal)factory.GetObject("ServiciosConfiguracionGlobal");
            IServiciosBaseDatos ibd = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");
            // Uses the transaction already open for the session's database, so this update commits
            // or rolls back together with the caller's other work.
            SqlTransaction sqlTran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ibd.ExecuteNonQuery(string.Format("update tblDocumentosComprasEmitidos with(rowlock) set idEstatusCompra = 1 ,comentarioMarcadoSurtido = '{1}',textoComentario += '{1}' where id = {0}", idComprobante, (motivo ?? "").Replace("'", "''")), sqlTran);
        }
         /// <summary>
         /// Takes importe off the payments in ascending Id order, changing only the objects in
         /// memory. The change is persisted only if the caller later saves the purchase. Example:
         /// payments of 100 and 50 and an importe of 120. The first payment drops to 0 and importe
         /// becomes 20. The second becomes 30 and the loop stops. With a null Pagos, or an importe
         /// of zero or less, nothing changes.
         /// </summary>
         public void EliminarPagosPagares(SuperADMINISTRADOR.Core.Compra compra, decimal importe)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosMovimientoCXP servmov = (IServiciosMovimientoCXP)factory.GetObject("ServiciosMovimientoCXP");

    

            decimal subtotal = 0;

            if (compra.Pagos != null)
            {
                foreach (CompraPago detalle in compra.Pagos.OrderBy(p=> p.Id))
                {
                    if (importe > 0)
                    {
                        // A payment that is smaller than the remaining amount is fully consumed.
                        // When the payment equals the remaining amount, the else branch runs
                        // instead: the payment is set to 0 and the loop ends.
                        if (detalle.ImporteAbono - importe < 0)
                        {
                            subtotal += detalle.ImporteAbono;
                            importe -= detalle.ImporteAbono;
                            detalle.ImporteAbono = 0;
                        }
                        else
                        {
                            subtotal += importe;
                            detalle.ImporteAbono -= importe;
                            importe = 0;
                            break;
                        }

                    }
                    
                   
                }
            }


           

            
           
        }
         /// <summary>
         /// Applies the same consumption rule as EliminarPagosPagares, but directly against
         /// tblDocumentosComprasEmitidosPagos inside the current transaction. Each payment row that
         /// is touched gets its own UPDATE.
         /// </summary>
         public void EliminarPagosPagaresSQL(long IdCompra, decimal importe)
         {
             IApplicationContext factory = ContextRegistry.GetContext();
             IServiciosBaseDatos ibd = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");

             SqlTransaction sqlTran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

             decimal subtotal = 0;
             // A null importeAbono reads as 0 through isnull, so such rows consume nothing. Rows
             // are visited in whatever order the query returns them, because there is no ORDER BY.
             string SQL = "select id,isnull(importeAbono,0) from tblDocumentosComprasEmitidosPagos cp where cp.idDocumentoCompraEmitido = " + IdCompra ;

             DataTable buscaPagos = ibd.ObtenerDataTable(sqlTran, SQL);

             Int64 idPago = 0;
             decimal IdAbono = 0;

             foreach (DataRow dr in buscaPagos.Rows)
             {
                 idPago = Convert.ToInt64(dr[0]);
                 IdAbono = Convert.ToDecimal(dr[1]);
                 if (importe > 0)
                 {
                     if (IdAbono - importe < 0)
                     {
                         subtotal += IdAbono;
                         importe -= IdAbono;
                         // Fully consumed payment: its stored amount is set to zero and the loop
                         // moves on to the next payment with the reduced remainder.
                         ibd.ExecuteNonQuery("update tblDocumentosComprasEmitidosPagos set importeAbono = 0 where id = " + idPago, sqlTran);
                     }
                     else
                     {
                         subtotal += importe;
                         IdAbono -= importe;
                         importe = 0;
                         // Partial consumption: the row keeps the difference, and the loop ends
                         // because nothing remains to remove.
                         ibd.ExecuteNonQuery("update tblDocumentosComprasEmitidosPagos set importeAbono = " + IdAbono + " where id = " + idPago, sqlTran);
                         break;
                     }

                 }
               
             }

         }
        
         /// <summary>
         /// Returns up to registros distinct purchase lines of the article from documents of type
         /// 7, grouped into CompraProveedor entries. The grouping works on runs of consecutive rows
         /// that share a supplier id. The rows are sorted first by cost (ascending when Orden is 1,
         /// descending otherwise), so one supplier can appear in several entries. Example: rows by
         /// supplier A, A, B, A give three entries: A with two lines, B with one, and A with one.
         /// </summary>
         public IList<SuperADMINISTRADOR.Core.CompraProveedor> BuscarCostoComprasPorArticulo(long idArticulo, int idEmpresaSesion, int idSucursalSesion, String FechaInicio, String FechaFin, int Orden, int registros)
         {

             IList<CompraProveedorDetalle> lista = new List<CompraProveedorDetalle>();
             IList<SuperADMINISTRADOR.Core.CompraProveedor> lcompraproveedordetalle = new List<SuperADMINISTRADOR.Core.CompraProveedor>();
             int proveedor = 0;
             DataTable dt;
             
             IApplicationContext factory = ContextRegistry.GetContext();
             IServiciosBaseDatos ibd = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");
             IServiciosArticuloServicio servart = (IServiciosArticuloServicio)factory.GetObject("ServiciosArticuloServicio");

             SqlTransaction sqlTran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

             String SQL = String.Empty;

            
             // Reads the user's profile flag. When the flag is true, the query drops the company
             // and branch filter and looks across all of them. A null result counts as false.
             ArrayList perfil = (ArrayList)_DAO.FindObjectsByQuery("select u.Perfil.NoColsultarArticuloPorSucursal from Usuario u where u.Id = " + int.Parse(sm.idUsuario.ToString()));
             bool tieneConsulta = (perfil != null) ? ((perfil[0] != "") ? bool.Parse(perfil[0].ToString()) : false) : false;
                        

             // registros and the sort direction are concatenated directly into the query text.
             // idArticulo fills {0}. horaEmision is selected only so it can be used in the ORDER
             // BY.
             SQL = string.Format(" select DISTINCT Top " + registros + @" p.Id, p.clave, p.nombre, c.folio, c.fechaEmision, a.clave, a.nombre, c.facturaProveedor,emp.clave,emp.nombre,  suc.clave,suc.nombre,cd.cantidad1,cd.subtotalProrra ,cd.precioBase,cd.costo,c.serie, c.horaEmision" +
                                              " from tblDocumentosComprasEmitidosDetalle as cd " +
                                              " inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                                              " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                                              " inner join tblTiposDocumentosCompras as ttc on ttc.id = tc.idComprobanteTipo " +
                                              " inner join tblProveedores as p on p.id = c.idProveedor " +
                                              " inner join tblArticulos as a on a.id = cd.idArticulo " +
                                              " inner join tblEmpresas as emp on emp.id = c.idEmpresa " +
                                              " inner join tblSucursales as suc on suc.id = c.idSucursal " +
                                              " where "+ (
                                                  (tieneConsulta) ?
                                                    "" :
                                                    ("emp.Id =" + idEmpresaSesion + " and suc.Id = " + idSucursalSesion + " and ")) 
                                                  + " cd.idArticulo = {0} and ttc.id = 7 " +
                                              " order by cd.costo " + ((Orden == 1) ? "asc" : "desc") + ", p.nombre asc, c.fechaEmision desc, c.horaEmision desc", idArticulo);
            

             dt = ibd.ObtenerDataTable(sqlTran, SQL);
             
             SuperADMINISTRADOR.Core.CompraProveedor compraproveedor = new SuperADMINISTRADOR.Core.CompraProveedor();

             bool EsNvoProveedor = false;

             if (dt.Rows.Count > 0)
             {                 
                 foreach(DataRow row in dt.Rows)
                 {
                     // A supplier id that differs from the previous row's id starts a new group
                     // with a fresh detail list.
                     if(proveedor != int.Parse(row[0].ToString()))
                     {

                         proveedor = int.Parse(row[0].ToString());
                         compraproveedor = new SuperADMINISTRADOR.Core.CompraProveedor();
                         if (compraproveedor.Proveedor == null) compraproveedor.Proveedor = new ProveedorDTO();
                         compraproveedor.Proveedor.Id = int.Parse(row[0].ToString());
                         compraproveedor.Proveedor.Clave = int.Parse(row[1].ToString());
                         compraproveedor.Proveedor.Nombre = row[2].ToString();
                         EsNvoProveedor = true;

                         // Each group gets its own list. The following rows of that group keep
                         // adding to this same list.
                         lista = new List<CompraProveedorDetalle>();
                     }
                     else
                     {
                         EsNvoProveedor = false;
                     }

                     // Column mapping: Total comes from subtotalProrra, Costo from precioBase, and
                     // CostoReposicion from costo.
                     CompraProveedorDetalle compraproveedordetalle = new CompraProveedorDetalle();
                     compraproveedordetalle.Folio = long.Parse(row[3].ToString());
                     compraproveedordetalle.FechaCompra = Convert.ToDateTime(row[4].ToString());
                     if (compraproveedordetalle.Articulo == null) compraproveedordetalle.Articulo = new ArticuloDTO();
                     compraproveedordetalle.Articulo.Clave = row[5].ToString();
                     compraproveedordetalle.Articulo.Nombre = row[6].ToString();                     
                     compraproveedordetalle.FacturaProveedor = row[7].ToString();
                     if (compraproveedordetalle.Empresa == null) compraproveedordetalle.Empresa = new EmpresaDTO();
                     compraproveedordetalle.Empresa.Clave = int.Parse(row[8].ToString());
                     compraproveedordetalle.Empresa.Nombre = row[9].ToString();
                     if (compraproveedordetalle.Sucursal == null) compraproveedordetalle.Sucursal = new SucursalDTO();
                     compraproveedordetalle.Sucursal.Clave = int.Parse(row[10].ToString());
                     compraproveedordetalle.Sucursal.Nombre = row[11].ToString();
                     compraproveedordetalle.Cantidad = decimal.Parse(row[12].ToString());
                     compraproveedordetalle.Total = decimal.Parse(row[13].ToString());
                     compraproveedordetalle.Costo = decimal.Parse(row[14].ToString());
                     compraproveedordetalle.CostoReposicion = decimal.Parse(row[15].ToString());
                     compraproveedordetalle.Serie = row[16].ToString();
                     compraproveedordetalle.CompraProveedor = compraproveedor;

                     

                     lista.Add(compraproveedordetalle);
                     // Detalle is reassigned on every row, but it always points to the same group
                     // list, so the entry already in the result sees every line added later.
                     compraproveedor.Detalle = lista;

                     // A group is added to the result only at its first row, so each run of rows
                     // produces exactly one entry.
                     if (EsNvoProveedor)
                     {
                         lcompraproveedordetalle.Add(compraproveedor);
                     }
                 }
             }

             return lcompraproveedordetalle;
         }

         /// <summary>
         /// Returns one CompraProveedor for each run of consecutive rows with the same supplier,
         /// filling in only Proveedor. The detail columns that are selected are not read here. Rows
         /// are ordered by supplier name, so rows of one supplier come together in the result.
         /// </summary>
         public IList<SuperADMINISTRADOR.Core.CompraProveedor> BuscarComprasPorArticulo(long idArticulo, int idEmpresaSesion, int idSucursalSesion)
         {

             IList<CompraProveedorDetalle> lista = new List<CompraProveedorDetalle>();
             IList<SuperADMINISTRADOR.Core.CompraProveedor> lcompraproveedordetalle = new List<SuperADMINISTRADOR.Core.CompraProveedor>();
             int proveedor = 0;
             DataTable dt;

             IApplicationContext factory = ContextRegistry.GetContext();
             IServiciosBaseDatos ibd = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");
             IServiciosArticuloServicio servart = (IServiciosArticuloServicio)factory.GetObject("ServiciosArticuloServicio");
             IServiciosConfiguracionGlobal servconfg = (IServiciosConfiguracionGlobal)factory.GetObject("ServiciosConfiguracionGlobal");

             SqlTransaction sqlTran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

             String SQL = String.Empty;
             string tiposdocumentos = "";

             ArrayList perfil = (ArrayList)_DAO.FindObjectsByQuery("select u.Perfil.NoColsultarArticuloPorSucursal from Usuario u where u.Id = " + int.Parse(sm.idUsuario.ToString()));
             // The global setting DiversosTCComprasConsultaArticulo for the session company and
             // branch can narrow the results to certain document claves. Its value is inserted as
             // is inside IN (...), so it must be a comma-separated list of claves.
             ConfiguracionGlobal confg = servconfg.ObtenerDiversos(new String[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosTCComprasConsultaArticulo", idEmpresaSesion, idSucursalSesion });
             // A missing setting or an empty value adds no filter on document clave.
             if(confg != null){
                 if (!string.IsNullOrEmpty(confg.Valor.ToString()))
                 {
                    tiposdocumentos = " and tc.clave in(" + confg.Valor.ToString() + ") ";
                 }
             }
             bool tieneConsulta = (perfil != null) ? ((perfil[0] != "") ? bool.Parse(perfil[0].ToString()) : false) : false;


             // Same joins as BuscarCostoComprasPorArticulo, but with no TOP limit, with NOLOCK
             // reads, and with the optional filter on document clave.
             SQL = string.Format(@" select p.Id, p.clave, p.nombre, c.folio, c.fechaEmision, a.clave, a.nombre, c.facturaProveedor,emp.clave,emp.nombre,  suc.clave,suc.nombre,cd.cantidad1,cd.subtotalProrra ,cd.precioBase,cd.costo,c.serie, c.horaEmision" +
                                              " from tblDocumentosComprasEmitidosDetalle as cd with(nolock) " +
                                              " inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id = cd.idDocumentoCompraEmitido " +
                                              " inner join tblDocumentosCompras as tc with(nolock) on tc.id = c.idDocumentoCompra " +
                                              " inner join tblTiposDocumentosCompras as ttc with(nolock) on ttc.id = tc.idComprobanteTipo " +
                                              " inner join tblProveedores as p with(nolock) on p.id = c.idProveedor " +
                                              " inner join tblArticulos as a with(nolock) on a.id = cd.idArticulo " +
                                              " inner join tblEmpresas as emp with(nolock) on emp.id = c.idEmpresa " +
                                              " inner join tblSucursales as suc with(nolock) on suc.id = c.idSucursal " +
                                              " where " + (
                                                  (tieneConsulta) ?
                                                    "" :
                                                    ("emp.Id =" + idEmpresaSesion + " and suc.Id = " + idSucursalSesion + " and ")) 
                                         
                                                  + " cd.idArticulo = {0} and ttc.id = 7 "+ tiposdocumentos +
                                              " order by  p.nombre asc, c.fechaEmision desc, c.horaEmision desc", idArticulo);


             dt = ibd.ObtenerDataTable(sqlTran, SQL);

             SuperADMINISTRADOR.Core.CompraProveedor compraproveedor = new SuperADMINISTRADOR.Core.CompraProveedor();

             bool EsNvoProveedor = false;

             if (dt.Rows.Count > 0)
             {
                 foreach (DataRow row in dt.Rows)
                 {
                     // A row whose supplier matches the previous row is skipped, so each run of
                     // consecutive rows adds one entry.
                     if (proveedor != int.Parse(row[0].ToString()))
                     {

                         proveedor = int.Parse(row[0].ToString());
                         compraproveedor = new SuperADMINISTRADOR.Core.CompraProveedor();
                         if (compraproveedor.Proveedor == null) compraproveedor.Proveedor = new ProveedorDTO();
                         compraproveedor.Proveedor.Id = int.Parse(row[0].ToString());
                         compraproveedor.Proveedor.Clave = int.Parse(row[1].ToString());
                         compraproveedor.Proveedor.Nombre = row[2].ToString();
                         EsNvoProveedor = true;

                         lista = new List<CompraProveedorDetalle>();
                     }
                     else
                     {
                         EsNvoProveedor = false;
                     }

                     if (EsNvoProveedor)
                     {
                         lcompraproveedordetalle.Add(compraproveedor);
                     }
                 }
             }

             return lcompraproveedordetalle;
         }

        /// <summary>
        /// Lists purchases of type 7 for the company and branch that are not cancelled
        /// (FechaCancelacion is null) and were issued within the range, with both ends included.
        /// Dates are compared as yyyyMMdd numbers through SQL convert style 112.
        /// </summary>
        public IList<Compra> ObtenerCompras(int idempresa, int idSucursal, string fechadesde, string fechahasta)
        {
            IList<Compra> lista = new List<Compra>();
            // Both bounds must be 8-digit yyyyMMdd strings. NumberStyles.None rejects signs,
            // spaces and separators with a FormatException before any query runs.
            string SQL = string.Format(@"from Compra c where c.Empresa.Id = {0} and c.Sucursal.Id = {1} and c.FechaCancelacion is null and 
                                         convert(varchar,c.FechaEmision,112) >= {2} and 
                                         convert(varchar,c.FechaEmision,112) <= {3} and c.TipoComprobanteCompra.Id = 7",idempresa,idSucursal,
                                         long.Parse(fechadesde, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture),
                                         long.Parse(fechahasta, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture));
            lista =  ((IList)_DAO.FindObjectsByQuery(SQL)).Cast<Compra>().ToList();
            return lista;
        }
        /// <summary>
        /// Finds the ids of the emitted documents that match company, branch, document type and
        /// series, then loads each one in full through BuscarCompraPorEmpresaSucursalSQL.
        /// </summary>
        public IList<Compra> ObtenerComprasPorFolio(int idempresa, int idSucursal, int idComprobante, string serie, string folios)
        {
            IApplicationContext factory = ContextRegistry.GetContext();
            IServiciosBaseDatos ibd = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos");
            SqlTransaction sqlTran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            IList<Compra> lista = new List<Compra>();
            try
            {
                // folios is appended as a raw SQL condition, so the caller must pass a complete
                // predicate. The series has its quotes doubled, and a null series becomes an empty
                // string.
                string SQL = String.Format("select id from tblDocumentosComprasEmitidos as c WITH(NOLOCK)  where c.idEmpresa = {0} and c.idSucursal = {1} and idDocumentoCompra ={2} and c.serie = '{3}' and {4}", idempresa, idSucursal, idComprobante, (serie ?? "").Replace("'", "''"), folios);
                DataTable dt = ibd.ObtenerDataTable(sqlTran, SQL);

                foreach (DataRow row in dt.Rows)
                {
                    // The id read from the row selects the purchase. The other arguments are
                    // passed as zeros and empty values.
                    lista.Add(BuscarCompraPorEmpresaSucursalSQL(0, 0, 0, "", 0, long.Parse(row[0].ToString()), true));
                }
                return lista;
            }

            catch (Exception)
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return lista;
            }
        }

    

        

        

        /// <summary>
        /// Renders the .rpx template found under SystemUrl plus RutaCompras to
        /// CFD\Temp\Cheque_{ticks}.pdf under SystemUrl. The folders are created when they are
        /// missing.
        /// </summary>
        void GenerarComprobantesCompras(List<Compra> lCompra, String strNombreRpx, String ticks)
        {
            try
            {
                PathSettings config = (PathSettings)ConfigurationManager.GetSection ("pathSettings");

                String strNombreRep = config.SystemUrl + config.RutaCompras + strNombreRpx + ".rpx";

                String strRutaPDF = String.Format("{0}CFD\\Temp\\Cheque_{1}.pdf", config.SystemUrl, ticks);

                if (!Directory.Exists(config.SystemUrl + "CFD"))
                {
                    Directory.CreateDirectory(config.SystemUrl + "CFD");              
                }

                if (!Directory.Exists(config.SystemUrl + "CFD\\Temp"))
                {
                    Directory.CreateDirectory(config.SystemUrl + "CFD\\Temp");
                }

                // An existing PDF with the same ticks is deleted before the report is written to
                // that path.
                if (File.Exists(strRutaPDF))
                {
                    File.Delete(strRutaPDF);
                }

                // The cancellation dates are passed in the same order as lCompra, so index i of
                // this list belongs to purchase i.
                List<DateTime?> fecha = lCompra.Select(f => f.FechaCancelacion).ToList();
                Reporteador.CargarReporte(strNombreRep, lCompra, strRutaPDF, fecha, false, 0);

                return;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

       /// <summary>
       /// Creates the inventory entry movement for every purchase of company 1 in the branch and
       /// date range that does not have one yet. A purchase that already has a movement is skipped,
       /// so running this again does not create duplicates.
       /// </summary>
       public void GenerarEntradas(int idSucursal, string fechaInicio, string fechaFin)
        { 
            IApplicationContext aplicationContext = ContextRegistry.GetContext();
             IServiciosCompra serviciosCompra = aplicationContext.GetObject("ServiciosCompra") as IServiciosCompra;
             IServiciosMovimientoInventario serviciosMovimientoInventario = aplicationContext.GetObject("ServiciosMovimientoInventario") as IServiciosMovimientoInventario;

            
            // The input dates must be day/month/year separated by '/'. Index 2 is the year, 1 the
            // month and 0 the day. A bad format throws here, before the try block, so nothing is
            // logged or rolled back.
            string fechaIni = new DateTime(int.Parse(fechaInicio.Split('/')[2]), int.Parse(fechaInicio.Split('/')[1]), int.Parse(fechaInicio.Split('/')[0])).ToString("yyyyMMdd");
            string fechaFi  =new DateTime(int.Parse(fechaFin.Split('/')[2]), int.Parse(fechaFin.Split('/')[1]), int.Parse(fechaFin.Split('/')[0])).ToString("yyyyMMdd");
            bool transaccionIniciada = false;
            string folio = "";

            try
            {
                IList<Compra> lcompras = serviciosCompra.ObtenerCompras(1, idSucursal, fechaIni, fechaFi);
                foreach (Compra compra in lcompras)
                {
                    // The folio is kept only for the error log. A null series is written as an
                    // empty string in front of the number.
                    folio = (compra.Serie == null?"": compra.Serie) + compra.Folio;
                    // The first purchase uses the transaction that is already open. After each
                    // commit the flag is set, so later purchases begin a new transaction first.
                    if (transaccionIniciada)
                        VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(sm.currentDataBase.ToString());


                    // An id of 0 means no movement exists for this purchase, so concept 1 is used
                    // to save one and the work is committed right away.
                    if (serviciosMovimientoInventario.ObtenerIdMovimientoInventarioPorComprobanteCompra(compra.Id) == 0)
                    {
                        serviciosCompra.GuardarMovimientoInventario(compra, new ConceptoEntradaSalida() { Id=1, Clave = 1 }, new CuentaInventario(), false, null, false, false, false);
                        VelleLio.Base.Data.NHibernateHelper.Instance.CommitTransactionOn(sm.currentDataBase.ToString());
                        transaccionIniciada = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the series and folio of the purchase being processed, rolls back the open
                // transaction and rethrows, so purchases committed earlier stay saved.
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error("No se genero la salida de la factura: " + folio);
                log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error("ERROR: " + e.Message);
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
                throw e;
            }

        }

       /// <summary>
       /// Builds or adjusts the inventory movement for a purchase. When the purchase type has no
       /// Tipo, nothing is saved and an empty MovimientoInventario is returned. For Tipo claves 50
       /// and 51, prorrateable lines cause the costs of earlier purchases, found through
       /// CompraAfecta, to be reduced instead of creating a new movement. Every other case builds a
       /// movement with ObtenerMovimientoInventario and saves it only when it has lines.
       /// </summary>
       public MovimientoInventario GuardarMovimientoInventario(SuperADMINISTRADOR.Core.Compra compra, ConceptoEntradaSalida concepto, CuentaInventario cuenta, bool esContraCuenta = false, NHibernate.IStatelessSession SlSession = null, bool _convertirAPesosInventario = false, bool NoAplicarNC = false, bool esUpdate = false)
        {
            IApplicationContext factory = ContextRegistry.GetContext();

            IServiciosMovimientoInventario servmovinv = (IServiciosMovimientoInventario)factory.GetObject("ServiciosMovimientoInventario");
            IServiciosCompra serviciosCompra = (IServiciosCompra)factory.GetObject("ServiciosCompra");

            MovimientoInventario movimientoinventario = new MovimientoInventario();
            bool esProrrateo = false;

            if (compra.TipoComprobanteCompra.Tipo != null)
            {

                if (compra.TipoComprobanteCompra.Tipo.Clave == 50 || compra.TipoComprobanteCompra.Tipo.Clave == 51)
                {
                    for (int i = 0; i < compra.Detalle.Count(); i++)
                    {
                        if (compra.Detalle[i].Articulo.EsProrrateable)
                        {
                            esProrrateo = true;
                            // NoAplicarNC still marks the document as prorrateable, but it skips
                            // the cost adjustment. The method then saves nothing and returns the
                            // empty movement.
                            if(!NoAplicarNC)
                            { 
                            foreach (CompraAfecta afecta in compra.CompraAfecta)
                            {

                                // The affected purchase is looked up by the document's company and
                                // branch plus the series and folio stored in CompraAfecta. A
                                // purchase that is not found is ignored.
                                Compra precio = serviciosCompra.BuscarCompraPorEmpresaSucursal(compra.Empresa.Id, compra.Sucursal.Id, afecta.Serie, afecta.Folio);

                                if (precio != null)
                                {
                                    IList<MovimientoInventario> movimientos =  servmovinv.ObtenerMovimientoInventarioConDetallePorComprobanteCompraSQL(precio.Id);

                                    if (movimientos.Count() > 0)
                                    {

                                        foreach (CompraDetalle detalle in precio.Detalle)
                                        {
                                            // This document's total is shared among the affected
                                            // purchase's lines by their share of its subtotal,
                                            // then divided per unit. Example: line subtotal 200 of
                                            // a TotalSubtotal of 1000, Total 50 and Cantidad1 4
                                            // give 200/1000 × 50 / 4 = 2.5 per unit. A zero
                                            // TotalSubtotal or Cantidad1 throws
                                            // DivideByZeroException.
                                            decimal costo = (detalle.Subtotal / precio.TotalSubtotal) * compra.Total / detalle.Cantidad1;

                                            foreach (MovimientoInventarioDetalle det in movimientos[0].MovimientosDetalle)
                                            {
                                                if (det.ArticuloServicio.Id == detalle.Articulo.Id)
                                                {
                                                    // Purchase and sale unit costs go down by the same
                                                    // amount for every movement line of the matching
                                                    // article.
                                                    det.CostoUnitarioCompra -= costo;
                                                    det.CostoUnitarioVenta -= costo;
                                                    // Importe and ImporteCargo are recomputed from the
                                                    // reduced cost and rounded to two decimals by
                                                    // formatting and parsing back.
                                                    det.Importe = decimal.Parse((det.CantidadCompra * det.CostoUnitarioCompra).ToString("##,##0.00"));
                                                    det.ImporteCargo = decimal.Parse((det.CantidadCompra * det.CostoUnitarioCompra).ToString("##,##0.00"));

                                                }
                                            }



                                            
                                        }

                                        // Only the first movement of the affected purchase is
                                        // adjusted. It is saved with a null session and becomes
                                        // the return value.
                                        movimientoinventario = movimientos[0];
                                        servmovinv.SaveSL(movimientoinventario, null);
                                    }
                                }
                            }
                            }
                        }
                    }
                    // None of the lines was prorrateable, so the purchase gets a normal movement
                    // built from its own lines.
                    if (!esProrrateo)
                    {
                        movimientoinventario = ObtenerMovimientoInventario(compra, concepto, cuenta, esContraCuenta, SlSession, _convertirAPesosInventario);
                        
                        // A movement without lines is not saved, but it is still returned to the
                        // caller.
                        if (movimientoinventario.MovimientosDetalle.Count > 0)
                        {
                            servmovinv.SaveSL(movimientoinventario, SlSession);
                        }
                    }
                }
                else
                {
                    movimientoinventario = ObtenerMovimientoInventario(compra, concepto, cuenta, esContraCuenta, SlSession, _convertirAPesosInventario);
                    if (movimientoinventario.MovimientosDetalle.Count > 0)
                    {
                        servmovinv.SaveSL(movimientoinventario, SlSession);
                    } 
                    
                }


            }

            // Returns the movement that was saved or adjusted, or an empty unsaved one when
            // nothing applied.
            return movimientoinventario;
            
                     
        }
        
    }
}
