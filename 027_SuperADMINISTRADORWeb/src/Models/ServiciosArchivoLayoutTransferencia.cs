using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;
using VelleLio.CFD;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Data;
using System.Collections;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosArchivoLayoutTransferencia : ServiciosBarraBotones<ArchivoLayoutTransferencia, int>, IServiciosArchivoLayoutTransferencia
    {
        private readonly IArchivoLayoutTransferenciaDAO _DAO;
        private SessionManager sm = new SessionManager();
        #region Property   
        #endregion

        #region Constructor

        public ServiciosArchivoLayoutTransferencia(IArchivoLayoutTransferenciaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region ServiciosArchivoLayoutTransferencia Members

        public int ObtenerClaveSiguiente(DateTime fecha)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int nClaveActual = Convert.ToInt32(_serviciosBaseDatos.ExecuteScalar(transaction, "select isnull(count(clave),0) from tblArchivosLayoutTransferencia where CONVERT(varchar,fecha,112)='" + fecha.ToString("yyyyMMdd") + "';"));
            return nClaveActual;
        }

        /// <summary>
        /// Guarda el objeto en la base de datos
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        /// <returns>Objeto guardado como un objeto de la clase</returns>
        public ArchivoLayoutTransferencia Save(ArchivoLayoutTransferencia entity)
        {
            return SaveSL(entity);
        }

        /// <summary>
        /// Buscar el objeto usando el identificador
        /// </summary>
        /// <param name="id">identificador del objeto</param>
        /// <returns>Objeto especificado por el identificador</returns>
        public ArchivoLayoutTransferencia FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// Obtiene la lista de todos los objetos del tipo de la clase.
        /// </summary>   
        /// <returns>Lista de objetos</returns>
        public IList<ArchivoLayoutTransferencia> FindAll()
        {
            return FindAllSL();
        }
        /// <summary>
        /// Actualiza los datos del objeto en la base de datos 
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Objeto actualizado como un objeto de la clase</returns>
        public ArchivoLayoutTransferencia Update(ArchivoLayoutTransferencia entity)
        {
            return UpdateSL(entity);
        }
        /// <summary>
        /// Hace que un objeto sea transitorio
        /// </summary>
        /// <param name="entity">Entidad a realizar la operación</param>
        public void Delete(ArchivoLayoutTransferencia entity)
        {
            DeleteSL(entity);
        }

        #endregion

        #region ServiciosArchivoLayoutTransferencia Members Silverlight

        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public ArchivoLayoutTransferencia SaveSL(ArchivoLayoutTransferencia entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa _serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool resultado = _serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public ArchivoLayoutTransferencia FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public IList<ArchivoLayoutTransferencia> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public ArchivoLayoutTransferencia UpdateSL(ArchivoLayoutTransferencia entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa _serviciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool resultado = _serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo para Silverlight
        /// </summary>
        public void DeleteSL(ArchivoLayoutTransferencia entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
