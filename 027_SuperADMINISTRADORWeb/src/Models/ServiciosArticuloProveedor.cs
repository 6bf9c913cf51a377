/*
 * Persists and queries ArticuloProveedor records, which link a supplier to an article, by
 * delegating to the IArticuloProveedorDAO passed to the constructor. The same DAO is also handed
 * to the ServiciosBarraBotones base. Save and SaveSL decide between insert and update from the
 * entity's Id, and the lookup methods pass their arguments straight to the DAO.
 * ObtenerClaveArticuloProveedor is the only method that builds its own SQL. It runs that SQL
 * through the ServiciosBaseDatos object taken from the Spring context, inside the caller's
 * transaction.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using SuperADMINISTRADOR.Core;
	using SuperADMINISTRADOR.Core.BusinessInterfaces;
	using SuperADMINISTRADOR.Core.DataInterfaces;
    using VelleLio.Base.View;
	using VelleLio.Base.Data;
	using VelleLio.Infraestructure.Core.BusinessInterfaces;
	using Spring.Context;
	using Spring.Context.Support;
	using Spring.Objects.Factory;
	using System;
	using System.Collections.Generic;
	using System.Linq;
    using System.Data.SqlClient;
	
	public class ServiciosArticuloProveedor : ServiciosBarraBotones<ArticuloProveedor, Int64>, IServiciosArticuloProveedor
	{
		/// <summary>
		/// This is the same DAO instance the base class receives, and every method here goes
		/// through it.
		/// </summary>
		private IArticuloProveedorDAO _DAO;
		public ServiciosArticuloProveedor(IArticuloProveedorDAO dao)
			: base(dao)
		{
			_DAO = dao;
		}
		
        #region IGenericServices implementation

        /// <summary>
        /// An Id of 0 marks a new record, which is inserted, and any other Id is updated. The
        /// method returns the instance it was given, not a value from the DAO.
        /// </summary>
        public ArticuloProveedor Save(ArticuloProveedor entity)
        {
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {
                _DAO.Save(entity);
            }
            return entity;
        }
        /// <summary>
        /// Uses the same insert-or-update rule as Save and also returns the instance that was
        /// passed in.
        /// </summary>
        public ArticuloProveedor SaveSL(ArticuloProveedor entity)
        {
            if (entity.Id != 0)
            {
                _DAO.Update(entity);
            }
            else
            {
                _DAO.Save(entity);
            }
            return entity;
        }
        public ArticuloProveedor FindById(Int64 id)
		{
			return _DAO.FindById(id);
		}

        public IList<ArticuloProveedor> FindAll()
		{
			return _DAO.FindAll();
		}
		
		public ArticuloProveedor Update(ArticuloProveedor entity)
		{
			return _DAO.Update(entity);
		}
        public ArticuloProveedor UpdateSL(ArticuloProveedor entity)
		{
			return _DAO.Update(entity);
		}
        
		public void Delete(ArticuloProveedor entity)
		{
			_DAO.MakeTransient(entity);
		}
		
		#endregion

		#region Methods forming the logic of this service

        /**
         * Descripción Método que obtiene el articulo con la clave
         * Resumen Método que obtiene el articulo con la clave
         * Creación 22-08-13
         * Modificación 22-08-13
         */
        public ArticuloDTO ObtenerArticulo(int idProveedor, string claveArticuloProveedor)
        {
            return _DAO.ObtenerArticulo(idProveedor, claveArticuloProveedor);
        }

        
        public ArticuloProveedor FindByProperties(string[] parameters, Object[] values)
        {
            return this._DAO.FindByProperties(parameters, values);
        }

        /**
             * Descripción Método que obtiene la lista de articulos proveedor a partir del idproveedor e idarticulo
             * Resumen Método que obtiene la lista de articulos proveedor a partir del idproveedor e idarticulo
             * Creación 24-04-16
             * Modificación 24-04-16
             */
        public IList<ArticuloProveedor> ObtenerArticuloProveedor(int idProveedor, int idArticulo)
        {
            return _DAO.ObtenerArticuloProveedor(idProveedor, idArticulo);
        }
        public string ObtenerClaveArticuloProveedor(int idProveedor, string claveArticulo, SqlTransaction sqlTran)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUnidadMedida servArticulo = (IServiciosUnidadMedida)ctx.GetObject("ServiciosUnidadMedida");
            IServiciosArticuloProveedor servArticuloProveedor = (IServiciosArticuloProveedor)ctx.GetObject("ServiciosArticuloProveedor");
            IServiciosBaseDatos servBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // A null key becomes an empty string, and each single quote is doubled so the value
            // stays inside the SQL literal, for example A'B becomes A''B.
            string claveSegura = (claveArticulo ?? "").Replace("'", "''");
            // Takes the first supplier key that matches the supplier id and the article's own key.
            // isnull turns a missing match into an empty string, and nolock reads without taking
            // shared locks.
            String sql = "select isnull((select top 1 ap.clave from tblArticulosProveedor ap with(nolock) inner join tblArticulos art with(nolock) on art.id = ap.idArticulo where ap.idProveedor = " + idProveedor + " and art.clave = '" + claveSegura + "'),'')";
            // Runs on the given transaction. Because of isnull the query always yields one value,
            // so the result is either a key or "".
            return servBaseDatos.ExecuteScalar(sqlTran, sql).ToString();
        }

        public Boolean ObteneridProveedor(int idProveedor, int idArticulo)
        {
            return _DAO.ObteneridProveedor(idProveedor, idArticulo);
        }
#endregion
	}
}
