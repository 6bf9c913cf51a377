/*
 * Exports selected tables to CSV files and packs them into one zip in the "RespaldoBD" folder
 * under the application base directory. ObtenerArchivoTabla produces one CSV per table, either
 * from the generic dump in CrearArchivoCSVContenidoTabla or from the layout writer keyed by a
 * catalog number. It then zips the CSVs, deletes them and returns a JSON-like string naming the
 * zip. Table lists and row data come from the injected DAO. The CSV and zip paths built here go
 * through RutaDentroDeDirectorio, which rejects names that resolve outside the target folder.
 */
namespace VelleLio.Infraestructure.Services
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Text;
    using Base.View;
    using Core;
    using Core.BusinessInterfaces;
    using Core.DataInterfaces;
    using VelleLio.Base;
    using global::Spring.Context;
    using global::Spring.Context.Support;
    using Ionic.Zip;
    using System.Linq;
    using System.Data.SqlClient;
    using System.Transactions;
    using System.Security.Cryptography.X509Certificates;
    
    public partial class ServiciosTablaSistema : IServiciosTablaSistema
    {
        /// <summary>
        /// Set once by the constructor and used as the source for both the table list and each
        /// table's rows.
        /// </summary>
        private readonly ITablaSistemaDAO _DAO;
        private StringBuilder _errorIds;
        private bool _predefinido = false;
        private string _errorLog;
        private string _registros;
        private string _apnc;
        private string _amnc;
        private string _nsc;
        private bool _noImportarPolizasCuentasNoUltimoNivel = false;
        
        /// <summary>
        /// <see cref="SessionManager"/>
        /// </summary>
        private SessionManager sm = new SessionManager();
    
        public ServiciosTablaSistema(ITablaSistemaDAO dao)
        {
            this._DAO = dao;
        }
    
        /// <summary>
        /// Buscar las tablas del sistema
        /// </summary>
        /// <returns>Lista de las tablas</returns>
        public IList<TablaSistema> BuscarTablas(string connectionString = "")
        {
            return this._DAO.BuscarTablas(connectionString);
        }
    
        /// <summary>
        /// Obtenemos el archivo que contiene los datos de la tabla seleccionada
        /// </summary>
        /// <param name="tablas">Tablas seleccionadas por el usuario</param>
        /// <returns>El archivo a descargar</returns>
        public string ObtenerArchivoTabla(IList<TablaSistema> tablas, string esCatalogo, int catalogo)
        {
            // The database service is looked up from the Spring context on every call. It is only
            // needed when several tables are exported, to name the zip after the database.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos svrBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            StringBuilder sine = new StringBuilder();
            List<string> dtClienteProveedor = new List<string>();
            // The session's connection string is what ObtenerNombreBaseDatos uses to find the
            // database name.
            string nc = sm.cadenaConexion.ToString();
    
            string nombreArchivo = "";
            
            foreach (TablaSistema e in tablas)
            {
                // The flag is compared as text. Any value other than "True" falls to the generic
                // dump, but only the exact value "False" lets a single table name the zip below.
                if (esCatalogo=="True")
                {
                    // The catalog number is the same on every pass, so each table gets the same
                    // name. A number with no case leaves nombreArchivo as it was, which is "" on
                    // the first table.
                    switch (catalogo)
                    {
                        case 1: nombreArchivo = "Articulos_Servicios"; break;
                        case 2: nombreArchivo = "Clientes_Deudores"; break;
                        case 3: nombreArchivo = "Proveedores_Acreedores"; break;
                        case 4: nombreArchivo = "MovimientosCXC"; break;
                        case 5: nombreArchivo = "MovimientosCXP"; break;
                        case 6: nombreArchivo = "InventarioInicial"; break;
                        case 7: nombreArchivo = "ListaDePrecio"; break;
                        case 8: nombreArchivo = "CuentasContables"; break;
                        case 9: nombreArchivo = "LineasArticulos"; break;
                        case 10: nombreArchivo = "Polizas"; break;
                        case 11: nombreArchivo = "ActivosFijos"; break;
                        case 12: nombreArchivo = "Rubros_SubRubros"; break;
                        case 16: nombreArchivo = "AsientosContables"; break;
                        case 17: nombreArchivo = "CentrosICG"; break;
                        case 19: nombreArchivo = "Articulos_ClaveSAT"; break;
                        case 20: nombreArchivo = "tblArticulos"; break;
                        case 27: nombreArchivo = "Layout-TipoArticulo"; break;
                        case 28: nombreArchivo = "Layout-CategoriaArticulo"; break;
                    }
                    // The layout writer gets a new empty ArrayList and a comma delimiter, and the
                    // path it returns is zipped like the others.
                    dtClienteProveedor.Add(CrearArchivoCSVContenidoTablaLayout(e, catalogo, new System.Collections.ArrayList(), ","));
                }
                else
                {
                    dtClienteProveedor.Add(this.CrearArchivoCSVContenidoTabla(e));
                }
            }
    
            // Naming rule: one plain table uses its own Nombre, one catalog keeps the name from
            // the switch, and several tables use the database name, which overrides any catalog
            // name.
            if (tablas.Count == 1)
            {                
                if (esCatalogo == "False")
                {
                    nombreArchivo = tablas[0].Nombre;
                }
            }
            else
            {
                nombreArchivo= svrBD.ObtenerNombreBaseDatos(nc);
            }
            
            // The trailing separator makes this a folder path for RutaDentroDeDirectorio.
            string directorioAArchivar = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD") + Path.DirectorySeparatorChar;            
            // For example, table "Clientes" with suffix "X" gives "Clientes_X.zip". The suffix
            // lets repeated exports of the same table get distinct zip names.
            string nombreArchivoCompletoZip = string.Format("{0}_{1}.zip", nombreArchivo, ObtenerNombreRandom());
            // With an empty table list no zip is written, yet the returned string still names one.
            if (dtClienteProveedor.Count > 0)
            {
                ZipFile oZip = new ZipFile();
                foreach (var f in dtClienteProveedor)
                {
                    // The empty folder argument puts each CSV at the root of the archive.
                    oZip.AddFile(f, "");
                }
                oZip.Save(RutaDentroDeDirectorio(directorioAArchivar, nombreArchivoCompletoZip));
                oZip.Dispose();
    
                //Eliminamos los archivos
                foreach (var f in dtClienteProveedor)
                {
                    // The CSVs are deleted only after the zip has been saved and disposed, so the
                    // archive is built from files that still exist.
                    File.Delete(f);
                }
            }
            // The client gets the zip path relative to the site root, under "RespaldoBD/".
            return "{success:true,tablas:'" + nombreArchivo + "',fileToDownload:'RespaldoBD/" + nombreArchivoCompletoZip + "'}";
        }
    
        /// <summary>
        /// Se crea un archivo csv con el contenido de la tabla
        /// </summary>
        /// <param name="entity">Tabla a exportar</param>
        public string CrearArchivoCSVContenidoTabla(VelleLio.Infraestructure.Core.TablaSistema entity)
        {
            //Creamos una instancia de SringBuilder
            StringBuilder sb = new StringBuilder();
    
            //Obtenemos la ruta el archivo csv
            string path = RutaDentroDeDirectorio(
                AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\",
                string.Format("{0}.csv", entity.Nombre));
    
            //Validamos que el archivo exista si es asi lo eliminamos
            if (File.Exists(path))
            {
                // The CSV file name is just the table name, so an earlier file for the same table
                // is replaced.
                File.Delete(path);
            }
    
    
            //Creamos un escritor de archivos
            StreamWriter sw = new StreamWriter(path);
    
            //Hacemos la consulta de la tabla
            DataTable dt = null;
            // If the DAO returns null, the file stays empty and its path is still returned and
            // zipped.
            dt = _DAO.ObtenerDatosTabla(entity);
    
            //Validamos que el dt tenga contenido
            if (dt != null)
            {
                //obtenemos el numero de columnas
                int iColCount = 0;
    
                //obtenemos el delimitador
                string delimiter = ",";
    
                //Recorremos las columnas
                foreach (DataColumn dc in dt.Columns)
                {
                    // The header row lists every column name. iColCount then limits each data row
                    // to the same number of fields.
                    sb.Append(dc.ColumnName + delimiter);
                    iColCount++;
                }
    
                //Removemos la ultima coma
                sb.Remove(sb.Length - 1, 1);
    
                //Insertamos los datos a un archivo csv
                sw.WriteLine(sb.ToString());
    
                //Recorrremos las filas
                int i;
                // Each row gets a new builder, so fields from one row never carry into the next.
                foreach (DataRow dr in dt.Rows)
                {
                    //limpiamos el objeto que usamos para crear la linea
                    sb = new StringBuilder();
    
                    for (i = 0; i < iColCount; i++)
                    {
                        // Database nulls are written as the literal NULL, so they differ from
                        // empty strings. For example, the values 5, null and "a,b" become
                        // 5,NULL,"a,b".
                        if (dr[i] == System.DBNull.Value)
                        {
                            sb.Append("NULL,");
                        }
                        else if (dr[i].ToString().IndexOf(',') >= 0)
                        {
                            // Only values that contain a comma are quoted, which keeps that comma
                            // from splitting the field.
                            sb.Append("\"" + dr[i].ToString() + "\"" + delimiter);
                        }
                        else
                        {
                            sb.Append(dr[i].ToString() + delimiter);
                        }
                    }
                    //Removemos la ultima coma
                    sb.Remove(sb.Length - 1, 1);
    
                    //Insertamos las lineas antes creadas con el metodo
                    sw.WriteLine(sb.ToString());
                }
            }
    
            //Cerramos el escritor
            sw.Close();
    
            //Retornamos el archivo creado
            return path;
        }

        /// <summary>
        /// Obtiene la ruta completa de un archivo que debe quedar dentro del directorio indicado
        /// </summary>
        private static string RutaDentroDeDirectorio(string directorio, string nombre)
        {
            // GetFullPath resolves ".." segments, so the check below compares real locations.
            string baseCompleta = Path.GetFullPath(directorio);
            if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // Without the trailing separator, a sibling folder such as "RespaldoBD2" would
                // pass the prefix test against "RespaldoBD".
                baseCompleta += Path.DirectorySeparatorChar;
            }
            string ruta = Path.GetFullPath(Path.Combine(baseCompleta, nombre));
            // For example, nombre "..\x.csv" resolves to the base's parent, fails this test and
            // throws. Case is ignored in the comparison.
            if (!ruta.StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Nombre de archivo no valido.", "nombre");
            }
            return ruta;
        }
        
     }
}
