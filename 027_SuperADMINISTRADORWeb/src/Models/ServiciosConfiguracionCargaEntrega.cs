namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using Spring.Context;
    using Spring.Context.Support;
    using VelleLio.Base.Data;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using System.Web;
    using VelleLio.Base.Utils;

    public class ServiciosConfiguracionCargaEntrega : ServiciosBarraBotones<ConfiguracionCargaEntrega, int>, IServiciosConfiguracionCargaEntrega
    {
        private readonly IConfiguracionCargaEntregaDAO _DAO;
        SessionManager sm = new SessionManager();
        /// <summary>
        /// Obtener la configuracion de logotipo para modulo de CargaEntrega
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucursal"></param>
        /// <param name="tipo"></param>
        public ConfiguracionCargaEntrega ObtenerConfiguracion(int idEmpresa, int idSucursal, int tipo)
        {
            return _DAO.ObtenerConfiguracion(idEmpresa, idSucursal, tipo);
        }

        /// <summary>
        /// Guardar logotipo para reportes de tickets carga y entrega
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="_file"></param>
        public  ConfiguracionCargaEntrega GrabarImagen(ConfiguracionCargaEntrega entity, VelleLio.Infraestructure.Core.PostedFile _file)
        {
            string path = ObtenerRutaFisica(entity.IdEmpresa, entity.IdSucursal);
            String fileName = String.IsNullOrEmpty(_file.FileName) ? _file.FileName : System.IO.Path.GetFileName(_file.FileName);

            if (!String.IsNullOrEmpty(fileName))
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                else
                {
                    string[] files = System.IO.Directory.GetFiles(path);
                    for (int i = 0; i < files.Length; i++)
                    {
                        string file = files[i];
                        if (file.Contains(fileName))
                        {
                            System.IO.File.Delete(file);
                            break;
                        }
                    }
                }
                _file.SaveAs(path + fileName);
                _file.FileFisic.Close();
                _file.FileFisic.Dispose();
                entity.Logotipo = fileName;
                entity.LogotipoRuta = ObtenerRutaServidor(entity.IdEmpresa, entity.IdSucursal) + entity.Logotipo;
            }
            return entity;
        }

        public string ObtenerRutaFisica(int idEmpresa, int idSucursal)
        {
            VelleLio.Base.Handlers.PathSettings ps = (VelleLio.Base.Handlers.PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
            string path = ps.SystemUrl + ps.RutaRaiz + sm.idBaseDatos.ToString() + "\\" + idEmpresa.ToString() + "\\" + idSucursal.ToString() + "\\" + ps.RutaCargaEntrega;
            return path;
        }

        public string ObtenerRutaServidor(int idEmpresa, int idSucursal)
        {
            VelleLio.Base.Handlers.PathSettings ps = (VelleLio.Base.Handlers.PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
            string path = ps.RutaRaiz.Replace('\\', '/') + sm.idBaseDatos.ToString() + "/" + idEmpresa.ToString() + "/" + idSucursal.ToString() + "/" + ps.RutaCargaEntrega.Replace('\\', '/');
            return path;
        }

        #region *** Extra methods ***

        /// <summary>    
        /// Inicializa una nueva instancia de la clase ServiciosConfiguracionCargaEntrega
        /// </summary>
        /// <param name="dao">Object IConfiguracionCargaEntregaDAO</param>
        public ServiciosConfiguracionCargaEntrega(IConfiguracionCargaEntregaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda una entidad ConfiguracionCargaEntrega
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionCargaEntrega</param>
        /// <returns>Entidad ConfiguracionCargaEntrega</returns>
        public ConfiguracionCargaEntrega Save(ConfiguracionCargaEntrega entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Guarda una entidad ConfiguracionCargaEntrega
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionCargaEntrega</param>
        /// <returns>Entidad ConfiguracionCargaEntrega</returns>
        public ConfiguracionCargaEntrega SaveSL(ConfiguracionCargaEntrega entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

 	        IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool valido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
 	        if (valido == false)
                 //se marca una exception negocio cuando la empresa no tiene acceso.
                throw new VelleLioException(Mensajes.ERROR0001);

			return _DAO.Save(entity);
        }

        /// <summary>
        /// Encuentra una entidad ConfiguracionCargaEntrega
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>Entidad ConfiguracionCargaEntrega</returns>
        public ConfiguracionCargaEntrega FindById(int id)
        {
 		 	return FindByIdSL(id);
        }
                /// <summary>
        /// Encuentra una entidad ConfiguracionCargaEntrega
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>Entidad ConfiguracionCargaEntrega</returns>
        public ConfiguracionCargaEntrega FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Encuentra todas las entidades ConfiguracionCargaEntrega
        /// </summary>
        /// <returns>Lista de Entidades ConfiguracionCargaEntrega</returns>
        public IList<ConfiguracionCargaEntrega> FindAll()
        {
 		 	return FindAllSL();
        }
                /// <summary>
        /// Encuentra todas las entidades ConfiguracionCargaEntrega
        /// </summary>
        /// <returns>Lista de Entidades ConfiguracionCargaEntrega</returns>
        public IList<ConfiguracionCargaEntrega> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad ConfiguracionCargaEntrega
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionCargaEntrega</param>
        /// <returns>Entidad ConfiguracionCargaEntrega</returns>
        public ConfiguracionCargaEntrega Update(ConfiguracionCargaEntrega entity)
        {
 		 	return UpdateSL( entity);
        }

        /// <summary>
        /// Actualiza una entidad ConfiguracionCargaEntrega
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionCargaEntrega</param>
        /// <returns>Entidad ConfiguracionCargaEntrega</returns>
        public ConfiguracionCargaEntrega UpdateSL(ConfiguracionCargaEntrega entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();

 	        IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            bool valido = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
 	        if (valido == false)
                 //se marca una exception negocio cuando la empresa no tiene acceso.
                throw new VelleLioException(Mensajes.ERROR0001);

			return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un objeto ConfiguracionCargaEntrega
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionCargaEntrega</param>
        public void Delete(ConfiguracionCargaEntrega entity)
        {
            DeleteSL(entity);
        }

                public void DeleteSL(ConfiguracionCargaEntrega entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion *** Extra methods ***
    }
}
