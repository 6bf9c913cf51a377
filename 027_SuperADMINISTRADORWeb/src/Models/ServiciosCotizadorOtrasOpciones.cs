namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using Spring.Context;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Service for the other quote options; each public method delegates to its SL counterpart, and
    /// the company access check happens only in SaveSL and UpdateSL.
    /// </summary>
    public class ServiciosCotizadorOtrasOpciones : ServiciosBarraBotones<Core.CotizadorOtrasOpciones, int>, IServiciosCotizadorOtrasOpciones
    {
        private readonly ICotizadorOtrasOpcionesDAO _DAO;

        public ServiciosCotizadorOtrasOpciones(ICotizadorOtrasOpcionesDAO dao)
            : base(dao)
        {
            _DAO = dao;

        }

        #region CotizadorOtrasOpciones

        /// <summary>
        /// Método sobrecargado que consulta al DAO para guardar los cambios realizados en un objeto del tipo CotizadorOtrasOpciones
        /// </summary>
        /// <param name="entity">Objeto del tipo CotizadorOtrasOpciones</param>
        /// <returns>Objeto del tipo CotizadorOtrasOpciones</returns>
        public Core.CotizadorOtrasOpciones Save(CotizadorOtrasOpciones entity)
        {
            // Guarda y retorna el objeto generado con el ID
            return SaveSL(entity);
        }

        /// <summary>
        /// Método que consulta al DAO para guardar los cambios realizados en un objeto del tipo CotizadorOtrasOpciones
        /// </summary>
        /// <param name="entity">Objeto del tipo CotizadorOtrasOpciones</param>
        /// <returns>Objeto del tipo CotizadorOtrasOpciones</returns>
        public Core.CotizadorOtrasOpciones SaveSL(CotizadorOtrasOpciones entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Uses the session's "idEmpresa"; this fails when there is no HTTP context or the key
            // is missing.
            bool valSession = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!valSession)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Método sobrecargado que consulta al DAO para consultar un objeto del tipo CotizadorOtrasOpciones en el sistema
        /// </summary>        
        /// <returns>Objeto del tipo CotizadorOtrasOpciones</returns>
        public Core.CotizadorOtrasOpciones FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// Método que consulta al DAO para consultar un objeto del tipo CotizadorOtrasOpciones en el sistema
        /// </summary>        
        /// <returns>Objeto del tipo CotizadorOtrasOpciones</returns>
        public Core.CotizadorOtrasOpciones FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Método sobrecargado que consulta al DAO para consultar todos los objetos del tipo CotizadorOtrasOpciones en el sistema
        /// </summary>        
        /// <returns>Colección de objetos del tipo CotizadorOtrasOpciones</returns>
        public IList<Core.CotizadorOtrasOpciones> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// Método que consulta al DAO para consultar todos los objetos del tipo CotizadorOtrasOpciones en el sistema
        /// </summary>        
        /// <returns>Colección de objetos del tipo CotizadorOtrasOpciones</returns>
        public IList<Core.CotizadorOtrasOpciones> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Método sobrecargado que consulta al DAO para actualizar los cambios realizados en un objeto del tipo CotizadorOtrasOpciones
        /// </summary>
        /// <param name="entity">Objeto del tipo CotizadorOtrasOpciones</param>
        /// <returns>Objeto del tipo CotizadorOtrasOpciones</returns>
        public Core.CotizadorOtrasOpciones Update(CotizadorOtrasOpciones entity)
        {
            //Guarda y retorna el objeto generado con el ID
            return UpdateSL(entity);
        }

        /// <summary>
        /// Método que consulta al DAO para actualizar los cambios realizados en un objeto del tipo CotizadorOtrasOpciones
        /// </summary>
        /// <param name="entity">Objeto del tipo CotizadorOtrasOpciones</param>
        /// <returns>Objeto del tipo CotizadorOtrasOpciones</returns>
        public Core.CotizadorOtrasOpciones UpdateSL(CotizadorOtrasOpciones entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool valSession = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!valSession)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Renumbers the detail lines 1, 2, 3… in list order and sets each line's parent before
            // the update, so the stored order always follows the current list. For example, three
            // lines get Orden 1, 2 and 3.
            int orden = 1;
            // A null Detail collection throws here, after the access check has passed.
            foreach (CotizadorOtrasOpcionesDetalle item in entity.Detalle)
            {
                item.Orden = orden;
                item.CotizadorOtrasOpciones = entity;
                orden++;
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Método sobrecargado que consulta al DAO para eliminar de forma permanente un objeto del tipo CotizadorOtrasOpciones
        /// </summary>
        /// <param name="entity">Objeto del tipo CotizadorOtrasOpciones</param>
        public void Delete(CotizadorOtrasOpciones entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Método qye consulta al DAO para eliminar de forma permanente un objeto del tipo CotizadorOtrasOpciones
        /// </summary>
        /// <param name="entity">Objeto del tipo CotizadorOtrasOpciones</param>
        public void DeleteSL(CotizadorOtrasOpciones entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
