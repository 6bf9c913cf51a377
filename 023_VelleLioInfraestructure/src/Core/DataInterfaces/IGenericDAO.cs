using System;
using System.Collections;
using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// Interfaz genérica de operaciones dao
    /// </summary>
    /// <typeparam name="T">Entidad</typeparam>
    /// <typeparam name="Id">Identificador de la entidad</typeparam>
    public interface IGenericDAO<T, Id>
    {
        /// <summary>
        /// Search a model by key.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        T FindById(Id id);
        /// <summary>
        /// Returns a collection of all found entities.
        /// </summary>
        /// <returns></returns>
        IList<T> FindAll();
        /// <summary>
        /// Returns a collection based on one or more properties.
        /// </summary>
        /// <param name="parameters">parameter names.</param>
        /// <param name="values">parameter values.</param>
        /// <returns></returns>
        IList<T> FindAllByProperties(string[] parameters, params object[] values);
        /// <summary>
        /// Returns a collection base on one or a list and properties.
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        T FindByProperties(string[] parameters, params object[] values);

        /// <summary>
        /// Busca un objeto por una sentencia sql
        /// </summary>
        /// <param name="query"></param>
        /// <param name="parameters"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        object FindObjectByQuery(string query, string[] parameters = null, params object[] values);
        /// <summary>
        /// Busca objetos por una sentencia sql
        /// </summary>
        /// <param name="consecutive"></param>
        /// <returns></returns>
        IList FindObjectsByQuery(String query, int consecutive = 1);
        /// <summary>
        /// This is the paged overload. A call with a query and one int binds to the other overload,
        /// whose consecutive parameter is optional. A call with two ints binds here.
        /// </summary>
        IList FindObjectsByQuery(string query, int start, int limit);
        /// <summary>
        /// Saves an model into a persistence layer.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        T Save(T entity);
        /// <summary>
        /// Persists an model in a persistence layer.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        T SaveOrUpdate(T entity);
        /// <summary>
        /// Updates an object persisted in the database.
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        T Update(T entity);
        /// <summary>
        /// Removes an model from a persistence layer.
        /// </summary>
        /// <param name="entity"></param>
        void MakeTransient(T entity);
        /// <summary>
        /// Busca un registro por una sentencia sql, con limitantes 
        /// </summary>
        /// <param name="query"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        IList<T> FindByQueryFiltered(string query, int start, int limit);

        /// <summary>
        /// Realiza la busquedad dinámica a partir de la entidad pasada por parametro
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="propertyNames"></param>
        /// <param name="asc"></param>
        /// <returns></returns>
        IList<T> FindByCriteriaOrdered(T entity, IList<string> propertyNames, bool asc);
        /// <summary>
        /// Realiza una busqueda por casos like
        /// </summary>
        /// <param name="expParameters"></param>
        /// <param name="expValues"></param>
        /// <param name="projections"></param>
        /// <returns></returns>
        Array FindByExpressionsProjections(string[] expParameters, object[] expValues, string[] projections);
    }
}
