using System.Collections;
using System.Collections.Generic;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Web;
using Spring.Context;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>Servicios disponibles para las Entidades de ConstanciaReceptor</summary>
    public class ServiciosConstanciaReceptor : ServiciosBarraBotones<ConstanciaReceptor, int>, IServiciosConstanciaReceptor
    {
        /// <summary> Objeto de acceso a datos o Builder
        /// </summary>
        private readonly IConstanciaReceptorDAO _DAO;
        /// <summary> Constructor
        /// <param name="dao">Es el Builder instanciado pr Spring</param>
        /// </summary>
        public ServiciosConstanciaReceptor(IConstanciaReceptorDAO dao)
            : base(dao)
        {
            // The same DAO is handed to the base class and kept here with its specific type.
            _DAO = dao;
        }
        /// <summary>Guarda una entidad en la base</summary>
        /// <param name="entity">Entidad a guardar</param>
        public ConstanciaReceptor Save(ConstanciaReceptor entity)
        {
            // Unlike the quote option detail service, this class checks no company access. Save
            // and SaveSL both call the DAO directly.
            return _DAO.Save(entity);
        }
        /// <summary>Guarda la entidad en SideLine</summary>
        /// <param name="entity">Entidad a guardar</param>
        public ConstanciaReceptor SaveSL(ConstanciaReceptor entity)
        {
            return _DAO.Save(entity);
        }
        /// <summary>Regresa una entidad a partir del id que recibe</summary>
        /// <param name="id">Id de la entidad que se busca</param>
        public ConstanciaReceptor FindById(int id)
        {
            return _DAO.FindById(id);
        }
        /// <summary>Regresa la lista de objetos ConstanciaReceptor almacenados en base de datos</summary>
        public IList<ConstanciaReceptor> FindAll()
        {
            return _DAO.FindAll();
        }
        /// <summary>Actualiza una entidad en la base</summary>
        /// <param name="entity">Entidad a actualizar</param>
        public ConstanciaReceptor Update(ConstanciaReceptor entity)
        {
            // Update and UpdateSL do the same thing. Neither depends on the session, so both can
            // run outside a web request.
            return _DAO.Update(entity);
        }
        /// <summary>Actualiza una entidad en SideLine</summary>
        /// <param name="entity">Entidad a actualizada</param>
        public ConstanciaReceptor UpdateSL(ConstanciaReceptor entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>Elimina una entidad en la base</summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(ConstanciaReceptor entity)
        {
            // This goes straight to MakeTransient, with no SL variant and no permission check.
            _DAO.MakeTransient(entity);
        }
    }
}
