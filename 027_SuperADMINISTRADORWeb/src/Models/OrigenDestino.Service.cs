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

using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Web;

using VelleLio.CFD;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Implementación de los servicios de acceso a los métodos de acceso a datos del objeto de negocio OrigenDestino
    /// </summary>
    public class ServiciosOrigenDestino : ServiciosBarraBotones<SuperADMINISTRADOR.Core.OrigenDestino, System.Int32>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosOrigenDestino 

	{
        /// <summary>
        /// Referencia a los métodos de acceso a datos del objeto de negocio OrigenDestino
        /// </summary>
        private SuperADMINISTRADOR.Core.DataInterfaces.IOrigenDestinoDAO _DAO;
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        /// <param name="dao">Referencia a la interfaz de métodos de acceso a datos del objeto de negocio OrigenDestino</param>
        public ServiciosOrigenDestino(SuperADMINISTRADOR.Core.DataInterfaces.IOrigenDestinoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public SuperADMINISTRADOR.Core.OrigenDestino ObtenerOrigenDestinoPorClave(int clave)
        {
            // Looks up a single record by the integer Clave. This assumes Clave is unique, which
            // Save enforces through ExisteEntidadPorClave.
            return _DAO.FindByProperties(new String[] { "Clave"}, new object[] {clave });
        }

        #region Para SL
        //para sl
        public SuperADMINISTRADOR.Core.OrigenDestino SaveSL(SuperADMINISTRADOR.Core.OrigenDestino entity)
        {
            // Saves without the duplicate-Clave check that Save makes, so a repeated key is only
            // caught by the database, if at all.
            return _DAO.Save(entity);
        }
        #endregion
        /// <summary>
        /// Guarda un objeto de negocio OrigenDestino en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio OrigenDestino a guardar</param>
        /// <returns>Objeto de negocio OrigenDestino guardado</returns>
        public SuperADMINISTRADOR.Core.OrigenDestino Save(SuperADMINISTRADOR.Core.OrigenDestino entity)
        {
            String[] propiedadClave = { "Clave" };
            // The call is made only for its exception. If another record already uses this Clave,
            // it throws and nothing is saved.
            ExisteEntidadPorClave(propiedadClave, new object[] { entity.Clave});
            return _DAO.Save(entity);
        }
        /// <summary>
        /// Localiza un objeto de negocio OrigenDestino en base al Id especificado
        /// </summary>
        /// <param name="id">Id del objeto a localizar</param>
        /// <returns>Objeto de negocio OrigenDestino localizado</returns>
        public SuperADMINISTRADOR.Core.OrigenDestino FindById(System.Int32 id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>
        /// Obtiene todos los objetos de negocio OrigenDestino en un objeto lista de tipo IList
        /// </summary>
        /// <returns>Objeto lista con todos los objetos de negocio OrigenDestino</returns>
        public IList<SuperADMINISTRADOR.Core.OrigenDestino> FindAll()
        {
            return _DAO.FindAll();
        }
        #region Para SL
        //para sl
        public SuperADMINISTRADOR.Core.OrigenDestino UpdateSL(SuperADMINISTRADOR.Core.OrigenDestino entity)
        {
            // Identical to Update. Neither one checks whether the changed Clave collides with
            // another record.
            return _DAO.Update(entity);
        }
        #endregion
        /// <summary>
        /// Modifica los datos de un objeto de negocio OrigenDestino en la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio OrigenDestino a modificar</param>
        /// <returns>Objeto de negocio OrigenDestino modificado</returns>
        public SuperADMINISTRADOR.Core.OrigenDestino Update(SuperADMINISTRADOR.Core.OrigenDestino entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Elimina un objeto de negocio OrigenDestino de la base de datos
        /// </summary>
        /// <param name="entity">Objeto de negocio OrigenDestino a eliminar</param>
        public void Delete(SuperADMINISTRADOR.Core.OrigenDestino entity)
        {
            // Deletion is delegated to the DAO with no checks.
            _DAO.MakeTransient(entity);
        }
    }
}
