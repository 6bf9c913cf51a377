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

    public class ServiciosConfiguracionAplicacionAnticipo : ServiciosBarraBotones<ConfiguracionAplicacionAnticipo, int>, IServiciosConfiguracionAplicacionAnticipo
    {
        private readonly IConfiguracionAplicacionAnticipoDAO _DAO;

        #region *** Extra methods ***

        /// <summary>    
        /// Inicializa una nueva instancia de la clase ServiciosConfiguracionAplicacionAnticipo
        /// </summary>
        /// <param name="dao">Object IConfiguracionAplicacionAnticipoDAO</param>
        public ServiciosConfiguracionAplicacionAnticipo(IConfiguracionAplicacionAnticipoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda una entidad ConfiguracionAplicacionAnticipo
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionAplicacionAnticipo</param>
        /// <returns>Entidad ConfiguracionAplicacionAnticipo</returns>
                public ConfiguracionAplicacionAnticipo Save(ConfiguracionAplicacionAnticipo entity)
        {
 		 	return _DAO.Save(entity);
        }

        /// <summary>
        /// Guarda una entidad ConfiguracionAplicacionAnticipo
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionAplicacionAnticipo</param>
        /// <returns>Entidad ConfiguracionAplicacionAnticipo</returns>
                public ConfiguracionAplicacionAnticipo SaveSL(ConfiguracionAplicacionAnticipo entity)
        {
 		 	return _DAO.Save(entity);
        }

        /// <summary>
        /// Encuentra una entidad ConfiguracionAplicacionAnticipo
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>Entidad ConfiguracionAplicacionAnticipo</returns>
        public ConfiguracionAplicacionAnticipo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Encuentra todas las entidades ConfiguracionAplicacionAnticipo
        /// </summary>
        /// <returns>Lista de Entidades ConfiguracionAplicacionAnticipo</returns>
        public IList<ConfiguracionAplicacionAnticipo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad ConfiguracionAplicacionAnticipo
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionAplicacionAnticipo</param>
        /// <returns>Entidad ConfiguracionAplicacionAnticipo</returns>
        public ConfiguracionAplicacionAnticipo Update(ConfiguracionAplicacionAnticipo entity)
        {
            return _DAO.Update(entity);
        }
                /// <summary>
        /// Actualiza una entidad ConfiguracionAplicacionAnticipo
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionAplicacionAnticipo</param>
        /// <returns>Entidad ConfiguracionAplicacionAnticipo</returns>
                public ConfiguracionAplicacionAnticipo UpdateSL(ConfiguracionAplicacionAnticipo entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un objeto ConfiguracionAplicacionAnticipo
        /// </summary>
        /// <param name="entity">Objeto ConfiguracionAplicacionAnticipo</param>
        public void Delete(ConfiguracionAplicacionAnticipo entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion *** Extra methods ***
    }
}
