/*
 * Imports price changes into the per-article detail rows of one or more price lists, either from
 * already parsed spreadsheet rows or from a comma-separated text stream. For each input row, the
 * company and branch keys are resolved to internal ids and the article is looked up under that
 * company and branch. For every selected list, a T-SQL batch then inserts a detail row when none
 * exists, or updates the existing one, and in both cases adds a tblHistoricosPrecios row holding
 * the previous price. Both methods get their collaborators from the Spring context and pass the
 * current SqlTransaction to every read and write. Rows whose article is not found are never
 * written; they are reported in the returned string.
 */
namespace SuperADMINISTRADOR.Web.Models {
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
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using VelleLio.Base.Sockets;

public partial class ServiciosMantenimientoDetalleDeListaDePrecio : 
        ServiciosBarraBotones<MantenimientoDetalleDeListaDePrecio, int>, 
        IServiciosMantenimientoDetalleDeListaDePrecio
    {
        /// <summary>
        /// Returns the "No Existe" messages joined with "&lt;br/&gt;", or an empty string when
        /// every article was found. listasSeleccionadas holds price-list clave values separated by
        /// commas; each one is parsed with int.Parse, so a blank or non-numeric entry throws. Each
        /// list of each row is executed as its own batch as soon as it is built.
        /// </summary>
        public string CargarListasDePrecioCambioPrecioExcel(List<CambioPrecioExcel> lie, string listasSeleccionadas)
        {
            //Si ya existe el registro hago un UPDATE
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)context.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio serviciosArticuloServicio = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloProveedor serviciosArticuloProveedor = (IServiciosArticuloProveedor)context.GetObject("ServiciosArticuloProveedor");
            IServiciosProveedor serviciosProveedor = (IServiciosProveedor)context.GetObject("ServiciosProveedor");
            int Emp = 0;
            int suc = 0;
            int idSuc = 0;
            int idEmp = int.Parse(sm.idEmpresa.ToString());
            string res = "";
            StringBuilder query = new StringBuilder();
            int tipoMod = 0;
            // Companies and articles are read in full once, so the per-row matching below runs in
            // memory. The (int) and (long) casts unbox the column values, so they throw if the
            // database column types differ.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(transaction, "Select id, clave from tblEmpresas");
            DataTable dtA = serviciosBaseDatos.ObtenerDataTable(transaction, "select id, idEmpresa, idSucursal, clave from tblArticulos");
            var empresas = new List<EmpresaDTO>();
            var articulos = new List<ArticuloDTO>();

            foreach (DataRow r in dt.Rows)
            {
                empresas.Add(new EmpresaDTO()
                {
                    Id = (int)r[0],
                    Clave = (int)r[1]
                });
            }

            foreach (DataRow r in dtA.Rows)
            {
                articulos.Add(new ArticuloDTO()
                {
                    Id = (long)r[0],
                    Empresa = new EmpresaDTO() { Id = (int)r[1] },
                    Sucursal = new SucursalDTO() { Id = (int)r[2] },
                    Clave = r[3].ToString()
                });
            }

            // The same variable dt is reused for the branch lookup inside this loop. From the
            // second row on, the company check below therefore tests the previous row's branch
            // result, not tblEmpresas.
            for (int i = 0; i < lie.Count(); i++)
            {
                Emp = lie[i].ClaveEmpresa;
                if (dt.Rows.Count != 0)
                {
                    // If no company has this clave, FirstOrDefault returns null and reading Id
                    // throws. If the check is skipped, idEmp keeps its value from the previous
                    // row, or its starting value on the first row.
                    idEmp = (empresas.Where(y => y.Clave == Emp).FirstOrDefault().Id);
                }
                suc = lie[i].ClaveSucursal;
                // If no branch matches, idSuc is not changed, so it keeps the previous row's id,
                // or 0 on the first row.
                dt = serviciosBaseDatos.ObtenerDataTable(transaction, "Select id, idRelacionSucursal from tblSucursales where idEmpresa = " + idEmp + " and  clave = " + suc);

                if (dt.Rows.Count != 0)
                {
                    idSuc = int.Parse(dt.Rows[0][0].ToString());
                    // A NULL column arrives as DBNull.Value, which is not null, so this test
                    // passes. The IsNullOrEmpty test decides instead, because DBNull's ToString is
                    // empty. When idRelacionSucursal is set, that related branch id replaces the
                    // branch's own id for the article match.
                    if (dt.Rows[0][1] != null)
                    {
                        if (!String.IsNullOrEmpty(dt.Rows[0][1].ToString()))
                            idSuc = int.Parse(dt.Rows[0][1].ToString());
                    }
                }

                // Builds the date as year, two-digit month and two-digit day with no separators;
                // for example, the 5th of March gives month 03 and day 05 after the year.
                var auxDate = DateTime.Now.Date.Year.ToString() + DateTime.Now.Date.Month.ToString("00") + DateTime.Now.Date.Day.ToString("00");
                ArticuloServicio Articulo = new ArticuloServicio();
                String x = "0";
                // Matches on article clave, resolved company id and resolved branch id together.
                // Only the first match is used.
                ArticuloDTO articulo = articulos.Where(a => a.Clave == lie[i].ClaveArticulo && a.Empresa.Id == idEmp && a.Sucursal.Id == idSuc).FirstOrDefault();
                if (articulo != null)
                {
                    x = articulo.Id.ToString();
                }
                if (x == "0")
                {
                    res = res + "No Existe: E=" + lie[i].ClaveEmpresa + " S= " + lie[i].ClaveSucursal + " A= " + lie[i].ClaveArticulo + "<br/>";
                }
                else
                {
                    // The article check runs once per row, but one batch is built and executed for
                    // each selected list.
                    foreach (string item in listasSeleccionadas.Split(','))
                    {

                        int idListaSeleccionada = int.Parse(item);

                        string auxC = lie[i].ClaveArticulo.Replace("'", "''");
                        decimal auxCosto = lie[i].Costo;
                        decimal auxDiv = lie[i].Divisor;
                        // Sale price is cost divided by divisor; for example, Costo 120 and
                        // Divisor 1.5 give 80. A zero Divisor makes this throw
                        // DivideByZeroException.
                        decimal auxPrecio = auxCosto / auxDiv;
                        decimal auxCandado = lie[i].Candado;
                        //Hay articulo...
                        query.Clear();

                        // The builder is cleared before and after each batch, so each batch
                        // declares this variable once. The row index in its name keeps it distinct
                        // per row.
                        query.Append(" declare @PrecioAnt" + (i) + " decimal;");
                        // Takes the newest detail price (highest id) for this article and list
                        // before any change. It stays NULL when the pair has no row yet.
                        query.Append(" set @PrecioAnt" + i + " = (select top 1 precio from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")) order by id desc)");
                        //Grabar registro nuevo

                        query.Append(" if ((Select count(*) from tblMantenimientoDetalleDeListaDePrecio ms where (idArticulo = (select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + ")) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")))=0) begin ");
                        // New rows are written with tipoModificacion 1, limiteSuperior 0 and
                        // editado 0, using the cost, price, divisor and lock values computed
                        // above.
                        query.Append(" INSERT INTO tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio,idEmpresa,idSucursal,idArticulo,costo,precio,fechaModificacion,tipoModificacion ,limiteSuperior,editado,divisor,candadoPorcentaje) ");
                        query.Append(" VALUES( (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ") ," + idEmp + "," + idSuc + ", (Select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " )," + auxCosto + "," + auxPrecio + ",'" + auxDate + "',1,0,0," + auxDiv + "," + auxCandado + ")");
                        // @@IDENTITY gives the identity generated by the INSERT just above, so
                        // this history insert must come directly after it. New rows are tagged
                        // 'Importacion'.
                        query.Append(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE()," + auxPrecio + ",@@IDENTITY," + int.Parse(sm.idUsuario.ToString()) + ",'Importacion',(Select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ),(select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")," + auxCosto + ",@PrecioAnt" + i + ")");

                        // Otherwise, every existing detail row for this article and list is
                        // overwritten with the new values.
                        query.Append(" end else begin ");

                        //Registro editar
                        query.Append(" update tblMantenimientoDetalleDeListaDePrecio set ");
                        // Decimals are placed into the SQL text with their default ToString, which
                        // follows the current culture's decimal separator.
                        query.Append(" costo = " + auxCosto.ToString() + "");
                        query.Append(" ,precio= " + auxPrecio.ToString() + "");
                        query.Append(" ,fechaModificacion = '" + auxDate + "'");
                        query.Append(" ,tipoModificacion = 1 ");
                        query.Append(" ,limiteSuperior = 0 ");
                        // Updated rows get editado = 1, whereas inserted rows get 0.
                        query.Append(" ,editado = 1 ");
                        query.Append(" ,divisor =  " + auxDiv.ToString());
                        query.Append(" ,candadoPorcentaje =  " + auxCandado.ToString());
                        query.Append(" where idArticulo = (Select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")) ");
                        // The history row points at the newest detail id for the pair and is
                        // tagged 'Importacion Pant.'. precioAnterior comes from the variable
                        // captured before the update.
                        query.Append(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE()," + auxPrecio + " ,  (select top 1 id from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")) order by id desc) , " + int.Parse(sm.idUsuario.ToString()) + ",'Importacion Pant.',(Select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ),(select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")," + auxCosto + ",@PrecioAnt" + i + ")");

                        query.Append(" end ");
                        // Sends a progress message to the session's socket for each list of each
                        // row. i is zero-based, and the "#,##" format renders 0 as an empty
                        // string, so the first row shows no count. HttpContext.Current must be
                        // available here.
                        CFSocketServer.EscribirSocket(string.Format("Procesando en base de datos {0} de {1} registros...",
                                                                        i.ToString("#,##"),
                                                                        lie.Count().ToString("#,##")),
                                                                        HttpContext.Current.Session.SessionID);
                        // Runs this row and list's batch immediately, inside the shared
                        // transaction.
                        serviciosBaseDatos.ExecuteNonQuery(query.ToString(), transaction);
                        query.Clear();
                    }
                }
            }
            return res;
            
        }

        /// <summary>
        /// Reads comma-separated lines, skipping the first line and any empty line, and appends
        /// every statement to one batch. That batch runs only if no line failed the column-count
        /// check. The return value lists missing articles separated by commas, followed by any
        /// validation messages.
        /// </summary>
        public string CargarListasDePrecioCambioPrecio(System.IO.StreamReader reader, string listasSeleccionadas)
        {
	       //Si ya existe el registro hago un UPDATE
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString()); 
            IServiciosSucursal serviciosSucursal = (IServiciosSucursal)context.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio serviciosArticuloServicio = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            IServiciosArticuloProveedor serviciosArticuloProveedor = (IServiciosArticuloProveedor)context.GetObject("ServiciosArticuloProveedor");
            IServiciosProveedor serviciosProveedor = (IServiciosProveedor)context.GetObject("ServiciosProveedor");
            int Emp = 0;
            int suc = 0;
            int idSuc = 0;
            int idEmp = int.Parse(sm.idEmpresa.ToString()); 
            // The starting branch id comes from FindById. When that branch has a
            // CodigoCatalogoSucursal, the catalog branch's id is used instead, the same kind of
            // substitution idRelacionSucursal makes below.
            Sucursal s = serviciosSucursal.FindById(int.Parse(sm.idSucursal.ToString())); 
            if (s.CodigoCatalogoSucursal != null)
            {
                idSuc = s.CodigoCatalogoSucursal.Id;
            }
            else
                idSuc = s.Id;
            StringBuilder query = new StringBuilder();
            string linea = "";
            int index = 0;
            string res = "";
            string validar = "";
            string strValidarTodo = "";

            // One declaration serves the whole batch because every line is appended to the same
            // builder; each list reassigns @PrecioAnt before using it.
            query.Append(String.Format(" declare @PrecioAnt decimal;"));
            while ((linea = reader.ReadLine()) != null)
            {
                // index counts every line read, including empty ones. Index 0 is skipped as a
                // header.
                if (index != 0)
                {
                    if (linea.ToString() != "")
                    {
                        DataTable dt;
                        var partes = linea.Split(',');
                        // More than six fields usually means a value held an extra comma, such as
                        // an unquoted "1,250.00", which splits in two. The line is recorded with
                        // index + 1 as its line number in the file and skipped. A line with fewer
                        // than six fields throws when partes[5] is read.
                        if (partes.Count() > 6)
                        {
                            strValidarTodo = strValidarTodo + "Renglon " + (index + 1) + ": El costo tiene un formato incorrecto favor de corregir, para que el archivo sea valido.  \n ";
                        }
                        else
                        { 
                        string auxC = "";
                        decimal auxCosto;
                        decimal auxDiv;
                        decimal auxPrecio;
                        decimal auxCandado;
                        //Formato 0:empresa 1:sucursal    2:claveArticulo 3:costo 4:divisor 5:porcentaje

                        Emp = int.Parse(partes[0].ToString());
                        // When the company clave is unknown, idEmp keeps the previous line's
                        // value. A non-numeric first field makes int.Parse throw.
                        dt = serviciosBaseDatos.ObtenerDataTable(transaction, "Select id from tblEmpresas where clave = " + Emp);
                        if (dt.Rows.Count != 0)
                            idEmp = int.Parse(dt.Rows[0][0].ToString());

                        suc = int.Parse(partes[1].ToString());
                        // As with the company, an unmatched branch leaves idSuc as it was,
                        // starting from the branch resolved before the loop.
                        dt = serviciosBaseDatos.ObtenerDataTable(transaction, "Select id, idRelacionSucursal from tblSucursales where idEmpresa = " + idEmp + " and  clave = " + suc);

                        if (dt.Rows.Count != 0)
                        {
                            idSuc = int.Parse(dt.Rows[0][0].ToString());
                            if (dt.Rows[0][1] != null)
                            {
                                if (!String.IsNullOrEmpty(dt.Rows[0][1].ToString()))
                                    idSuc = int.Parse(dt.Rows[0][1].ToString());
                            }
	                    }
	                    var auxDate = DateTime.Now.Date.Year.ToString() + DateTime.Now.Date.Month.ToString("00") + DateTime.Now.Date.Day.ToString("00");
                        ArticuloServicio Articulo = new ArticuloServicio();

                        String x = "0";
                            // If several articles match, the loop keeps the id of the last row
                            // returned.
                            dt = serviciosBaseDatos.ObtenerDataTable(transaction, "select id from tblArticulos as a where a.clave = '" + partes[2].ToString().Replace("'", "''") + "' and a.idEmpresa = " + idEmp + " and a.idSucursal = " + idSuc + "");
                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow r in dt.Rows)
                                {
                                    x = r[0].ToString();                                    
                                }
                            }
                        if (x == "0")
                        {
                            res = res + "No Existe: E=" + partes[0].ToString() + " S= " + partes[1].ToString() + " A= " + partes[2].ToString() + ",";
                        }
                        else
                        {
                            foreach (string item in listasSeleccionadas.Split(','))
                            {

                                int idListaSeleccionada = int.Parse(item);

                                auxC = partes[2].ToString().Replace("'", "''");
                                // Currency signs and quotes are stripped before parsing. The
                                // fields are cleaned in place, so repeating this for each list
                                // gives the same value.
                                partes[3] = partes[3].Replace("$", "").Replace(",", "").Replace("\"", "");
                                auxCosto = string.IsNullOrEmpty(partes[3].ToString()) ? 0 : decimal.Parse(partes[3].ToString());
                                partes[4] = partes[4].Replace("$", "").Replace(",", "").Replace("\"", "");
                                auxDiv = string.IsNullOrEmpty(partes[4].ToString()) ? 0 : decimal.Parse(partes[4].ToString());
                                // Column 5 is parsed as it is, without stripping. An empty field
                                // counts as 0.
                                auxPrecio = string.IsNullOrEmpty(partes[5].ToString()) ? 0 : decimal.Parse(partes[5].ToString());
                                // Cost divided by divisor; for example, 120 and 1.5 give 80. An
                                // empty or zero divisor yields 0, and the division throws. This
                                // quotient is written as precio and as the history price, while
                                // the column-5 value goes to candadoPorcentaje.
                                auxCandado = auxCosto / auxDiv;
                                // Captures the newest current price for the pair before this
                                // line's insert or update changes it.
                                query.Append(" set @PrecioAnt = (select top 1 precio from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")) order by id desc)");
                                //Grabar registro nuevo

                                query.Append(" if ((Select count(*) from tblMantenimientoDetalleDeListaDePrecio ms where (idArticulo = (select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + ")) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")))=0) begin ");
                                query.Append(" INSERT INTO tblMantenimientoDetalleDeListaDePrecio (idListaDePrecio,idEmpresa,idSucursal,idArticulo,costo,precio,fechaModificacion,tipoModificacion ,limiteSuperior,editado,divisor,candadoPorcentaje) ");
                                // Values follow the same column order as the spreadsheet import:
                                // the quotient goes to precio and the column-5 value to
                                // candadoPorcentaje.
                                query.Append(" VALUES( (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ") ," + idEmp + "," + idSuc + ", (Select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " )," + auxCosto + "," + auxCandado + ",'" + auxDate + "',1,0,0," + auxDiv + "," + auxPrecio + ")");
                                // @@IDENTITY refers to the detail insert directly above, so
                                // nothing may be placed between the two statements.
                                query.Append(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE()," + auxCandado + ",@@IDENTITY," + int.Parse(sm.idUsuario.ToString()) + ",'Importacion',(Select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ),(select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")," + auxCosto + ",@PrecioAnt)");

                                query.Append(" end else begin ");

                                //Registro editar
                                query.Append(" update tblMantenimientoDetalleDeListaDePrecio set ");
                                query.Append(" costo = " + auxCosto.ToString() + "");
                                // On update, precio is also set to the cost/divisor quotient.
                                query.Append(" ,precio= " + auxCandado.ToString() + "");
                                query.Append(" ,fechaModificacion = '" + auxDate + "'");
                                query.Append(" ,tipoModificacion = 1 ");
                                query.Append(" ,limiteSuperior = 0 ");
                                query.Append(" ,editado = 1 ");
                                query.Append(" ,divisor =  " + auxDiv.ToString() );
                                // candadoPorcentaje receives the parsed column-5 value.
                                query.Append(" ,candadoPorcentaje =  " + auxPrecio.ToString());
                                query.Append(" where idArticulo = (Select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")) ");
                                // The history row uses the newest detail id for the pair and the
                                // price captured before the update.
                                query.Append(" INSERT INTO tblHistoricosPrecios (fechaModificacion,precio,idMantenimientoDetalleDeListaDePrecio,idUsuario,tipoMod,idArticulo,idListaPrecio,costo,precioAnterior) VALUES(GETDATE()," + auxCandado + " ,  (select top 1 id from tblMantenimientoDetalleDeListaDePrecio where idArticulo = (Select  id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ) and (idListaDePrecio = (select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")) order by id desc) , " + int.Parse(sm.idUsuario.ToString()) + ",'Importacion Pant.',(Select id from tblArticulos where clave = '" + auxC + "' and idEmpresa = " + idEmp + " and idSucursal= " + idSuc + " ),(select id from tblListaDePrecios where clave  = " + idListaSeleccionada + ")," + auxCosto + ",@PrecioAnt)");

                                query.Append(" end ");
                            }
                        }
                        }
                    }
                }
                index++;
            }
            // Disposing the StreamReader also closes the underlying stream, so the caller cannot
            // read it afterwards.
            reader.Dispose();
            reader.Close();
            // The import is all or nothing on column-count errors: a single bad line means no
            // statement is executed, and only the messages are returned. Missing articles do not
            // block execution.
            if(string.IsNullOrEmpty(strValidarTodo))
                serviciosBaseDatos.EjecutarAccionTablaPorQuery(transaction, query.ToString());
            else
                res = res + " " + strValidarTodo;
            return res;
        }
    }
}
