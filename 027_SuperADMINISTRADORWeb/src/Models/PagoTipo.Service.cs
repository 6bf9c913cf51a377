using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Mail;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.ServiceModel;
using System.Transactions;

using Ionic.Zip;
using System.Web;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Implementación de los servicios de acceso a los métodos de acceso a datos del objeto de negocio PagoTipo
    /// </summary>
    public class ServiciosPagoTipo : ServiciosBarraBotones<SuperADMINISTRADOR.Core.PagoTipo, System.Int32>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosPagoTipo

    {
        /// <summary>
        /// Referencia a los métodos de acceso a datos del objeto de negocio PagoTipo
        /// </summary>
        private SuperADMINISTRADOR.Core.DataInterfaces.IPagoTipoDAO _DAO;
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Referencia a la interfaz de métodos de acceso a datos del objeto de negocio PagoTipo</param>
        public ServiciosPagoTipo(SuperADMINISTRADOR.Core.DataInterfaces.IPagoTipoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda un objeto de negocio PagoTipo en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio PagoTipo a guardar</param>
        /// <returns>Objeto de negocio PagoTipo guardado</returns>
        public SuperADMINISTRADOR.Core.PagoTipo Save(SuperADMINISTRADOR.Core.PagoTipo entity)
        {
            String[] propiedadClave = { "Clave" };
            // Throws if the Clave is already in use, before the save is attempted.
            ExisteEntidadPorClave(propiedadClave, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Modifica los datos de un objeto de negocio PagoTipo en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio PagoTipo a modificar</param>
        /// <returns>Objeto de negocio PagoTipo modificado</returns>
        public SuperADMINISTRADOR.Core.PagoTipo Update(SuperADMINISTRADOR.Core.PagoTipo entity)
        {
            // Updates skip the duplicate-Clave check, so a changed Clave is not checked for
            // collisions.
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Localiza un objeto de negocio PagoTipo en base al Id especificado
        /// </summary>
        /// <param name="id">Id del objeto a localizar</param>
        /// <returns>Objeto de negocio PagoTipo localizado</returns>
        public SuperADMINISTRADOR.Core.PagoTipo FindById(System.Int32 id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Obtiene todos los objetos de negocio PagoTipo en un objeto lista de tipo IList
        /// </summary>
        /// <returns>Objeto lista con todos los objetos de negocio PagoTipo</returns>
        public IList<SuperADMINISTRADOR.Core.PagoTipo> FindAll()
        {
            // Returned in the DAO's order without sorting.
            return _DAO.FindAll();
        }
        /// <summary>
        /// Elimina un objeto de negocio PagoTipo de la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio PagoTipo a eliminar</param>
        public void Delete(SuperADMINISTRADOR.Core.PagoTipo entity)
        {
            // Deletion is delegated to the DAO with no checks.
            _DAO.MakeTransient(entity);
        }
    }
}
