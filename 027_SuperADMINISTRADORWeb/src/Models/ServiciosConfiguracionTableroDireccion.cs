using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections;
using NHibernate;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using VelleLio.Base.View;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Dashboard settings service. Every method passes straight to the DAO with no session or
    /// access check.
    /// </summary>
    public class ServiciosConfiguracionTableroDireccion : ServiciosBarraBotones<ConfiguracionTableroDireccion, int>, IServiciosConfiguracionTableroDireccion
    {
        private readonly IConfiguracionTableroDireccionDAO _DAO;

        public ServiciosConfiguracionTableroDireccion(IConfiguracionTableroDireccionDAO dao) : base(dao) { _DAO = dao; }

        /// <summary>
        /// Guarda un objeto en la base de datos
        /// </summary>
        /// <param name="entity">Objeto a guardar</param>
        /// <returns>El objeto guardado</returns>
        public ConfiguracionTableroDireccion Save(ConfiguracionTableroDireccion entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Busca un objeto por su ID
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>El objeto solicitado</returns>
        public ConfiguracionTableroDireccion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Busca todos los objetos de la entidad
        /// </summary>
        /// <returns>Todos los objetos de la misma</returns>
        public IList<ConfiguracionTableroDireccion> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza los datos de un objeto en la base de datos
        /// </summary>
        /// <param name="entity">Objeto a actualizar</param>
        /// <returns>El objeto actualizado</returns>
        public ConfiguracionTableroDireccion Update(ConfiguracionTableroDireccion entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Marca como borrado lógico a un objeto.
        /// </summary>
        /// <param name="entity">Objeto a borrar</param>
        public void Delete(ConfiguracionTableroDireccion entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
