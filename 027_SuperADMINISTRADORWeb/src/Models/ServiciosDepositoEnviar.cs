/*
 * Stores deposit-to-send records through the injected DAO and manages the files attached to each
 * deposit on disk. SaveSL and UpdateSL first point every detail line back to its parent deposit.
 * UpdateSL also removes the stored details and resets detail ids, so the lines are written again.
 * BuscarDepositoEnviar finds one deposit by company, branch and day. The file methods share one
 * folder layout, Archivos\<idBaseDatos>\<empresa>\<sucursal>\DepositosEnviados\<deposito> under
 * the application base directory, and return web-relative paths with forward slashes, or an empty
 * string when no folder or file is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.View;
using Spring.Objects.Factory;
using System.IO;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary> 
    /// ServiciosDepositoEnviar is a Service Layer class that implements all requirements established by 
    /// the User Stories that are assigned to it.
    /// </summary>
    public class ServiciosDepositoEnviar : ServiciosBarraBotones<DepositoEnviar, int>,
        IServiciosDepositoEnviar
    {
        #region Private variables
        /// <summary>
        /// Variable para relacionar con la interface que va a utilizar la clase
        /// </summary>
        private readonly IDepositoEnviarDAO _DAO;
        /// <summary>
        /// Its idBaseDatos supplies the per-database folder level in every path built by the file
        /// methods.
        /// </summary>
        private SessionManager smm = new SessionManager();
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ServiciosDepositoEnviar class.
        /// </summary>
        public ServiciosDepositoEnviar(IDepositoEnviarDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region ServiciosDepositoEnviar Members

        /// <summary>
        /// save an entity and return it
        /// </summary>
        /// <param name="entity">entity to save</param>
        /// <returns>saved entity</returns>
        public DepositoEnviar Save(DepositoEnviar entity)
        {
            return _DAO.Save(entity);
        }


        public DepositoEnviar SaveSL(DepositoEnviar entity)
        {
            // Sets the back-reference on each detail so the stored detail rows carry their parent
            // deposit.
            foreach (DepositoEnviarDetalle detalle in entity.Detalle)
            {
                detalle.DepositoEnviar = entity;
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// find an entity by its id
        /// </summary>
        /// <param name="id">id to find</param>
        /// <returns>loaded entity</returns>
        public DepositoEnviar FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// get all the entities
        /// </summary>
        /// <returns> all the entities </returns>
        public IList<DepositoEnviar> FindAll()
        {
            return _DAO.FindAll();
        }


        /// <summary>
        /// update an entity 
        /// </summary>
        /// <param name="entity">entity to update</param>
        /// <returns>updated entity</returns>
        public DepositoEnviar Update(DepositoEnviar entity)
        {
            return _DAO.Update(entity);
        }

        public DepositoEnviar UpdateSL(DepositoEnviar entity)
        {
            // The incoming details replace the stored ones rather than being merged with them.
            foreach (DepositoEnviarDetalle detalle in entity.Detalle)
            {
                detalle.DepositoEnviar = entity;
                // Resetting Id to 0 makes each detail look new, so the update writes it as a fresh
                // row.
                detalle.Id = 0;
            }

            // Runs before Update so the previously stored details are gone when the reset lines
            // are written.
            _DAO.EliminarDetalles(entity.Id);

            return _DAO.Update(entity);
        }

        /// <summary>
        /// delete an entity
        /// </summary>
        /// <param name="entity">entity to delete</param>
        public void Delete(DepositoEnviar entity)
        {
            _DAO.MakeTransient(entity);
        }        
        
        public DepositoEnviar BuscarDepositoEnviar(int idEmpresa, int idSucursal, string fecha)
        {
            // Fecha is matched through convert style 112, which renders a date as eight digits,
            // year then month then day, so fecha must arrive in that form; a null fecha is sent as
            // an empty string. The two ids are concatenated into the query text, while fecha goes
            // in as a named parameter.
            DepositoEnviar deposito = (DepositoEnviar)_DAO.FindObjectByQuery("from DepositoEnviar d where d.Empresa.Id = " + idEmpresa + " and d.Sucursal.Id = " + idSucursal + " and convert(varchar, d.Fecha, 112) = :fecha", new string[] { "fecha" }, new object[] { fecha ?? "" });
            return deposito;
        }

        public string ObtenerRutaDocumentoDepositoEnviado(int idDeposito, int idSucursal, int idEmpresa)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\DepositosEnviados\\" + idDeposito;
            if (Directory.Exists(path))
            {
                string[] archivosDeposito = Directory.GetFiles(path);
                // Only the first entry returned by GetFiles is used as the deposit's document.
                if (archivosDeposito.Length > 0)
                {
                    // Keeps the last segment after splitting on backslashes, which is the bare
                    // file name.
                    string archivo = archivosDeposito[0].Split('\\')[archivosDeposito[0].Split('\\').Length - 1];
                    return "Archivos/" + smm.idBaseDatos + "/" + idEmpresa + "/" + idSucursal + "/DepositosEnviados/" + idDeposito + "/" + archivo;
                }
                else
                {
                    return "";
                }
            }
            else
                return "";
        }

        public string DescargarArchivosDeposito(int idDeposito, int idSucursal, int idEmpresa)
        {
            // The zip has one fixed name per branch folder, so each call replaces the archive
            // built by the previous call for any deposit of that branch.
            string archivoZip = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\DepositosEnviados\\DocumentosDeposito.zip";
            string path = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\DepositosEnviados\\" + idDeposito;
            
            if (Directory.Exists(path))
            {
                string[] archivosDeposito = Directory.GetFiles(path);
                if (archivosDeposito.Length > 0)
                {
                    // Deleting the old archive first means the saved zip holds only this deposit's
                    // files.
                    if (File.Exists(archivoZip))
                    {
                        File.Delete(archivoZip);
                    }
                    Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile();
                    // Adds the contents of the deposit's folder to the archive.
                    zip.AddDirectory(path);
                    zip.Save(archivoZip);
                    zip.Dispose();
                    return "Archivos/" + smm.idBaseDatos + "/" + idEmpresa + "/" + idSucursal + "/DepositosEnviados/DocumentosDeposito.zip";
                    
                }
                else
                {
                    return "";
                }
            }
            else
                return "";
        }

        #endregion

        public void AgregarArchivoDepositosEnviados(int idDeposito, int idSucursal, int idEmpresa, PostedFile docAdjuntar)
        {
            // Each level of the folder chain is created in turn, from the company folder down to
            // the DepositosEnviados folder, before the deposit's own folder is made.
            string pathEmpresa = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa;
            string pathSucursal = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal;
            string path = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\DepositosEnviados";
            string pathAsginado = AppDomain.CurrentDomain.BaseDirectory + "Archivos\\" + smm.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\DepositosEnviados\\" + idDeposito;

            if (!Directory.Exists(pathEmpresa))
            {
                Directory.CreateDirectory(pathEmpresa);
            }              

            if (!Directory.Exists(pathSucursal))
            {
                Directory.CreateDirectory(pathSucursal);
            }

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            if (Directory.Exists(pathAsginado))
            {
                // Recursive delete discards any earlier attachment, so after this method the
                // folder holds one file, which ObtenerRutaDocumentoDepositoEnviado then returns.
                Directory.Delete(pathAsginado, true);
            }

            Directory.CreateDirectory(pathAsginado);
            // Path.GetFileName keeps only the name part of the posted file name, dropping any
            // directory sent with it.
            docAdjuntar.SaveAs(pathAsginado + "\\" + Path.GetFileName(docAdjuntar.FileName));            
        }
    }
}
