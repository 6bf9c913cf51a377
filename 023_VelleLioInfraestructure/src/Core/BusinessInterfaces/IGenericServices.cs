using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core.BusinessInterfaces
{
    /// <summary>
    /// Interfaz generica con la firma de los servicios
    /// </summary>
    /// <typeparam name="T">Tipo de dato del objeto</typeparam>
    /// <typeparam name="Id">Tipo de dato que corresponde al identificador</typeparam>
    public interface IGenericServices<T, Id>
    {

        /// <summary>
        /// Guarda la Entidad solicitada
        /// </summary>
        /// <param name="entity">Entidad</param>
        T Save(T entity);

        /// <summary>
        /// Actualiza la Entidad solicitada
        /// </summary>
        /// <param name="entity">Entidad</param>
        T Update(T entity);

        /// <summary>
        /// Elimina la Entidad solicitada
        /// </summary>
        /// <param name="entity">Entidad</param>
        void Delete(T entity);

        /// <summary>
        /// Recupera una lista de todas las entidades
        /// </summary>
        IList<T> FindAll();

        /// <summary>
        /// Obtiene una Entidad identificada con el ID indicado
        /// </summary>
        T FindById(Id id);
    }
}
