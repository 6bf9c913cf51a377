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
    public class ServiciosSalidaEntradaVehiculoCargaEntrega : ServiciosBarraBotones<SalidaEntradaVehiculoCargaEntrega, long>,
                                        IServiciosSalidaEntradaVehiculoCargaEntrega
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
        private ISalidaEntradaVehiculoCargaEntregaDAO _DAO;

        #endregion

        //-------------------------------------------------------------------

        #region Constructores

        /// <summary>
        /// Constructor.
        /// </summary>
        public ServiciosSalidaEntradaVehiculoCargaEntrega(ISalidaEntradaVehiculoCargaEntregaDAO dao)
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
        public SalidaEntradaVehiculoCargaEntrega Save(SalidaEntradaVehiculoCargaEntrega entity)
        {
            // No company access check is made before saving, and no request session is needed.
            return _DAO.Save(entity);
        }


        /// <summary> 
        /// Recupera una entidad basada en su llave. 
        /// </summary> 
        /// <param name="id">Llave identificador de la entidad.</param> 
        /// <returns></returns> 
        public SalidaEntradaVehiculoCargaEntrega FindById(long id)
        {
            // The key type is long for this entity, unlike the int keys of the other services.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Obtiene una lista de todos los registros.
        /// </summary>
        /// <returns></returns>
        public IList<SalidaEntradaVehiculoCargaEntrega> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza la entidad en la base de datos.
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns></returns>
        public SalidaEntradaVehiculoCargaEntrega Update(SalidaEntradaVehiculoCargaEntrega entity)
        {
            // The update is passed straight to the DAO.
            return _DAO.Update(entity);
        }

        /// <summary> 
        /// Elimina la entidad de la base de datos. 
        /// </summary> 
        /// <param name="entity">Entidad a eliminar</param> 
        public void Delete(SalidaEntradaVehiculoCargaEntrega entity)
        {
            // Removal is delegated to the DAO's MakeTransient.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
