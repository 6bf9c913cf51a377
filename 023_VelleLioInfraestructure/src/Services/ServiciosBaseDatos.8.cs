/*
 * Backs up the configured SQL Server database into zip archives and offers related database and
 * file services. RespaldarInformacion first checks free disk space, then backs up the main
 * database, optionally its XML companion and a copy filtered to one company. The files go from a
 * temp folder under the physical path to the same temp folder under the logical path, then into a
 * zip, then to the final backup folder, and the temp files are deleted. The other methods run SQL
 * text, check its syntax inside a rolled-back transaction, copy CFD files into per-company
 * folders, and run a log cleanup script. They share the CarpetaTemporal folder name, the _DAO
 * object and the DirSize counter that zip progress feeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using VelleLio.Base.Handlers;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Configuration;
using System.IO;
using Ionic.Zip;
using System.Threading;
using NHibernate;

namespace VelleLio.Infraestructure.Services
{
    /// <summary>
    /// Implementa la lógica de negocios de BaseDatos
    /// </summary>
    public partial class ServiciosBaseDatos : IServiciosBaseDatos
    {
        /// <summary>
        /// The working folder of a backup inside its physical and logical paths, with this system's separator.
        /// </summary>
        private static readonly string CarpetaTemporal = "TempSA" + Path.DirectorySeparatorChar;

        #region Servicios

        /// <summary>
        /// Respalda la base de datos configurada en la aplicatiión, segun las siguientes clausulas
        /// </summary>
        /// <param name="strRutaFisica">Ruta física del respaldo</param>
        /// <param name="strRutaLogica">Ruta lógica de respaldo</param>
        /// <param name="strNombreBaseDatos">Nombre de la base de datos de respaldo</param>
        /// <param name="iEmpresa">Filtrar por empresa (0: Opcional)</param>
        /// <param name="iSucursal">Filtrar por sucursal (0:Opcional)</param>
        /// <param name="iNumError">contador de Número de errores</param>
        /// <param name="strError">Cadena de resultado del error</param>
        /// <param name="strRutaRespaldoBaseDatos">Ruta física donde se ubicará el respaldo.</param>
        /// <param name="bRespaldarArchivos">Respaldar archivos de configuración de la aplicación</param>
        /// <param name="strRutaBase">Ruta física de la aplicación web</param>
        /// <param name="strIdBaseDatos">Identificador de la base de datos configurada</param>
        /// <returns>Respalda la Base de datos con la estructura y/o datos</returns>
        public string RespaldarInformacion(string strRutaFisica, string strRutaLogica, string strNombreBaseDatos,
            string strConn, int iEmpresa, int iSucursal, string strRutaRespaldoBaseDatos,
            bool bRespaldarArchivos, string strRutaBase, string strIdBaseDatos, ref int iNumError,
            ref string strError, ref string strProcesoActivo, bool sinXML = false, bool UsarNombreBaseDatosRespaldo = false)
        {
            IServiciosBitacora serviciosBitacora = null;
            bool bitacoraIsNull = false;
            bool validarEspacioEnDisco = false;

            string nombreArchivoBackUp = string.Empty;
            string nombreArchivoBackUpxml = string.Empty;
            IApplicationContext ctx = ContextRegistry.GetContext();
            string nombreBackUpBDComercio = string.Empty;
            string extencionRespaldo = string.Empty;
            string extencionRespaldoBDComercio = string.Empty;
            string extencionRespaldoBDXML = string.Empty;

            string rutaBackUpBDComercio = string.Empty;
            // The pathSettings section supplies RutaRaiz, the root folder under the web
            // application where per-database configuration folders live; it is used only when
            // configuration files are zipped.
            PathSettings settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string sSufijoFecha = VelleLio.Base.Utils.Tools.ObtenerNombreArchivoHoy();
            // The entity carries the server, login and database name that every backup, restore
            // and connection string below is built from.
            BaseDatos entity = _DAO.ObtenerBaseDatosEntidad(strConn);
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // Copy of the main entity pointing at the "<name>_XML" database; Completa is false and
            // RutaRespaldo is filled in only just before its backup.
            BaseDatos entityXML = new BaseDatos
            {
                Completa = false,
                Empresa = entity.Empresa,
                Grupo = entity.Grupo,
                Id = entity.Id,
                Login = entity.Login,
                NombreBaseDatos = entity.NombreBaseDatos + "_XML",
                Password = entity.Password,
                Servidor = entity.Servidor,
                ServidorWithoutSlash = entity.ServidorWithoutSlash,
                UrlImagen = entity.UrlImagen,
                VersionActual = entity.VersionActual,
                VersionAnterior = entity.VersionAnterior,
                RutaBasesDatos = entity.RutaBasesDatos
            };
            // Starts as an identical "_XML" copy, but its NombreBaseDatos is overwritten with the
            // configured commerce database name before it is backed up.
            BaseDatos entityXMLcfdi = new BaseDatos
            {
                Completa = false,
                Empresa = entity.Empresa,
                Grupo = entity.Grupo,
                Id = entity.Id,
                Login = entity.Login,
                NombreBaseDatos = entity.NombreBaseDatos + "_XML",
                Password = entity.Password,
                Servidor = entity.Servidor,
                ServidorWithoutSlash = entity.ServidorWithoutSlash,
                UrlImagen = entity.UrlImagen,
                VersionActual = entity.VersionActual,
                VersionAnterior = entity.VersionAnterior,
                RutaBasesDatos = entity.RutaBasesDatos
            };

            // If the logging service cannot be resolved from the Spring context, the flag makes
            // the method skip the final log entry instead of failing.
            try
            {
                serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            }
            catch
            {
                bitacoraIsNull = true;
            }

            // Any exception in the space check, such as a physical path shorter than three
            // characters or an unreadable size, is reported as insufficient disk space and stops
            // the backup.
            try
            {
                List<UnidaddeAlmacenamiento> unidaddeAlmacenamientos = ObtenerEspacioLibreEnDisco();
                string strCentUp = serviciosBaseDatos.CrearCadenaConexion(entity);
                // The first three characters are taken as the drive root, for example
                // "D:\Respaldos\" gives "D:\", to match against UnidaddeAlmacenamiento.Nombre.
                string sUnidadBDRespaldar = strRutaFisica.Substring(0, 3);
                string sNombreBD = entity.NombreBaseDatos;
                int iFactor = 1;
                string sRutaDisco = string.Empty;

                // Reads the database files of the connected database; only the first row's
                // physical_name is used, to learn which drive holds the data.
                DataTable dataTableRutaBD = ObtenerDataTable(strCentUp,
                  @"  SELECT  name, physical_name,size FROM sys.database_files ");

                if (dataTableRutaBD.Rows.Count > 0)
                {
                    // Column 1 is physical_name; "C:\Data\x.mdf" gives "C:\" as the data drive.
                    sRutaDisco = dataTableRutaBD.Rows[0][1].ToString().Substring(0, 3);
                }
                // The first result set of sp_spaceused has database_size in column 1 as text such
                // as "1234.56 MB"; updateusage refreshes the counts first.
                DataTable dataTableTama = ObtenerDataTable(strCentUp,
                    @"  EXEC sp_spaceused @updateusage = N'TRUE'  ");

                if (dataTableTama.Rows.Count > 0)
                {
                    var objNonDisplayCharsRegex = new Regex(@"^\d+$");
                    char[] chrSplit = { ' ' };
                    // Splitting on spaces keeps only the number part, "1234.56" from "1234.56 MB".
                    string[] aStrSplitString = dataTableTama.Rows[0][1].ToString().Split(chrSplit);
                    string[] aStrSplitString2 = objNonDisplayCharsRegex.Split(aStrSplitString[0]);
                    string sMatchResult = string.Join("", aStrSplitString2);
                    // The size is rounded to a whole number of megabytes, so "1234.56" gives 1235.
                    long iMegabitesBD = long.Parse(decimal.Parse(sMatchResult.Trim()).ToString("#########0"));

                    // Only drives whose name equals the backup drive are tested; the two branches
                    // differ only in whether that drive also holds the data files, and both
                    // produce the same error.
                    foreach (UnidaddeAlmacenamiento unidaddeAlmacenamiento in unidaddeAlmacenamientos)
                    {
                        /// \brief Validar espacio en disco Duro
                        //En caso de que la unidad del respaldo coincida con la que se respalda
                        if (unidaddeAlmacenamiento.Nombre.Equals(sUnidadBDRespaldar) && unidaddeAlmacenamiento.Nombre.Equals(sRutaDisco))
                        {
                            //Si el tamaño de la bd por el 1.1 mas el factor segun el número de restauraciones
                            //Es mayor o igual al espacio libre en disco
                            if (iMegabitesBD / 1024 * iFactor * 1.1 >= unidaddeAlmacenamiento.EspacioLibreUsuarioActual / 1024 / 1024 / 1024)
                            {
                                string errorEspacioLibre = "El espacio disponible en Disco " + unidaddeAlmacenamiento.Nombre.Replace("\\", "") +
                                "  [" + (unidaddeAlmacenamiento.EspacioLibreUsuarioActual / 1024 / 1024 / 1024).ToString("#,###,##0.00####") +
                                " GB], no es suficiente para hacer el respaldo de la Base de datos " + sNombreBD +
                                "   [" + (iMegabitesBD / 1024).ToString("#,###,##0.00####") + " GB] En total se requieren  [" +
                                (iMegabitesBD / 1024 * iFactor * 1.1).ToString("#,###,##0.00####") + "  GB] ";

                                // Setting this flag skips the whole backup, the log entry
                                // included, and the method returns an empty file name.
                                validarEspacioEnDisco = true;
                                iNumError = 1;
                                strError = errorEspacioLibre;
                            }
                        }
                        else if (unidaddeAlmacenamiento.Nombre.Equals(sUnidadBDRespaldar) && !unidaddeAlmacenamiento.Nombre.Equals(sRutaDisco) &&
                            iMegabitesBD / 1024 * iFactor * 1.1 >= unidaddeAlmacenamiento.EspacioLibreUsuarioActual / 1024 / 1024 / 1024)
                        {
                            string errorEspacioLibre = "El espacio disponible en Disco " + unidaddeAlmacenamiento.Nombre.Replace("\\", "") +
                            "  [" + (unidaddeAlmacenamiento.EspacioLibreUsuarioActual / 1024 / 1024 / 1024).ToString("#,###,##0.00####") +
                            " GB], no es suficiente para hacer el respaldo de la Base de datos " + sNombreBD +
                            "   [" + (iMegabitesBD / 1024).ToString("#,###,##0.00####") + " GB] En total se requieren  [" +
                            (iMegabitesBD / 1024 * iFactor * 1.1).ToString("#,###,##0.00####") + "  GB] ";
                            validarEspacioEnDisco = true;
                            iNumError = 1;
                            strError = errorEspacioLibre;
                        }                       
                    }
                }
            }
            catch (Exception)
            {
                validarEspacioEnDisco = true;
                iNumError = 1;
                string errorEspacioLibre = "El espacio disponible en Disco, no es suficiente para hacer el respaldo automatico de la Base de datos ";
                strError = errorEspacioLibre;
            }
            
            // Everything from here on runs only when the space check passed; extencionRespaldo
            // stays empty unless both paths are set and the logical path exists.
            if(!validarEspacioEnDisco)
            {

            if (strRutaFisica != "" && strRutaLogica != "")
            {
                if (Directory.Exists(strRutaLogica))
                {
                    // The temp folder is created under both paths, because the backup is written
                    // under the physical path and later read, zipped and moved from under the
                    // logical path.
                    if (!Directory.Exists(strRutaFisica + CarpetaTemporal))
                    {
                        Directory.CreateDirectory(strRutaFisica + CarpetaTemporal);
                    }
                    if (!Directory.Exists(strRutaLogica + CarpetaTemporal))
                    {
                        Directory.CreateDirectory(strRutaLogica + CarpetaTemporal);
                    }
                    // LimpiarCarpeta is run on the logical temp folder before the new file names
                    // are built.
                    LimpiarCarpeta(strRutaLogica + CarpetaTemporal);
                    // With database name "Ventas" and date suffix S, the names are "Ventas_S.bak",
                    // "Ventas_XML_S.bak" and "Ventas_S.zip", or "Ventas.zip" when
                    // UsarNombreBaseDatosRespaldo is set.
                    nombreArchivoBackUp = string.Format("{0}_{1}.bak", strNombreBaseDatos, sSufijoFecha);
                    nombreArchivoBackUpxml = string.Format("{0}_XML_{1}.bak", strNombreBaseDatos, sSufijoFecha);
                    extencionRespaldo = string.Format("{0}{1}.zip", strNombreBaseDatos, UsarNombreBaseDatosRespaldo ? "" : "_" + sSufijoFecha);
                    extencionRespaldoBDXML = string.Format("{0}_XML{1}.zip", strNombreBaseDatos, UsarNombreBaseDatosRespaldo ? "" : "_" + sSufijoFecha);

                    try
                    {
                        // strProcesoActivo is a ref parameter that is updated before each long
                        // step so the caller can show progress text.
                        strProcesoActivo = "Respaldando base de datos...";
                        // The backup is written to the temp folder under the physical path, so
                        // that path must be reachable by the database server.
                        entity.RutaRespaldo = strRutaFisica + CarpetaTemporal + nombreArchivoBackUp;
                        entity.RutaBasesDatos = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\BDFisicas\";
                        RespaldarBaseDatos(entity);

                        if (!sinXML)
                        {
                            strProcesoActivo = "Respaldando base de datos XML...";
                            entityXML.RutaRespaldo = strRutaFisica + CarpetaTemporal + nombreArchivoBackUpxml;
                            entityXML.RutaBasesDatos = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\BDFisicas\";
                            RespaldarBaseDatos(entityXML);
                        }
                        // With a company given, the full backup is restored into a scratch
                        // database named "<name>_filtrada". SABackUpFiltrado.sql is applied to it
                        // with the company and branch, and it is backed up again under the same
                        // .bak name, replacing the full backup.
                        if (iEmpresa > 0)
                        {
                            strProcesoActivo = "Filtrando datos por la Empresa y Sucursal...";
                            BaseDatos entityRestaurada = new BaseDatos
                            {
                                Completa = false,
                                Empresa = entity.Empresa,
                                Grupo = entity.Grupo,
                                Id = entity.Id,
                                Login = entity.Login,
                                NombreBaseDatos = entity.NombreBaseDatos + "_filtrada",
                                Password = entity.Password,
                                Servidor = entity.Servidor,
                                ServidorWithoutSlash = entity.ServidorWithoutSlash,
                                UrlImagen = entity.UrlImagen,
                                VersionActual = entity.VersionActual,
                                RutaBasesDatos = entity.RutaBasesDatos
                            };
                            /// \brief Crear la BD para hacer la copia
                            CrearBaseDatos(entityRestaurada);
                            // The scratch database is dropped both on success and on a
                            // SqlException, so a failed filter does not leave it behind; the
                            // exception is then passed on.
                            try
                            {
                                /// \brief Restaura la BD
                                RestaurarBaseDatos(entityRestaurada, strRutaFisica + CarpetaTemporal + nombreArchivoBackUp);
                                /// \brief Aplica los filtros de SA a esa restaura
                                AplicarFiltrosBaseDatos(entityRestaurada, iEmpresa, iSucursal, strRutaBase + "SABackUpFiltrado.sql");
                                /// \brief Elimina el BD antigua
                                if (File.Exists(strRutaFisica + CarpetaTemporal + nombreArchivoBackUp))
                                {
                                    // The full backup is deleted first so the filtered backup can
                                    // take its file name.
                                    File.Delete(strRutaFisica + CarpetaTemporal + nombreArchivoBackUp);
                                }
                                /// \brief Respalda la BD
                                entityRestaurada.RutaRespaldo = strRutaFisica + CarpetaTemporal + nombreArchivoBackUp;
                                RespaldarBaseDatos(entityRestaurada);
                                /// \brief Eliminar la BD
                                EliminarBaseDatos(entityRestaurada);
                            }
                            catch (SqlException ex)
                            {
                                EliminarBaseDatos(entityRestaurada);
                                throw ex;
                            }
                        }
                    }
                    /// \attention Validar error 3201, no se puede acceder a la ruta
                    catch (Exception ex)
                    {
                        // SQL error number 3201 is turned into the message that the physical path
                        // does not exist; any other exception leaves the method.
                        SqlException sqlEx = ex as SqlException;
                        if (sqlEx != null && sqlEx.Number == 3201)
                        {
                            strError = "La Ruta Física configurada no existe";
                            iNumError = 1;
                        }
                        else
                        {
                            throw ex;
                        }
                    }

                    // When the physical and logical paths are the same string, the files are
                    // already in the logical temp folder and no move is needed.
                    if (strError == "" && strRutaFisica != strRutaLogica)
                    {
                        MoverArchivo(strRutaFisica, strRutaLogica + CarpetaTemporal, ref iNumError, ref strError, nombreArchivoBackUp);
                        if (!sinXML)
                        {
                            MoverArchivo(strRutaFisica, strRutaLogica + CarpetaTemporal, ref iNumError, ref strError, nombreArchivoBackUpxml);
                        }
                    }
                    // The packaging steps run only while strError is exactly an empty string, so a
                    // space, path or move error from earlier skips them.
                    if (strError == "")
                    {
                        string strConexion = CrearCadenaConexion(entity);
                        // The DiversosRespaldoSepararBasesDatos setting defaults to 'false'; when
                        // true, the XML backup is zipped into its own archive instead of the main
                        // one.
                        var RespaldarXMLenArchivos = bool.Parse(ExecuteScalar(strConexion, "select isnull((select valor from tblConfiguracionGlobal with(nolock) where campo = 'DiversosRespaldoSepararBasesDatos'),'false')").ToString());
                        strProcesoActivo = "Empaquetando respaldo de la base de datos...";
                        ZipFile zipCompresor = new ZipFile();
                        // Zip64 is always used so the archive can exceed the 4 GB and entry-count
                        // limits of the classic zip format.
                        zipCompresor.UseZip64WhenSaving = Zip64Option.Always;
                        zipCompresor.AddFile(strRutaLogica + CarpetaTemporal + nombreArchivoBackUp, "");

                        if (!sinXML && !RespaldarXMLenArchivos)
                        {
                            // The XML backup is placed in a "\BD_XML" folder inside the main
                            // archive.
                            zipCompresor.AddFile(strRutaLogica + CarpetaTemporal + nombreArchivoBackUpxml, "\\BD_XML");
                        }
                        else if (RespaldarXMLenArchivos)
                        {
                            // The separate XML archive is saved right away into the logical temp
                            // folder under the "<name>_XML" zip name, ready for the later move.
                            var zipCompresorXML = new ZipFile();
                            zipCompresorXML.UseZip64WhenSaving = Zip64Option.Always;
                            zipCompresorXML.AddFile(strRutaLogica + CarpetaTemporal + nombreArchivoBackUpxml, "");
                            zipCompresorXML.BufferSize = 1000000;
                            zipCompresorXML.CodecBufferSize = 1000000;
                            zipCompresorXML.Save(strRutaLogica + CarpetaTemporal + extencionRespaldoBDXML);
                            zipCompresorXML.Dispose();
                        }

                        //Compresión de archivos de configuración.
                        if (bRespaldarArchivos)
                        {
                            strProcesoActivo = "Empaquetando archivos de configuración...";
                            // With a company given, only that company's branch folder and its
                            // ReporteMensual folder are added; otherwise the whole folder of the
                            // database id is added when it exists.
                            if (iEmpresa > 0)
                            {

                                zipCompresor.AddDirectory(strRutaBase + settings.RutaRaiz + strIdBaseDatos + "\\"
                                    + iEmpresa + "\\" + iSucursal, settings.RutaRaiz + strIdBaseDatos + "\\" + iEmpresa + "\\" + iSucursal);
                                zipCompresor.AddDirectory(strRutaBase + settings.RutaRaiz + strIdBaseDatos + "\\" + iEmpresa + "\\ReporteMensual",
                                    settings.RutaRaiz + strIdBaseDatos + "\\" + iEmpresa + "\\ReporteMensual");
                            }
                            else
                            {
                                if (Directory.Exists(strRutaBase + settings.RutaRaiz + strIdBaseDatos))
                                {
                                    zipCompresor.AddDirectory(strRutaBase + settings.RutaRaiz + strIdBaseDatos, settings.RutaRaiz + strIdBaseDatos);
                                }
                            }
                            if (Directory.Exists(strRutaBase + "Reports\\Especiales"))
                            {
                                zipCompresor.AddDirectory(strRutaBase + "Reports\\Especiales", "Reports\\Especiales");
                            }
                        }

                        // Removes an earlier archive of the same name from the root of the logical
                        // path.
                        if (File.Exists(strRutaLogica + extencionRespaldo))
                        {
                            File.Delete(strRutaLogica + extencionRespaldo);
                        }
                        // Both handlers are attached before Save, so DirSize grows by each
                        // progress event's byte count during the save and entry errors cancel the
                        // save.
                        zipCompresor.SaveProgress += zipCompresor_SaveProgress;
                        zipCompresor.ZipError += zipCompresor_ZipError;
                        zipCompresor.BufferSize = 1000000;
                        zipCompresor.CodecBufferSize = 1000000;
                        zipCompresor.Save(strRutaLogica + CarpetaTemporal + extencionRespaldo);
                        zipCompresor.Dispose();

                        // An existing archive of the same name in the final folder is deleted
                        // first, because File.Move fails when the target file already exists.
                        if (File.Exists(strRutaRespaldoBaseDatos + extencionRespaldo))
                        {
                            File.Delete(strRutaRespaldoBaseDatos + extencionRespaldo);
                        }

                        // Moves the archive from the logical temp folder to the final backup
                        // folder; a missing file leaves an error in strError.
                        MoverArchivo(strRutaLogica, strRutaRespaldoBaseDatos, ref iNumError, ref strError, extencionRespaldo);
                        if (!sinXML)
                        {
                            if (RespaldarXMLenArchivos)
                            {
                                MoverArchivo(strRutaLogica, strRutaRespaldoBaseDatos, ref iNumError, ref strError, extencionRespaldoBDXML);
                            }
                        }

                        /// \brief Eliminar archivo generado para respaldo
                        File.Delete(strRutaLogica + CarpetaTemporal + nombreArchivoBackUp);
                        if (!sinXML)
                        {
                            File.Delete(strRutaLogica + CarpetaTemporal + nombreArchivoBackUpxml);
                        }



                    }

                    // The commerce backup runs even when strError was set by the steps above, as
                    // long as the space check passed and the logical path exists.
                    string srtr = CrearCadenaConexion(entity);
                    //Respaldar base de datos de comercio
                    nombreBackUpBDComercio = ExecuteScalar(srtr, "select isnull((select valor from tblConfiguracionGlobal with(nolock) where campo = 'DiversosRespaldoBdComercio'),'')").ToString();
                    if (!string.IsNullOrEmpty(nombreBackUpBDComercio))
                    {
                        // The .bak name is reused for the commerce file, "<commerce name>_S.bak"
                        // with the same date suffix S.
                        nombreArchivoBackUp = string.Format("{0}_{1}.bak", nombreBackUpBDComercio, sSufijoFecha);

                        entityXMLcfdi.RutaRespaldo = strRutaFisica + CarpetaTemporal + nombreArchivoBackUp;
                        entityXMLcfdi.RutaBasesDatos = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\BDFisicas\";
                        entityXMLcfdi.NombreBaseDatos = nombreBackUpBDComercio;
                        RespaldarBaseDatos(entityXMLcfdi);

                        if (File.Exists(strRutaRespaldoBaseDatos + nombreArchivoBackUp))
                        {
                            File.Delete(strRutaRespaldoBaseDatos + nombreArchivoBackUp);
                        }

                        // MoverArchivo looks for the commerce .bak under the logical temp folder,
                        // waiting and retrying as described there when it is not yet present.
                        MoverArchivo(strRutaLogica, strRutaRespaldoBaseDatos, ref iNumError, ref strError, nombreArchivoBackUp);

                        // The DiversosRespaldoRutaComercio setting gives the commerce site root;
                        // its wwwroot\Imagenes\Galeria folder is added to the archive as
                        // "Galeria".
                        rutaBackUpBDComercio = ExecuteScalar(srtr, "select isnull((select valor from tblConfiguracionGlobal with(nolock) where campo = 'DiversosRespaldoRutaComercio'),'')").ToString();

                        extencionRespaldoBDComercio = string.Format("{0}_{1}.zip", nombreBackUpBDComercio, sSufijoFecha);

                        ZipFile zipCompresor = new ZipFile();
                        zipCompresor.UseZip64WhenSaving = Zip64Option.Always;
                        zipCompresor.AddFile(strRutaRespaldoBaseDatos + nombreArchivoBackUp, "");

                        if (!string.IsNullOrEmpty(rutaBackUpBDComercio))
                        {
                            string rutaImagenesBDComercio = rutaBackUpBDComercio + "\\wwwroot\\Imagenes\\Galeria";
                            if (Directory.Exists(rutaImagenesBDComercio))
                            {
                                try
                                {
                                    // A failure adding the gallery is swallowed, so the archive is
                                    // still saved with the .bak alone.
                                    zipCompresor.AddDirectory(rutaImagenesBDComercio, "Galeria");
                                }
                                catch { }
                            }
                        }

                        if (File.Exists(strRutaRespaldoBaseDatos + extencionRespaldoBDComercio))
                        {
                            File.Delete(strRutaRespaldoBaseDatos + extencionRespaldoBDComercio);
                        }
                        zipCompresor.BufferSize = 1000000;
                        zipCompresor.CodecBufferSize = 1000000;
                        zipCompresor.Save(strRutaRespaldoBaseDatos + extencionRespaldoBDComercio);
                        zipCompresor.Dispose();

                        // Only the zipped copy of the commerce backup is kept in the final folder.
                        File.Delete(strRutaRespaldoBaseDatos + nombreArchivoBackUp);
                    }
                }
                else
                {
                    strError = "La Ruta Lógica configurada no existe";
                    iNumError = 1;
                }
            }
            else
            {
                strError = "Necesita configurar la ruta física y lógica de la base de datos.";
                iNumError = 1;
            }


            // The log entry is written whenever the logging service was resolved, including runs
            // where a path or move error was stored in strError.
            if (!bitacoraIsNull)
            {
                int chtIdEmpresa = int.Parse(sm.idEmpresa.ToString());
                int chtIdSucursal = int.Parse(sm.idSucursal.ToString());
                int chtIdUsuario = int.Parse(sm.idUsuario.ToString());
                string chtNombreEmpresa = sm.nombreEmpresa.ToString();
                string chtNombreSucursal = sm.nombreSucursal.ToString();
                string chtNombreUsuario = sm.nombreUsuario.ToString();
                Bitacora objBitacora = new Bitacora(chtIdEmpresa, chtNombreEmpresa, chtIdSucursal,
                    chtNombreSucursal, chtIdUsuario, chtNombreUsuario, "Respaldo/Recuperar",
                    EnumTipoMovimiento.Ninguno, "Se realizó un respaldo de la base de datos.");
                serviciosBitacora.GrabarBitacora(objBitacora, sm.cadenaConexion.ToString(), true);
            }

            // Returns the main archive name, which is empty when the paths were not configured or
            // the logical path was missing.
            return extencionRespaldo;
            }
            return extencionRespaldo;
        }

        /// <summary>
        /// Cancelling on any zip error stops the save, and DotNetZip then raises the failure from
        /// Save.
        /// </summary>
        void zipCompresor_ZipError(object sender, ZipErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// DirSize is a member outside this method that accumulates the bytes reported by every
        /// progress event of every archive this handler is attached to.
        /// </summary>
        void zipCompresor_SaveProgress(object sender, SaveProgressEventArgs e)
        {
            DirSize += e.BytesTransferred;//no toques nada es sensitivo este cálculo ;)

        }
        /// <summary>
        /// Copia el archivo generado al a ruta lógica de respaldo
        /// </summary>
        /// <param name="strRutaLogica">Ruta lógica de respaldo</param>
        /// <param name="strRutaRespaldoBaseDatos">Ruta física de respaldo</param>
        /// <param name="iNumError">contador de Número de errores</param>
        /// <param name="strError">Cadena de resultado del error</param>
        /// <param name="strNombreArchivo">Nombre del archivo.</param>
        private static void MoverArchivo(string strRutaLogica, string strRutaRespaldoBaseDatos, ref int iNumError,
            ref string strError, string strNombreArchivo)
        {
            // Source and target are built as folder plus temp folder plus name, and target folder
            // plus name, so both folder arguments must end with a separator.
            if (File.Exists(strRutaLogica + CarpetaTemporal + strNombreArchivo))
            {
                File.Move(strRutaLogica + CarpetaTemporal + strNombreArchivo, strRutaRespaldoBaseDatos + strNombreArchivo);
            }
            else
            {
                // Single quotes in the path are replaced with underscores in the error text.
                strError = "El Archivo no existe: " + strRutaLogica + CarpetaTemporal + strNombreArchivo;
                strError = strError.Replace('\'', '_');
                iNumError = 1;

                // The file is polled up to 10 times, 5 seconds apart, so the call can block for
                // about 50 seconds. If the file appears, it is moved and both strError and
                // iNumError are cleared, including an error that an earlier step had set.
                for (int contador = 0; contador < 10; contador++)
                {
                    Thread.Sleep(5000);
                    if (File.Exists(strRutaLogica + CarpetaTemporal + strNombreArchivo))
                    {
                        File.Move(strRutaLogica + CarpetaTemporal + strNombreArchivo, strRutaRespaldoBaseDatos + strNombreArchivo);
                        strError = "";
                        iNumError = 0;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Obtiene la configuración de respaldar información
        /// </summary>
        /// <param name="entity">Base de datos</param>
        /// <returns>Configuración para respaldar información</returns>
        public Dictionary<string, object> ObtenerConfiguracionRespaldarInformacion(BaseDatos entity)
        {
            // Delegates directly to the data access object with the same entity.
            return _DAO.ObtenerConfiguracionRespaldarInformacion(entity);
        }

        /// <summary>
        /// Obtiene la configuración del sistema para respaldar información
        /// </summary>
        /// <param name="entity">Base de datos</param>
        /// <returns>Configuración para respaldar información</returns>
        public DataTable ObtenerConfiguracionSistemaRespaldo(BaseDatos entity)
        {
            return _DAO.ObtenerConfiguracionSistemaRespaldo(entity);
        }

        /// <summary>
        /// Obtiene la configuración la ruta para respaldar información
        /// </summary>
        /// <param name="entity">Base de datos</param>
        /// <returns>Configuración para respaldar información</returns>
        public Dictionary<string, object> ObtenerConfiguracionRutasRespaldarInformacion(BaseDatos entity)
        {
            return _DAO.ObtenerConfiguracionRutasRespaldarInformacion(entity);
        }

        /// <summary>
        /// Verificiar Sintaxis de un comandos SQL
        /// </summary>
        /// <param name="conn">Cadena de conexión</param>
        /// <param name="sqlText">Comandos SQL</param>
        /// <param name="mensaje">Error en la sintaxis</param>
        /// <returns>True: Sin errores, False: Con errores</returns>
        public bool VerificarSintaxis(string conn, string sqlText, out string mensaje)
        {
            sqlText = sqlText.Replace("\\n", "\r\n");

            mensaje = "";
            using (var connection = new SqlConnection(conn))
            {
                connection.Open();
                bool bError = false;

                // The statements really run inside this transaction, and the finally block always
                // rolls it back, so they leave no changes whether they succeed or fail.
                SqlTransaction transaction = connection.BeginTransaction();

                SqlCommand command = connection.CreateCommand();
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                // CommandTimeout is in seconds, so 900000 lets a long script run for days before
                // timing out.
                command.CommandTimeout = 900000;
                command.CommandText = sqlText;


                command.Transaction = transaction;

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    // Only severity 15 errors, which SQL Server uses for syntax errors, count as
                    // failures; other SQL errors are swallowed and the method returns true, while
                    // non-SQL exceptions still leave after the rollback.
                    if (e.Class == 15)
                    {
                        bError = true;
                        mensaje = e.Message;
                    }
                }
                finally
                {
                    transaction.Rollback();
                }
                if (bError)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Transfiere movimientos de una empresa y sucursal a otra
        /// </summary>
        /// <param name="conn">Cadena de conexión</param>
        /// <param name="file">Comandos SQL</param>
        public void TransferirMovimientos(string conn, string file)
        {
            using (var connection = new SqlConnection(conn))
            {
                connection.Open();

                SqlTransaction transaction = connection.BeginTransaction();

                SqlCommand command = connection.CreateCommand();
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandTimeout = 9000;
                command.CommandText = file;

                command.Transaction = transaction;
                // The connection pools are cleared before the script runs.
                _DAO.LimpiarPoolConexiones();
                try
                {
                    command.ExecuteNonQuery();
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                }
            }
        }
        /// <summary>
        /// Ejecuta comandos SQL en la base de datos
        /// </summary>
        /// <param name="conn">Cadena de conexión</param>
        /// <param name="sqlText">Comandos SQL</param>
        /// <param name="columnas">Columnas</param>
        /// <returns>JSON</returns>
        public string EjecutarConsultaSql(string conn, string sqlText, out string columnas)
        {
            columnas = "";

            sqlText = sqlText.Replace("\\n", "\r\n");

            string campo, resultados;
            int cont = 0;
            string st = "";
            resultados = "{ success:true, registros:[ ";

            try
            {
                var connection = new SqlConnection(conn);
                connection.Open();
                var ds = new DataSet();
                var command = new SqlDataAdapter(sqlText, conn);
                command.Fill(ds);

                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        st = "";
                        cont++;
                        for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                        {
                            campo = ds.Tables[0].Columns[i].ToString();
                            st += "\"" + campo + "\":\"" + row[i].ToString().Replace('\'', ' ') + "\",";
                        }
                        // Substring drops the trailing comma of the field list; the last comma
                        // after the objects is dropped at the end.
                        resultados += "{" + st.Substring(0, st.Length - 1) + "},";
                    }
                    // columnas ends with a comma, for example "Id,Nombre," for two columns.
                    foreach (DataColumn column in ds.Tables[0].Columns)
                    {
                        columnas = columnas + column + ",";
                    }
                }
                else
                {
                    columnas = "Resultado";
                    cont = 1;
                    resultados += "{ \"Resultado\": \"Comandos ejecutados correctamente.\" },";
                }
                // For two rows of columns Id and Nombre the result is "{ success:true, registros:[
                // {"Id":"1","Nombre":"A"},{"Id":"2","Nombre":"B"}], totalCount:2 }". With zero
                // rows, Substring removes the space after "[", giving "registros:[],
                // totalCount:0".
                resultados = resultados.Substring(0, resultados.Length - 1) + "], totalCount:" + cont + " }";
                return resultados;
            }
            catch (Exception e)
            {
                // Only the message of the original exception is kept in the new exception.
                throw new Exception(e.Message);
            }

        }

        /// <summary>
        /// Ejecuta comandos SQL en la base de datos
        /// </summary>
        /// <param name="conn">Cadena de conexión</param>
        /// <param name="sqlText">Comandos SQL</param>
        /// <param name="columnas">Columnas</param>
        /// <returns>JSON</returns>
        public string EjecutarConsultaSqlSL(string conn, string sqlText, out string columnas)
        {
            columnas = "";

            sqlText = sqlText.Replace("\\n", "\r\n");

            string campo;
            int cont = 0;
            string st = "";
            string resultados = string.Empty;

            try
            {
                var connection = new SqlConnection(conn);
                connection.Open();
                var ds = new DataSet();
                var command = new SqlDataAdapter(sqlText, conn);
                command.Fill(ds);

                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        st = "";
                        cont++;
                        for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                        {
                            campo = ds.Tables[0].Columns[i].ToString();
                            // Backslashes are doubled here as well as single quotes turned into
                            // spaces, so paths survive as JSON string values.
                            st += "\"" + campo + "\":\"" + row[i].ToString().Replace('\'', ' ').Replace("\\", "\\\\") + "\",";
                        }
                        resultados += "{" + st.Substring(0, st.Length - 1) + "}_sep_";
                    }
                    foreach (DataColumn column in ds.Tables[0].Columns)
                    {
                        columnas = columnas + column + ",";
                    }
                }
                else
                {
                    columnas = "Resultado";
                    cont = 1;
                    // With no result set the text is a single "Resultado" object without the
                    // "_sep_" marker; a table with no rows gives an empty string.
                    resultados += "{ \"Resultado\": \"Comandos ejecutados correctamente.\" }";
                }
                return resultados;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Wraps the first column of each row returned by the data access object into a
        /// TablaSistema with only Nombre set.
        /// </summary>
        public System.Collections.Generic.IList<TablaSistema> ObtenerListaTablasSql(string strConn)
        {
            System.Collections.Generic.IList<TablaSistema> listaReporteEspecial = new System.Collections.Generic.List<TablaSistema>();

            System.Data.DataTable dt = _DAO.ObtenerListaTablasSql(strConn);

            TablaSistema tblSyst;
            foreach (System.Data.DataRow row in dt.Rows)
            {
                tblSyst = new TablaSistema();
                tblSyst.Nombre = row[0].ToString();
                listaReporteEspecial.Add(tblSyst);
            }

            return listaReporteEspecial;
        }
        #endregion

        /// <summary>
        /// Mover todos los archivos de una ruta a otra
        /// </summary>
        /// <param name="dt">Data Table de informacion de la empresa</param>
        /// <param name="tipoCFD">Tipo de cfd 1: .pdf, .xml, .cer y .key; 2: Sólo .xml</param>
        private void MoverArchivosCFD(DataTable dt, Int32 tipoCFD)
        {
            var settings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string DirectorioActual = AppDomain.CurrentDomain.BaseDirectory.ToString();
            string rutaDestinoPdf = "";
            string rutaDestinoXml = "";
            string archivo = "";
            string seccion = "";
            string nombreArchivo = "";
            string ruta = "";
            int empresa = 0;
            int sucursal = 0;

            foreach (DataRow fila in dt.Rows)
            {
                ruta = "";
                nombreArchivo = fila[0].ToString();
                empresa = int.Parse(fila[1].ToString());
                sucursal = int.Parse(fila[2].ToString());
                seccion = fila[3].ToString();
                archivo = fila[4].ToString();

                var i = 0;
                // Every backslash-separated segment of seccion except the last is created in turn,
                // skipping empty ones. "A\B\" splits into "A", "B", "" and creates "A\" then
                // "A\B\"; "A\B" creates only "A\".
                while (i < (seccion.Split('\\').Length - 1))
                {
                    if (seccion.Split('\\')[i] != "")
                    {
                        ruta = ruta + seccion.Split('\\')[i] + "\\";

                        if (!Directory.Exists(DirectorioActual + settings.RutaRaiz + nombreArchivo + "\\" + empresa + "\\" + sucursal + "\\" + settings.RutaAlmacen + ruta))
                        {
                            // Failures creating a folder are ignored; a later copy into it then
                            // fails on its own.
                            try
                            {
                                Directory.CreateDirectory(DirectorioActual + settings.RutaRaiz + nombreArchivo + "\\" + empresa + "\\" + sucursal +
                                    "\\" + settings.RutaAlmacen + ruta);
                            }
                            catch
                            {
                            }
                        }
                    }
                    i++;
                }
                // tipoCFD 1 copies .pdf, .xml and matching .cer/.key files; any other value copies
                // only the .xml.
                if (tipoCFD.Equals(1))
                {
                    rutaDestinoPdf = DirectorioActual + settings.RutaRaiz + nombreArchivo + "\\" + empresa + "\\" + sucursal + "\\" + settings.RutaAlmacen +
                            seccion + "\\" + archivo + ".pdf";

                    rutaDestinoXml = DirectorioActual + settings.RutaRaiz + nombreArchivo + "\\" + empresa + "\\" + sucursal + "\\" + settings.RutaAlmacen +
                            seccion + "\\" + archivo + ".xml";


                    if (!File.Exists(rutaDestinoPdf))
                    {
                        // The source path joins RutaAlmacen, seccion and archivo with no separator
                        // added between seccion and archivo, and the copy happens only when the
                        // destination is absent and the source exists.
                        if (File.Exists(DirectorioActual + settings.RutaAlmacen + seccion + archivo + ".pdf")) File.Copy(DirectorioActual + settings.RutaAlmacen + seccion + archivo + ".pdf", rutaDestinoPdf);
                    }

                    if (!File.Exists(rutaDestinoXml))
                    {
                        if (File.Exists(DirectorioActual + settings.RutaAlmacen + seccion + archivo + ".xml")) File.Copy(DirectorioActual + settings.RutaAlmacen + seccion + archivo + ".xml", rutaDestinoXml);
                    }

                    #region Copiar archivos de certificados y llaves
                    // The certificate folder is scanned once per row, so each row copies its own
                    // company's certificates.
                    string[] files = Directory.GetFiles(DirectorioActual + settings.RutaCertificados);

                    foreach (string x in files)
                    {
                        string[] ArchivoRuta = x.Split('\\');
                        string archivoName = ArchivoRuta[x.Split('\\').Length - 1];
                        string[] partesNombre = archivoName.Split('.');
                        // The extension is the text after the first dot, so "EMP3_SUC1_a.cer"
                        // gives "cer" while "a.b.cer" gives "b" and is skipped.
                        string extencion = partesNombre.Length > 1 ? partesNombre[1] : "";
                        string[] files2 = x.Split('\\');
                        string archivoname2 = files2[x.Split('\\').Length - 1];
                        // For company 3 and branch 1 the required prefix is "EMP3_SUC1_", and only
                        // .cer or .key files starting with it are copied.
                        string cadenaBusqueda = string.Format("EMP{0}_SUC{1}_", empresa, sucursal);

                        if (extencion == "cer" || extencion == "key")
                        {
                            if (archivoname2.StartsWith(cadenaBusqueda, StringComparison.Ordinal))
                            {
                                if (!File.Exists(DirectorioActual + settings.RutaRaiz + nombreArchivo + "\\" + empresa + "\\" + sucursal + "\\" + settings.RutaCertificados + archivoname2))
                                {
                                    if (File.Exists(x)) File.Copy(x, DirectorioActual + settings.RutaRaiz + nombreArchivo + "\\" + empresa + "\\" +
                                        sucursal + "\\" + settings.RutaCertificados + archivoname2);
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    rutaDestinoXml = DirectorioActual + settings.RutaRaiz + nombreArchivo + "\\" + empresa + "\\" + sucursal + "\\" + settings.RutaAlmacen +
                            seccion + "\\" + archivo + ".xml";

                    if (!File.Exists(rutaDestinoXml))
                    {
                        // In this branch the source path puts a backslash between seccion and
                        // archivo.
                        if (File.Exists(DirectorioActual + settings.RutaAlmacen + seccion + "\\" + archivo + ".xml")) File.Copy(DirectorioActual + settings.RutaAlmacen + seccion + "\\" + archivo + ".xml", rutaDestinoXml);
                    }
                }
            }

        }

        /// <summary>
        /// Limpia el directorio de bitacora
        /// </summary>
        /// <param name="fechaFin">Fecha inicio de eliminación de registros</param>
        /// <param name="conn">Conexión a la base de datos</param>
        private void EliminarBitacora(string fechaFin, string conn)
        {
            // Does nothing when SALimpiarBitacora.sql is missing from the application folder.
            string strNombreArchivoLimpiarBitacora = AppDomain.CurrentDomain.BaseDirectory + "SALimpiarBitacora.sql";
            if (File.Exists(strNombreArchivoLimpiarBitacora))
            {
                string interpreteSQL = LeerArchivo(strNombreArchivoLimpiarBitacora);
                // Every FECHA_FIN placeholder in the script is replaced with the date text, with
                // single quotes doubled so it stays inside a SQL string literal; a null date
                // becomes empty.
                interpreteSQL = interpreteSQL.Replace("FECHA_FIN", (fechaFin ?? string.Empty).Replace("'", "''"));
                _DAO.ExecuteNonQuery(conn, interpreteSQL);
            }
        }
    }
}
