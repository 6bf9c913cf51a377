using System;
using System.Collections.Generic;
using System.Web;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Security.Cryptography;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase que implementa la logica de negocios de ProduccionUnitariaArticulosComponentes.
    /// </summary>
    public class ServiciosProduccionUnitariaArticulosComponentes : ServiciosBarraBotones<ProduccionUnitariaArticulosComponentes, int>, IServiciosProduccionUnitariaArticulosComponentes
    {
        #region Variables
        /// <summary>
        /// data access object
        /// </summary>
        private readonly IProduccionUnitariaArticulosComponentesDAO _DAO;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dao">IProduccionUnitariaArticulosComponentesDAO</param>
        public ServiciosProduccionUnitariaArticulosComponentes(IProduccionUnitariaArticulosComponentesDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Metodo que guarda un objeto y devuelve el mismo.
        /// </summary>
        /// <param name="entity">Entidad a salvar en la base de dato.</param>
        /// <returns>ProduccionUnitariaArticulosComponentes con los cambios aplicados</returns>
        public ProduccionUnitariaArticulosComponentes Save(ProduccionUnitariaArticulosComponentes entity)
        {
            IApplicationContext oCon = ContextRegistry.GetContext();
            IServiciosEmpresa oServEmpresa = (IServiciosEmpresa)oCon.GetObject("ServiciosEmpresa");
            bool AccesoEmpresa = oServEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!AccesoEmpresa)
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");

            return _DAO.Save(entity);
        }


        public ProduccionUnitariaArticulosComponentes SaveSL(ProduccionUnitariaArticulosComponentes entity)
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
        /// <returns>ProduccionUnitariaArticulosComponentes con el id indicado</returns>
        public ProduccionUnitariaArticulosComponentes FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// FindAll
        /// </summary>        
        /// <returns>IList ProduccionUnitariaArticulosComponentes</returns>
        public IList<ProduccionUnitariaArticulosComponentes> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Metodo que guarda un objeto y devuelve el mismo.
        /// </summary>
        /// <param name="entity">Entidad a salvar en la base de dato.</param>
        /// <returns>ProduccionUnitariaArticulosComponentes con los cambios aplicados</returns>
        public ProduccionUnitariaArticulosComponentes Update(ProduccionUnitariaArticulosComponentes entity)
        {
            IApplicationContext oCon = ContextRegistry.GetContext();
            IServiciosEmpresa oServEmpresa = (IServiciosEmpresa)oCon.GetObject("ServiciosEmpresa");
            bool AccesoEmpresa = oServEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!AccesoEmpresa)
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Metodo que guarda un objeto y devuelve el mismo.
        /// </summary>
        /// <param name="entity">Entidad a salvar en la base de dato.</param>
        /// <returns>ProduccionUnitariaArticulosComponentes con los cambios aplicados</returns>
        public ProduccionUnitariaArticulosComponentes UpdateSL(ProduccionUnitariaArticulosComponentes entity)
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
        /// <param name="entity">ProduccionUnitariaArticulosComponentes a eliminar</param>
        public void Delete(ProduccionUnitariaArticulosComponentes entity)
        {
           _DAO.MakeTransient(entity);
        }
    }// fin de la clase ProduccionUnitariaArticulosComponentes.
}
