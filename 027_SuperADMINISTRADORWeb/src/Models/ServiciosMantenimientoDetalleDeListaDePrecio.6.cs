/*
 * Reads and writes price-list and purchase data with raw SQL on the transaction of the current
 * database. Each method resolves its services by name from the Spring application context, builds
 * a query string, and runs it through the database service. The purchase search groups detail rows
 * by supplier. The price-list lookup loads the entity of the first matching detail row. The
 * missing-article routine links supplier codes to articles. The file loader reads comma-separated
 * lines and builds a single T-SQL batch that inserts or updates price-list details and writes
 * price history, then runs that batch once at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using System.IO;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMantenimientoDetalleDeListaDePrecio : ServiciosBarraBotones<MantenimientoDetalleDeListaDePrecio, int>,
        IServiciosMantenimientoDetalleDeListaDePrecio
    {
        /// <summary>
        /// Returns one CompraProveedor per supplier, each holding the purchase detail lines of the
        /// given article. Grouping works by comparing each row's supplier id with the previous
        /// row's, so it depends on rows of the same supplier arriving next to each other, which the
        /// ORDER BY on the supplier name provides.
        /// </summary>
        public IList<CompraProveedor> BuscarComprasPorArticulo(long idArticulo, int idEmpresaSesion, int idSucursalSesion)
        {
            IList<CompraProveedorDetalle> listaDetalle = new List<CompraProveedorDetalle>();
            IList<CompraProveedor> lista = new List<CompraProveedor>();
            // Holds the supplier id of the previous row. Starting at 0 makes the first row with a
            // nonzero supplier id open a new group.
            int idTmp = 0;
            var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            IServiciosArticuloServicio servicioArticulo = (IServiciosArticuloServicio)appContext.GetObject("ServiciosArticuloServicio");
            DataTable dt;
            // The data table reads below use this transaction, so they see uncommitted work of the
            // same session.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string query = string.Empty;

            //Validar si el usuario tiene el permiso para consultar de otras sucursales o esta restringido solo a la suya (El servicio es de la seccion de comprar y usado por catalogo de lista de precios)
            ArrayList c = (ArrayList)_DAO.FindObjectsByQuery("select u.Perfil.NoColsultarArticuloPorSucursal from Usuario u where u.Id = " + Int32.Parse(sm.idUsuario.ToString()), 1);
            // When the flag is true, the empresa and sucursal filter is left out of the WHERE
            // clause, so purchases from every company and branch are returned. A null result or an
            // empty first value gives false.
            bool consultarPorSucursal = c != null ? (c[0] != "" ? Boolean.Parse(c[0].ToString()) : false) : false;

            // The loop below reads the result by column position (0 to 16), so the SELECT list
            // must keep this order. Example with the filter on: empresa 2, sucursal 5 and article
            // 88 give "where emp.Id =2 and suc.Id = 5 and  cd.idArticulo = 88 and ...". Rows are
            // ordered by supplier name, then by the newest emission date and hour first.
            query = string.Format("select p.Id, p.clave, p.nombre, c.folio, c.fechaEmision, a.clave, a.nombre, c.facturaProveedor,emp.clave,emp.nombre,suc.clave,suc.nombre,cd.cantidad1,cd.subtotalProrra ,cd.precioBase,cd.costo,c.serie " +
                            " from tblDocumentosComprasEmitidosDetalle as cd " +
                            " inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
                            " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
                            " inner join tblTiposDocumentosCompras as ttc on ttc.id = tc.idComprobanteTipo " +
                            " inner join tblProveedores as p on p.id = c.idProveedor " +
                            " inner join tblArticulos as a on a.id = cd.idArticulo " +
                            " inner join tblEmpresas as emp on emp.id = c.idEmpresa " +
                            " inner join tblSucursales as suc on suc.id = c.idSucursal " +
                            " where " + (consultarPorSucursal ? "" : "emp.Id =" + idEmpresaSesion + " and suc.Id = " + idSucursalSesion + " and ") + " cd.idArticulo = {0} and ttc.id = 7 order by p.nombre asc, c.fechaEmision desc, c.horaEmision desc" ,idArticulo); // id = 7 = Compras

            dt = servicios.ObtenerDataTable(transaction, query);
            // add is the group currently being filled. add2 records whether the current row opened
            // that group.
            CompraProveedor add = new CompraProveedor();
            bool add2 = false;
            if(dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
	            {
                    // A change of supplier id starts a new group with a fresh detail list, so
                    // details are never shared between suppliers.
                    if (idTmp != int.Parse(row[0].ToString()))
                    {
                        idTmp = int.Parse(row[0].ToString());
                        add = new CompraProveedor();
                        if (add.Proveedor == null)
                            add.Proveedor = new ProveedorDTO();
                        add.Proveedor.Id = int.Parse(row[0].ToString());
                        add.Proveedor.Clave = int.Parse(row[1].ToString());
                        add.Proveedor.Nombre = row[2].ToString();
                        add2 = true;
                        listaDetalle = new List<CompraProveedorDetalle>();
                    }
                    else
                    {
                        add2 = false;
                    }
                    // Maps the row to a detail. Column 13 (subtotalProrra) goes to Total, column
                    // 14 (precioBase) to Costo, and column 15 (costo) to CostoReposicion. A NULL
                    // column turns into an empty string, and int.Parse, decimal.Parse or
                    // DateTime.Parse then throws.
                    CompraProveedorDetalle p = new CompraProveedorDetalle();
                    p.Folio = long.Parse(row[3].ToString());
                    p.FechaCompra = DateTime.Parse(row[4].ToString());
                    if (p.Articulo == null) p.Articulo = new ArticuloDTO();
                    p.Articulo.Clave = row[5].ToString();
                    p.Articulo.Nombre = row[6].ToString();
                    p.FacturaProveedor = row[7].ToString();
                    if (p.Empresa == null) p.Empresa = new EmpresaDTO();
                    p.Empresa.Clave = int.Parse(row[8].ToString());
                    p.Empresa.Nombre = row[9].ToString();
                    if (p.Sucursal == null) p.Sucursal = new SucursalDTO();
                    p.Sucursal.Clave = int.Parse(row[10].ToString());
                    p.Sucursal.Nombre = row[11].ToString();
                    p.Cantidad = decimal.Parse(row[12].ToString());
                    p.Total = decimal.Parse(row[13].ToString());
                    p.Costo = decimal.Parse(row[14].ToString());
                    p.CostoReposicion = decimal.Parse(row[15].ToString());
                    p.Serie = row[16].ToString();
                    // Each detail keeps a back reference to its owning group.
                    p.CompraProveedor = add;

                    listaDetalle.Add(p);
                    add.Detalle = listaDetalle;
                    // A group is added to the result only on its first row. Later rows extend the
                    // same list object, which the group already references. Example: supplier ids
                    // 10, 10, 12 give two groups, the first holding two details.
                    if (add2)
                    {
                        lista.Add(add);
                    }
	            } 
            }

            // An empty list is returned when the query finds no rows.
            return lista;
        }
        


        /// <summary>
        /// Returns the price-list detail entity for the article and list, or a new empty instance
        /// when none exists. art must not be null, because its Id goes into the query.
        /// </summary>
        public MantenimientoDetalleDeListaDePrecio ObtenerMantemientoDetalleListaPrecio(ArticuloDTO art, int idLista)
        {
            MantenimientoDetalleDeListaDePrecio get = new MantenimientoDetalleDeListaDePrecio();
            IList<MantenimientoDetalleDeListaDePrecio> __lista = new List<MantenimientoDetalleDeListaDePrecio>();
            var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosMantenimientoDetalleDeListaDePrecio mdetalle = (IServiciosMantenimientoDetalleDeListaDePrecio)appContext.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            DataTable dt;
            string query = string.Empty;

            //se invierte el orden para sacar el precio de la hoja "GENERAL" (el orden en la busqueda no se encuentra en la ultima posicion regresada)
            query = string.Format("select mdlp.id,lp.clave,lp.nombre,mdlp.precio,imp.tasa,mdlp.fechaModificacion,mdlp.idEmpresa,mdlp.idSucursal,mdlp.costo from tblMantenimientoDetalleDeListaDePrecio as mdlp inner join tblArticulos as a on mdlp.idArticulo = a.id inner join tblListaDePrecios as lp on lp.id = mdlp.idListaDePrecio left join tblImpuestosVentasCompras as imp on imp.id = lp.impuesto where idArticulo = {0} and mdlp.idListaDePrecio = {1} order by lp.clave asc, mdlp.fechaModificacion asc", art.Id, idLista);
            dt = servicios.ObtenerDataTable(transaction, query);
            if (dt.Rows.Count != 0)
                get = mdetalle.FindById(int.Parse(dt.Rows[0][0].ToString()));
            return get;
        }


        /// <summary>
        /// Registers supplier article codes that are not yet linked. Each pipe-separated segment
        /// holds a supplier id and a code separated by a comma. All segments are combined into one
        /// T-SQL batch.
        /// </summary>
        public void InsertarArticulosNoEncontrados(string ArtNoEncontrados)
        {
            var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string query = "";
            // separar por | indica que es un articulo
            //luego NumProveedor y clvAnt
            ArtNoEncontrados = ArtNoEncontrados.TrimEnd();
            // The string is split again on every iteration. Example: "15,ABC|16,XYZ|" has three
            // segments, and the last one is empty.
            for (int i = 0; i < ArtNoEncontrados.Split('|').Count(); i++)
            {
                //solo guardar los que tengan algun grupo y que no tenga mas
                String[] dato = ArtNoEncontrados.Split('|')[i].Split(',');
                // A segment without a comma (such as the empty one after a trailing pipe) yields
                // one element and is skipped. Only the first two comma-separated values are used.
                if (dato.Count() != 1)
                {
                    // Single quotes are doubled so the values stay inside the SQL string literals.
                    string proveedor = dato[0].Replace("'", "''");
                    string clave = dato[1].Replace("'", "''");
                    // The insert happens only when no link exists for this supplier and code, and
                    // an article has codigoEspecialProveedor equal to the code. If no article
                    // matches, the subquery returns NULL, the "!= 0" test is not true, and nothing
                    // is inserted. The empresa, sucursal and article id are all copied from that
                    // article.
                    query = query + " if (select count(*) from tblArticulosProveedor where idProveedor = '" + proveedor + "' and clave = '" + clave + "') = 0 " +
                                    "begin " +
                                    " if (select id from tblArticulos as a where a.codigoEspecialProveedor = '" + clave + "') != 0 " +
                                    "begin" +
                                    " insert into tblArticulosProveedor (clave,idProveedor,idEmpresa,idSucursal,idArticulo) values ('" + clave + "','" + proveedor + "'," +
                                    "(select idEmpresa from tblArticulos as a where a.codigoEspecialProveedor = '" + clave + "')," +
                                    "(select idSucursal from tblArticulos as a where a.codigoEspecialProveedor = '" + clave + "')," +
                                    "(select id from tblArticulos as a where a.codigoEspecialProveedor = '" + clave + "'))" +
                                    " end" +
                                    " end ";
                }
                    
            }
            // Every qualifying segment is executed in this one call, inside the current
            // transaction.
            servicios.EjecutarAccionTablaPorQuery(transaction, query);
        }


        /// <summary>
        /// Imports price-list values from comma-separated text. The first line is a header. Fields
        /// are: [0] list key, [1] company key, [2] branch key, [3] article key, [4] cost, [5]
        /// price, [6] date as day/month/year, and [7] supplier key on longer lines. Lines with
        /// exactly seven fields find the article by its key. Other lines find it through the
        /// supplier and the supplier's article code. Returns a text listing lines whose article
        /// could not be resolved.
        /// </summary>
        public string CargarListasDePrecio(StreamReader reader)
        {
            var appContext = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)appContext.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosSucursal servSuc = (IServiciosSucursal)appContext.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio servicioArticulo = (IServiciosArticuloServicio)appContext.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloProveedor servicioArticuloProveedor = (IServiciosArticuloProveedor)appContext.GetObject("ServiciosArticuloProveedor");
            IServiciosProveedor servicioProveedor = (IServiciosProveedor)appContext.GetObject("ServiciosProveedor");
            int empreClaveActual = 0;
            int sucurClaveActual = 0;
            int sucurActual = 0;
            // The session company and branch are the starting values. A branch that has a catalog
            // branch uses the catalog branch's id instead.
            int idEmpresa = int.Parse(sm.idEmpresa.ToString());
            Sucursal suc = servSuc.FindById(int.Parse(sm.idSucursal.ToString()));
            if (suc.CodigoCatalogoSucursal != null)
            {
                sucurActual = suc.CodigoCatalogoSucursal.Id;
            }
            else
            {
                sucurActual = suc.Id;
            }

            // Collects the T-SQL for every line. Nothing reaches the database until the whole
            // input has been read.
            StringBuilder querySucurDatos = new StringBuilder();
            string line = "";
            int i = 0;
            string err = "";
            string ArtError = "";
            // Declared once for the whole batch. Every line's block overwrites it before using it.
            querySucurDatos.Append(string.Format(" declare @PrecioAnt decimal;", ""));
            while ((line = reader.ReadLine()) != null)
            {
                // i counts every line read, including empty ones, so only the first line is
                // treated as the header.
                if (i != 0) //omite la linea de encabezado
                {
                    if (line.ToString() != "")
                    {
                        string linea = line;
                        DataTable dt;
                        // Fields are split on commas, so no value may contain a comma, such as a
                        // decimal written with a comma separator.
                        string[] datos = linea.Split(',');
                        string claveArticulo = datos[3].ToString().Replace("'", "''");
                        string[] Fecha = datos[6].ToString().Split('/');
                        // When the company key is not found, idEmpresa keeps its previous value:
                        // the session company for the first line, or the company of an earlier
                        // line after that.
                        empreClaveActual = int.Parse(datos[1].ToString());
                        dt = servicios.ObtenerDataTable(transaction, "Select id from tblEmpresas where clave = " + empreClaveActual);
                        if (dt.Rows.Count != 0)
                            idEmpresa = int.Parse(dt.Rows[0][0].ToString());
                        sucurClaveActual = int.Parse(datos[2].ToString());
                        // When the branch is not found, sucurActual keeps its previous value in
                        // the same way. A non-empty idRelacionSucursal replaces the branch id. A
                        // database NULL is not a C# null, so the empty-string test is what filters
                        // it out.
                        dt = servicios.ObtenerDataTable(transaction, "Select id, idRelacionSucursal from tblSucursales where idEmpresa = " + idEmpresa + " and  clave = " + sucurClaveActual);
                        if (dt.Rows.Count != 0)
                        {
                            sucurActual = int.Parse(dt.Rows[0][0].ToString());
                            if (dt.Rows[0][1] != null)
                            {
                                if (!string.IsNullOrEmpty(dt.Rows[0][1].ToString()))
                                    sucurActual = int.Parse(dt.Rows[0][1].ToString());
                            }
                        }
                        
                        // Builds yyyyMMdd from day/month/year. Example: "25/03/2024 00:00" splits
                        // into "25", "03", "2024 00:00", and Substring(0, 4) keeps "2024", giving
                        // "20240325". The year part must have at least four characters.
                        string fec = (Fecha[2].Substring(0, 4) + Fecha[1] + Fecha[0]).Replace("'", "''");
                        ArticuloServicio _servicioArt = new ArticuloServicio();
                        // "0" marks an article that has not been found.
                        string idArt = "0";
                        // A line with exactly seven fields is resolved by article key within the
                        // resolved company and branch.
                        if (linea.Split(',').Count() == 7)
                        {
                            dt = servicios.ObtenerDataTable(transaction, "select id from tblArticulos as a where a.clave = '" + claveArticulo + "' and a.idEmpresa = " + idEmpresa + " and a.idSucursal = " + sucurActual);
                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow dr in dt.Rows)
                                {
                                    // If several articles match, the id of the last row is kept.
                                    idArt = dr[0].ToString();
                                }
                            }
                            if (idArt == "0")
                            {
                                // Each unresolved line adds an entry such as "E=1 S= 2 A= ABC,"
                                // built from the raw fields.
                                err = err + "E=" + datos[1].ToString() + " S= " + datos[2].ToString() + " A= " + datos[3].ToString() + ",";
                            }
                            else
                            {
                                // Saves the most recent previous price (highest id) for this
                                // article and list, so the history row can record it. It is NULL
                                // when the article has no detail in that list yet.
                                querySucurDatos.Append(string.Format(" set @PrecioAnt = (select top 1 precio from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + claveArticulo + "' and idEmpresa = " + idEmpresa + " and idSucursal= " + sucurActual + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ")) order by id desc)", ""));
                                // If no detail exists for the article and list, one is inserted.
                                // Otherwise every matching detail is updated. Each branch then
                                // writes a history row.
                                querySucurDatos.Append(string.Format(" if ((Select count(*) from tblMantenimientoDetalleDeListaDePrecio ms where (idArticulo = (select id from tblArticulos where clave = '" + claveArticulo + "' and idEmpresa = " + idEmpresa + " and idSucursal= " + sucurActual + ")) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ")))=0) begin ", ""));
                                querySucurDatos.Append(string.Format(" INSERT INTO tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio,idEmpresa,idSucursal,idArticulo,costo,precio,fechaModificacion,tipoModificacion ,limiteSuperior,editado) ", ""));
                                // Empty cost or price fields become 0. A new row is written with
                                // tipoModificacion 1, limiteSuperior 0 and editado 0.
                                querySucurDatos.Append(string.Format(" VALUES( (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ") ," + idEmpresa + "," + sucurActual + ", (Select id from tblArticulos where clave = '" + claveArticulo + "' and idEmpresa = " + idEmpresa + " and idSucursal= " + sucurActual + " )," + (string.IsNullOrEmpty(datos[4].ToString()) ? 0 : decimal.Parse(datos[4].ToString())) + "," + (string.IsNullOrEmpty(datos[5].ToString()) ? 0 : decimal.Parse(datos[5].ToString())) + ",'" + fec + "',1,0,0)", ""));
                                // @@IDENTITY links this history row to the detail inserted just
                                // before it, so no other insert may be placed between the two
                                // statements.
                                querySucurDatos.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE()," + (string.IsNullOrEmpty(datos[5].ToString()) ? 0 : decimal.Parse(datos[5].ToString())) + ",@@IDENTITY," + Int32.Parse(sm.idUsuario.ToString()) + ",'Importacion',(Select id from tblArticulos where clave = '" + claveArticulo + "' and idEmpresa = " + idEmpresa + " and idSucursal= " + sucurActual + " ),(select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ")," + decimal.Parse(datos[4].ToString()) + ",@PrecioAnt)", ""));
                                querySucurDatos.Append(string.Format(" end else begin ", ""));

                                // The update sets editado to 1 and overwrites cost, price and date
                                // for every detail of this article in this list.
                                querySucurDatos.Append(string.Format(" update tblMantenimientoDetalleDeListaDePrecio set ", ""));
                                querySucurDatos.Append(string.Format(" costo = " + (string.IsNullOrEmpty(datos[4].ToString()) ? 0 : decimal.Parse(datos[4].ToString())), ""));
                                querySucurDatos.Append(string.Format(" ,precio= " + (string.IsNullOrEmpty(datos[5].ToString()) ? 0 : decimal.Parse(datos[5].ToString())), ""));
                                querySucurDatos.Append(string.Format(" ,fechaModificacion = '" + fec + "'", ""));
                                querySucurDatos.Append(string.Format(" ,tipoModificacion = 1 ", ""));
                                querySucurDatos.Append(string.Format(" ,limiteSuperior = 0 ", ""));
                                querySucurDatos.Append(string.Format(" ,editado = 1 ", ""));

                                querySucurDatos.Append(string.Format(" where idArticulo = (Select id from tblArticulos where clave = '" + claveArticulo + "' and idEmpresa = " + idEmpresa + " and idSucursal= " + sucurActual + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ")) ", ""));

                                querySucurDatos.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE()," + decimal.Parse(datos[5].ToString()) + " , ", ""));
                                // After an update, the history row points to the detail with the
                                // highest id for the article and list.
                                querySucurDatos.Append(string.Format(" (select top 1 id from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + claveArticulo + "' and idEmpresa = " + idEmpresa + " and idSucursal= " + sucurActual + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ")) order by id desc)", ""));
                                querySucurDatos.Append(string.Format(" , " + Int32.Parse(sm.idUsuario.ToString()) + ",'Importacion Pant.',(Select id from tblArticulos where clave = '" + claveArticulo + "' and idEmpresa = " + idEmpresa + " and idSucursal= " + sucurActual + " ),(select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ")," + decimal.Parse(datos[4].ToString()) + ",@PrecioAnt)", ""));

                                querySucurDatos.Append(string.Format(" end ", ""));
                            }
                        }
                        else
                        {
                            // Lines that do not have exactly seven fields take field 7 as the
                            // supplier key, searched within the resolved company and branch.
                            Proveedor prov = servicioProveedor.FindByProperties(new string[] {"Clave","Empresa.Id","Sucursal.Id" }, new object[] {int.Parse(datos[7].ToString()),idEmpresa,sucurActual});
                            if (prov != null)
                            {
                                // The supplier's article code is looked up with the raw field
                                // value, not the quote-escaped one.
                                ArticuloProveedor artProv = servicioArticuloProveedor.FindByProperties(new string[] { "Clave", "Empresa.Id", "Sucursal.Id", "Proveedor.Id" }, new object[] { datos[3].ToString(), idEmpresa, sucurActual, prov.Id });
                                if (artProv != null)
                                {
                                    // The previous price is still looked up by article key in
                                    // tblArticulos, while the existence test and the writes below
                                    // use the article id from the supplier link.
                                    querySucurDatos.Append(string.Format(" set @PrecioAnt = (select top 1 precio from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + claveArticulo + "' and idEmpresa = " + idEmpresa + " and idSucursal= " + sucurActual + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ")) order by id desc)", ""));
                                    querySucurDatos.Append(string.Format(" if ((Select count(*) from tblMantenimientoDetalleDeListaDePrecio ms where (idArticulo = " + artProv.Articulo.Id + ") and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ")))=0) begin ", ""));
                                    querySucurDatos.Append(string.Format(" INSERT INTO tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio,idEmpresa,idSucursal,idArticulo,costo,precio,fechaModificacion,tipoModificacion ,limiteSuperior,editado) ", ""));
                                    querySucurDatos.Append(string.Format(" VALUES( (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ") ," + idEmpresa + "," + sucurActual + ", " + artProv.Articulo.Id + "," + decimal.Parse(datos[4].ToString()) + "," + decimal.Parse(datos[5].ToString()) + ",'" + fec + "',1,0,0)", ""));
                                    // This history row leaves idArticulo and idListaPrecio unset
                                    // and takes the detail id from @@IDENTITY.
                                    querySucurDatos.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,costo,precioAnterior) VALUES(GETDATE()," + decimal.Parse(datos[5].ToString()) + ",@@IDENTITY," + Int32.Parse(sm.idUsuario.ToString()) + ",'Importacion'," + decimal.Parse(datos[4].ToString()) + ",@PrecioAnt)", ""));
                                    querySucurDatos.Append(string.Format(" end else begin ", ""));

                                    querySucurDatos.Append(string.Format(" update tblMantenimientoDetalleDeListaDePrecio set ", ""));
                                    querySucurDatos.Append(string.Format(" costo = " + decimal.Parse(datos[4].ToString()), ""));
                                    querySucurDatos.Append(string.Format(" ,precio= " + decimal.Parse(datos[5].ToString()), ""));
                                    querySucurDatos.Append(string.Format(" ,fechaModificacion = '" + fec + "'", ""));
                                    querySucurDatos.Append(string.Format(" ,tipoModificacion = 1 ", ""));
                                    querySucurDatos.Append(string.Format(" ,limiteSuperior = 0 ", ""));
                                    querySucurDatos.Append(string.Format(" ,editado = 1 ", ""));
                                    querySucurDatos.Append(string.Format(" where idArticulo = (" + artProv.Articulo.Id + ") and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + "))", ""));

                                    querySucurDatos.Append(string.Format(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,costo,precioAnterior) VALUES(GETDATE()," + decimal.Parse(datos[5].ToString()) + " , ", ""));
                                    querySucurDatos.Append(string.Format(" (select id from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (" + artProv.Articulo.Id + ") and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + Int32.Parse(datos[0].ToString()) + ")))" , ""));
                                    querySucurDatos.Append(string.Format(" , " + Int32.Parse(sm.idUsuario.ToString()) + ",'Importacion'," + decimal.Parse(datos[4].ToString()) + ",@PrecioAnt)", ""));

                                    querySucurDatos.Append(string.Format(" end", ""));
                                }
                                else {
                                    // When the supplier is found but has no link for the code, the
                                    // entry added has the form "supplierId,companyKey|".
                                    err = err + prov.Id.ToString() + "," + datos[1].ToString() + "|";
                                }
                            }
                            else {
                                ArtError = ArtError + datos[5].ToString() + ",";
                            }
                        }

                    }
                }
                i++;
            }
            // The reader is disposed here, so the caller must not use it after this call returns.
            reader.Dispose();
            reader.Close();
            // The whole batch runs once. If a parse error is thrown while the lines are read, this
            // call writes nothing to the database.
            servicios.EjecutarAccionTablaPorQuery(transaction, querySucurDatos.ToString());
            // The result is empty when every line resolved its article. Lines whose supplier was
            // not found never add to it.
            return err;
        }

    }
}
