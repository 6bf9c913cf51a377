using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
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
    /// Implementación de los servicios de acceso a los métodos de acceso a datos del objeto de negocio PolizaTomarCuentaDe
    /// </summary>
    public class ServiciosPolizaTomarCuentaDe : ServiciosBarraBotones<SuperADMINISTRADOR.Core.PolizaTomarCuentaDe, System.Int32>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosPolizaTomarCuentaDe

    {
        /// <summary>
        /// Referencia a los métodos de acceso a datos del objeto de negocio PolizaTomarCuentaDe
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IPolizaTomarCuentaDeDAO _DAO;
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Referencia a la interfaz de métodos de acceso a datos del objeto de negocio PolizaTomarCuentaDe</param>
        public ServiciosPolizaTomarCuentaDe(SuperADMINISTRADOR.Core.DataInterfaces.IPolizaTomarCuentaDeDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        /// <summary>
        /// Guarda un objeto de negocio PolizaTomarCuentaDe en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio PolizaTomarCuentaDe a guardar</param>
        /// <returns>Objeto de negocio PolizaTomarCuentaDe guardado</returns>
        public SuperADMINISTRADOR.Core.PolizaTomarCuentaDe Save(SuperADMINISTRADOR.Core.PolizaTomarCuentaDe entity)
        {
            // Unlike ProduccionInsumos, saving here makes no company access check and no
            // duplicate-key check.
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Localiza un objeto de negocio PolizaTomarCuentaDe en base al Id especificado
        /// </summary>
        /// <param name="id">Id del objeto a localizar</param>
        /// <returns>Objeto de negocio PolizaTomarCuentaDe localizado</returns>
        public SuperADMINISTRADOR.Core.PolizaTomarCuentaDe FindById(System.Int32 id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Obtiene todos los objetos de negocio PolizaTomarCuentaDe en un objeto lista de tipo IList
        /// </summary>
        /// <returns>Objeto lista con todos los objetos de negocio PolizaTomarCuentaDe</returns>
        public IList<SuperADMINISTRADOR.Core.PolizaTomarCuentaDe> FindAll()
        {
            // Returned in the DAO's order. No sorting is applied.
            return _DAO.FindAll();
        }        
        /// <summary>
        /// Modifica los datos de un objeto de negocio PolizaTomarCuentaDe en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio PolizaTomarCuentaDe a modificar</param>
        /// <returns>Objeto de negocio PolizaTomarCuentaDe modificado</returns>
        public SuperADMINISTRADOR.Core.PolizaTomarCuentaDe Update(SuperADMINISTRADOR.Core.PolizaTomarCuentaDe entity)
        {
            // Updates are passed straight to the DAO with no validation.
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Elimina un objeto de negocio PolizaTomarCuentaDe de la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio PolizaTomarCuentaDe a eliminar</param>
        public void Delete(SuperADMINISTRADOR.Core.PolizaTomarCuentaDe entity)
        {
            // Deletion is delegated to the DAO with no access check.
            _DAO.MakeTransient(entity);
        }
    }
}
