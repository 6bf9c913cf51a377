using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de tipo Service
    /// </summary>
    public class ServiciosReferenciaEfectivo : ServiciosBarraBotones<ReferenciaEfectivo, int>, IServiciosReferenciaEfectivo
    {
        #region Atributos Privados

        /// <summary>
        /// Referencia del DAO asociado a este servicio.
        /// 
        /// Recupera la referencia del DAO asociado a este modelo
        /// de negocio. El DAO asociado se resuelve
        /// en tiempo de ejecución durante la inicialización de IoC.
        /// 
        /// La abstracción de índirección se presenta en la clase
        /// base ServiciosBarraBotones, como tipo específico IGenericDAO
        /// el cual es heredado (habitualmente, referenciado como _DAO)
        /// por cada clase que hereda de ServiciosBarraBotones.
        /// 
        /// Al declarar un tipo propiedad del mismo nombre de un
        /// tipo heredado, se está escondiendo lo heredado (new).
        /// Esto permite un acceso directo a la referencia del DAO
        /// con tipo específico (descendiente de IGenericDAO).
        /// </summary>
        private IReferenciaEfectivoDAO _DAO;

        #endregion

        //-------------------------------------------------------------------

        #region Constructores

        /// <summary>
        /// Constructor.
        /// </summary>
        public ServiciosReferenciaEfectivo(IReferenciaEfectivoDAO dao)
            : base(dao)
        {
            // The typed field shares the DAO instance given to the base class.
            _DAO = dao;
        }

        #endregion

        //-------------------------------------------------------------------


        #region IGenericServices [EntityName] Members

        /// <summary>
        /// Persiste la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        /// <returns></returns>
        public ReferenciaEfectivo Save(ReferenciaEfectivo entity)
        {
            // Saves without a company access check, so it also works outside an HTTP request.
            return _DAO.Save(entity);
        }

        /// <summary> 
        /// Recupera una entidad basada en su llave. 
        /// </summary> 
        /// <param name="id">Llave identificador de la entidad.</param> 
        /// <returns></returns> 
        public ReferenciaEfectivo FindById(int id)
        {
            // Plain lookup by key.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene una lista de todos los registros.
        /// </summary>
        /// <returns></returns>
        public IList<ReferenciaEfectivo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns></returns>
        public ReferenciaEfectivo Update(ReferenciaEfectivo entity)
        {
            // Update goes straight to the DAO.
            return _DAO.Update(entity);
        }

        /// <summary> 
        /// Elimina la entidad de la base de datos. 
        /// </summary> 
        /// <param name="entity">Entidad a eliminar</param> 
        public void Delete(ReferenciaEfectivo entity)
        {
            // Removal is delegated to MakeTransient with no prior check.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
