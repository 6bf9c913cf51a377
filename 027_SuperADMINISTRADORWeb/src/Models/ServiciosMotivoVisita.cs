#region Using Directives

using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

#endregion

namespace SuperADMINISTRADOR.Web.Models { 
	/// <summary>
	/// Esta clase es un servicio que expone los metodos exclusivos para la entidad MotivoVisita.
	/// </summary>
    [Transaction]
    public class ServiciosMotivoVisita : ServiciosBarraBotones<MotivoVisita, int>, IServiciosMotivoVisita, IGenericServices<MotivoVisita, int>
    {
        #region Campos
        #region Servicios

        /// <summary>
        /// Kept separately from the base class so the service can call DAO members directly; the
        /// same instance is passed to the base constructor.
        /// </summary>
        private readonly IMotivoVisitaDAO _DAO;

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor de la clase ServiciosMotivoVisita.
        /// </summary>
        /// <param name="dao">Referencia a la capa de acceso de datos.</param>
        public ServiciosMotivoVisita(IMotivoVisitaDAO dao) :
            base(dao)
        { _DAO = dao; }

        #endregion

        #region Metodos

        /// <summary>
        /// Sobreescritura del método para guardar un IMotivoVisita sin transacción
        /// </summary>
        /// <param name="entity">IMotivoVisita a guardar</param>
        /// <returns>Regresa la IMotivoVisita guardada</returns>
        public MotivoVisita SaveSL(MotivoVisita entity)
        { return _DAO.Save(entity); }

        /// <summary>
        /// Guarda o actualiza un IMotivoVisita.
        /// </summary>
        /// <param name="entity">Instancia de IMotivoVisita con la informacion a guardar</param>
        /// <returns>Regresa el IMotivoVisita guardado o actualizado</returns>
        public MotivoVisita Save(MotivoVisita entity)
        { return _DAO.Save(entity); }

        /// <summary>
        /// Obtiene un IMotivoVisita por su ID.
        /// </summary>
        /// <param name="id">Id del IMotivoVisita a obtener</param>
        /// <returns>Regresa el IMotivoVisita con el ID especificado</returns>
        public MotivoVisita FindById(int id)
        { return _DAO.FindById(id); }

        /// <summary>
        /// Metodo para regresar todas las entidades IMotivoVisita
        /// </summary>
        /// <returns>Lista de IMotivoVisita</returns>
        public IList<MotivoVisita> FindAll()
        { return _DAO.FindAll(); }


        /// <summary>
        /// Sobreescritura del método para actualizar un IMotivoVisita sin transacción
        /// </summary>
        /// <param name="entity">IMotivoVisita a actualizar</param>
        /// <returns>Regresa el IMotivoVisita actualizado</returns>
        public MotivoVisita UpdateSL(MotivoVisita entity)
        { return _DAO.Update(entity); }


        /// <summary>
        /// Sobreescritura del método para actualizar un IMotivoVisita.
        /// </summary>
        /// <param name="entity">IMotivoVisita a actualizar</param>
        /// <returns>Regresa el IMotivoVisita actualizado</returns>
        public MotivoVisita Update(MotivoVisita entity)
        { return _DAO.Update(entity); }

        /// <summary>
        /// Elimina un IMotivoVisita de la base de datos.
        /// </summary>
        /// <param name="entity">IMotivosVisita que se desea eliminar.</param>
        public void Delete(MotivoVisita entity)
        { _DAO.MakeTransient(entity); }
        #endregion
    }
}
