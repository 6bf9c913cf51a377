using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de Implementacion de servicios para TipoReposicionXml
    /// </summary>
    public class ServiciosTipoReposicionXml : ServiciosBarraBotones<TipoReposicionXml, int>, IServiciosTipoReposicionXml
    {
        /// <summary>
        /// Atributo _DAO
        /// </summary>        
        private readonly ITipoReposicionXmlDAO _DAO;

        /// <summary>
        /// Constructor de e inicializacion de Dependencias
        /// </summary>
        public ServiciosTipoReposicionXml(ITipoReposicionXmlDAO dao)
            : base(dao)
        {
            // The same DAO is given to the base class and kept here for the direct calls below.
            _DAO = dao;
        }
        /// <summary>
        ///     Metodo para guardar entidad
        /// </summary>
        public TipoReposicionXml Save(TipoReposicionXml entity)

        {
            // Save does no key or company check; uniqueness is left to the DAO and the database.
            return _DAO.Save(entity);

        }
        /// <summary>
        /// Metodo para obtener registro por id
        /// </summary>
        public TipoReposicionXml FindById(int id)
        {
            return _DAO.FindById(id);

        }
        /// <summary>
        /// Metodo para obtener todos los registros
        /// </summary> 
        public IList<TipoReposicionXml> FindAll()
        {
            // Every record is returned, with no filter by company.
            return _DAO.FindAll();

        }
        /// <summary>
        ///     Metodo para actualizar entidad
        /// </summary>
        public TipoReposicionXml Update(TipoReposicionXml entity)
        {
            // Update writes straight through the DAO with no checks.
            return _DAO.Update(entity);

        }
        /// <summary>
        /// Metodo para eliminar entidad
        /// </summary>
        public void Delete(TipoReposicionXml entity)
        {
            // MakeTransient removes the entity through the DAO.
            _DAO.MakeTransient(entity);

        }

    }
}
