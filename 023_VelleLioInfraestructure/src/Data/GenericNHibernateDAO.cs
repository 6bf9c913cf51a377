using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace VelleLio.Infraestructure.Data
{
    /// <summary>
    /// The NHibernate DAO every entity DAO derives from: the IGenericDAO operations run on the session
    /// of the current request's database (<see cref="_sf"/>), inside the request's transaction when
    /// one was begun.
    /// </summary>
    /// <typeparam name="T">Entidad</typeparam>
    /// <typeparam name="IdT">Identificador de la entidad</typeparam>
    public abstract class GenericNHibernateDAO<T, IdT> : IGenericDAO<T, IdT>
    {
        /// <summary>
        /// The session factory of the current database.
        /// </summary>
        protected SessionFactory _sf;

        protected GenericNHibernateDAO(string sf)
        {
            _sf = new SessionFactory(sf);
        }

        protected ISession Session
        {
            get { return _sf.GetCurrentSession(); }
        }

        /// <summary>
        /// The generic search in SQL (GenericSqlServerDAO.BusquedaGenerica) over the table T is mapped to.
        /// </summary>
        private sealed class BusquedaSQL : GenericSqlServerDAO<T, IdT>
        {
            public BusquedaSQL() : base(null) { }
        }

        private BusquedaSQL _busqueda;

        /// <summary>
        /// The table the entity is mapped to in the current database.
        /// </summary>
        protected string ObtenerNombreTabla()
        {
            var persister = Session.SessionFactory.GetClassMetadata(typeof(T)) as NHibernate.Persister.Entity.AbstractEntityPersister;
            return persister.TableName;
        }

        /// <summary>
        /// The generic search of the screens over the entity's table (the web app's
        /// Scripts\BusquedaGenerica\&lt;table&gt;.sql), in the caller's transaction.
        /// </summary>
        public object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where, SqlTransaction sqlTrans, int idUsuario)
        {
            return BusquedaGenericaSQL(textoBusqueda, campos, limite, where, sqlTrans, idUsuario, false, 0, 0, 0);
        }

        public object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where, SqlTransaction sqlTrans, int idUsuario,
                                          bool manejaExistencia = false, int idEmpresa = 0, int idSucursal = 0, int idCuentaInv = 0)
        {
            if (_busqueda == null)
            {
                _busqueda = new BusquedaSQL();
            }
            return _busqueda.BusquedaGenerica(textoBusqueda, campos, limite, where, ObtenerNombreTabla(), sqlTrans, idUsuario, manejaExistencia, idEmpresa, idSucursal, idCuentaInv);
        }

        public T FindById(IdT id)
        {
            return Session.Get<T>(id);
        }

        public IList<T> FindAll()
        {
            return Session.CreateCriteria(typeof(T)).List<T>();
        }

        public IList<T> FindAllByProperties(string[] parameters, params object[] values)
        {
            return CrearCriteriaPropiedades(parameters, values).List<T>();
        }

        public T FindByProperties(string[] parameters, params object[] values)
        {
            IList<T> lista = CrearCriteriaPropiedades(parameters, values).SetMaxResults(1).List<T>();
            return lista.Count > 0 ? lista[0] : default(T);
        }

        /// <summary>
        /// Runs an HQL query with named parameters and returns its first result (an object[] when it
        /// selects several values), or null when there is none.
        /// </summary>
        public object FindObjectByQuery(string query, string[] parameters = null, params object[] values)
        {
            IQuery q = Session.CreateQuery(query);
            AsignarParametros(q, parameters, values);
            IList resultado = q.SetMaxResults(1).List();
            return resultado.Count > 0 ? resultado[0] : null;
        }

        /// <summary>
        /// Runs an HQL query and returns its results in an ArrayList.
        /// </summary>
        public IList FindObjectsByQuery(String query, int consecutive = 1)
        {
            ArrayList resultado = new ArrayList();
            Session.CreateQuery(query).List(resultado);
            return resultado;
        }

        public IList FindObjectsByQuery(string query, int start, int limit)
        {
            ArrayList resultado = new ArrayList();
            Session.CreateQuery(query).SetFirstResult(start).SetMaxResults(limit).List(resultado);
            return resultado;
        }

        public IList FindObjectsByQuery(string query, bool consecutive)
        {
            return FindObjectsByQuery(query);
        }

        public IList FindObjectsByQuery(string query, CommandType tipo)
        {
            return FindObjectsByQuery(query);
        }

        /// <summary>
        /// Runs an SQL query with named parameters and returns its rows in an ArrayList.
        /// </summary>
        public IList FindObjectsBySQLQuery(string query, string[] parameters = null, params object[] values)
        {
            ISQLQuery q = Session.CreateSQLQuery(query);
            AsignarParametros(q, parameters, values);
            ArrayList resultado = new ArrayList();
            q.List(resultado);
            return resultado;
        }

        public T Save(T entity)
        {
            Session.Save(entity);
            return entity;
        }

        public T SaveOrUpdate(T entity)
        {
            Session.SaveOrUpdate(entity);
            return entity;
        }

        public T Update(T entity)
        {
            Session.Update(entity);
            return entity;
        }

        public void MakeTransient(T entity)
        {
            Session.Delete(entity);
        }

        public IList<T> FindByQueryFiltered(string query, int start, int limit)
        {
            return Session.CreateQuery(query).SetFirstResult(start).SetMaxResults(limit).List<T>();
        }

        /// <summary>
        /// Finds the entities like the one given (its non-null properties) ordered by the properties
        /// named.
        /// </summary>
        public IList<T> FindByCriteriaOrdered(T entity, IList<string> propertyNames, bool asc)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(T)).Add(Example.Create(entity));
            foreach (string propiedad in propertyNames)
            {
                criteria.AddOrder(new Order(propiedad, asc));
            }
            return criteria.List<T>();
        }

        /// <summary>
        /// Returns the values of the properties in projections (in that order) of the first entity
        /// whose properties expParameters equal expValues, or null when none does.
        /// </summary>
        public Array FindByExpressionsProjections(string[] expParameters, object[] expValues, string[] projections)
        {
            ICriteria criteria = CrearCriteriaPropiedades(expParameters, expValues);
            ProjectionList proyecciones = Projections.ProjectionList();
            foreach (string propiedad in projections)
            {
                proyecciones.Add(Projections.Property(propiedad));
            }
            criteria.SetProjection(proyecciones).SetMaxResults(1);
            IList resultado = criteria.List();
            if (resultado.Count == 0)
            {
                return null;
            }
            object renglon = resultado[0];
            return renglon as object[] ?? new object[] { renglon };
        }

        private ICriteria CrearCriteriaPropiedades(string[] parameters, object[] values)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(T));
            for (int i = 0; i < parameters.Length; i++)
            {
                if (values[i] == null)
                {
                    criteria.Add(Restrictions.IsNull(parameters[i]));
                }
                else
                {
                    criteria.Add(Restrictions.Eq(parameters[i], values[i]));
                }
            }
            return criteria;
        }

        private static void AsignarParametros(IQuery query, string[] parameters, object[] values)
        {
            if (parameters == null)
            {
                return;
            }
            for (int i = 0; i < parameters.Length; i++)
            {
                query.SetParameter(parameters[i], values[i]);
            }
        }
    }
}
