using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Web;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Security.Cryptography;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models 
{	
	/// <summary>
	/// Clase que implementa la logica de negocios de CSDContabilidad.
	/// </summary>
    public class ServiciosCSDContabilidad : ServiciosBarraBotones<CSDContabilidad, int>, IServiciosCSDContabilidad
	{		
		#region Variables
        /// <summary>
        /// data access object
        /// </summary>
        private readonly ICSDContabilidadDAO _DAO;
        SessionManager sm = new SessionManager();
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dao">ICSDContabilidadDAO</param>
        public ServiciosCSDContabilidad(ICSDContabilidadDAO dao): base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// GuardarArchivosCerKey
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="_file"></param>
        public void GuardarArchivosCerKey(CSDContabilidad entity, PostedFile _file)
        {
            IApplicationContext oCon = ContextRegistry.GetContext();
            IServiciosBaseDatos oServBD = (IServiciosBaseDatos)oCon.GetObject("ServiciosBaseDatos");

            string path = ObtenerRutaFisica(entity.Empresa.Id, entity.Id);
            string nameArchivo = _file.FileName;           
            

            if (!string.IsNullOrEmpty(nameArchivo))
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                string[] archivos = Directory.GetFiles(path);
                string archivoRepetido;

                foreach (string archivo in archivos)
                {
                    archivoRepetido = archivo;

                    if (archivoRepetido.Contains(nameArchivo))
                    {
                        System.IO.File.Delete(archivoRepetido);
                        break;
                    }
                }
                _file.SaveAs(path + nameArchivo);
                _file.FileFisic.Close();
                _file.FileFisic.Dispose();
            }
        }

        /// <summary>
        /// ObtenerCSDVigente
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="fecha"></param>
        /// <returns></returns>
        public CSDContabilidad ObtenerCSDVigente(int idEmpresa, DateTime fecha)
        {
            CSDContabilidad o = _DAO.ObtenerCSDVigente(idEmpresa, fecha);
            if (o != null)
            {
                o.RutaFisica = ObtenerRutaFisica(o.Empresa.Id, o.Id);
            }
            return o;
        }

        /// <summary>
        /// ObtenerRutaFisica
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public string ObtenerRutaFisica(int idEmpresa, int id)
        {
            PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string paht = pathSettings.SystemUrl + pathSettings.RutaRaiz + sm.idBaseDatos.ToString() +
                    "\\" + idEmpresa.ToString() + "\\" + pathSettings.RutaCertificadosContabilidad + id.ToString() + "\\";
            return paht;
        }

        /// <summary>
        /// Metodo que guarda un objeto y devuelve el mismo.
        /// </summary>
        /// <param name="entity">Entidad a salvar en la base de dato.</param>
        /// <returns>CSDContabilidad con los cambios aplicados</returns>
        public CSDContabilidad Save(CSDContabilidad entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Metodo que guarda un objeto y devuelve el mismo.
        /// </summary>
        /// <param name="entity">Entidad a salvar en la base de dato.</param>
        /// <returns>CSDContabilidad con los cambios aplicados</returns>
        public CSDContabilidad SaveSL(CSDContabilidad entity)
        {
            IApplicationContext oCon = ContextRegistry.GetContext();
            IServiciosEmpresa oServEmpresa = (IServiciosEmpresa)oCon.GetObject("ServiciosEmpresa");
            bool AccesoEmpresa = oServEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!AccesoEmpresa)
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            return _DAO.Save(entity);
        }

        /// <summary>
        /// FindById
        /// </summary>
        /// <param name="id">Clave primaria del objeto que se obtendra.</param>
        /// <returns>CSDContabilidad con el id indicado</returns>
        public CSDContabilidad FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// FindById
        /// </summary>
        /// <param name="id">Clave primaria del objeto que se obtendra.</param>
        /// <returns>CSDContabilidad con el id indicado</returns>
        public CSDContabilidad FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// FindAll
        /// </summary>        
        /// <returns>IList CSDContabilidad</returns>
        public IList<CSDContabilidad> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// FindAll
        /// </summary>        
        /// <returns>IList CSDContabilidad</returns>
        public IList<CSDContabilidad> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo que guarda un objeto y devuelve el mismo.
        /// </summary>
        /// <param name="entity">Entidad a salvar en la base de dato.</param>
        /// <returns>CSDContabilidad con los cambios aplicados</returns>
        public CSDContabilidad Update(CSDContabilidad entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Metodo que guarda un objeto y devuelve el mismo.
        /// </summary>
        /// <param name="entity">Entidad a salvar en la base de dato.</param>
        /// <returns>CSDContabilidad con los cambios aplicados</returns>
        public CSDContabilidad UpdateSL(CSDContabilidad entity)
        {
            IApplicationContext oCon = ContextRegistry.GetContext();
            IServiciosEmpresa oServEmpresa = (IServiciosEmpresa)oCon.GetObject("ServiciosEmpresa");
            bool AccesoEmpresa = oServEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!AccesoEmpresa)
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="entity">CSDContabilidad a eliminar</param>
        public void Delete(CSDContabilidad entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="entity">CSDContabilidad a eliminar</param>
        public void DeleteSL(CSDContabilidad entity)
        {
            try
            {
                PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                string ruta = pathSettings.SystemUrl + pathSettings.RutaRaiz + sm.idBaseDatos.ToString() +
                   "\\" + entity.Empresa.Id.ToString() + "\\" + pathSettings.RutaCertificadosContabilidad + entity.Id.ToString() + "\\";
                Directory.Delete(ruta, true);
            }
            catch
            {

            }

           _DAO.MakeTransient(entity);
        }
	}// fin de la clase CSDContabilidad.
}
