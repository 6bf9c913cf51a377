using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for LineaComisionEsquemaParcial. Save and Update are gated by the company access
    /// check and renumber the detail lines before persisting. The plain methods delegate to their
    /// SL counterparts, so both entry points behave the same.
    /// </summary>
    public class ServiciosLineaComisionEsquemaParcial : ServiciosBarraBotones<LineaComisionEsquemaParcial, int>, IServiciosLineaComisionEsquemaParcial
    {
        #region Constructors

        private readonly ILineaComisionEsquemaParcialDAO _DAO;
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        #region Versión Silverlight
        public ServiciosLineaComisionEsquemaParcial(ILineaComisionEsquemaParcialDAO dao)
            : base (dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guarda la entidad LineaComisionEsquemaParcial pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>Entidad persistida</returns>
        public LineaComisionEsquemaParcial Save(LineaComisionEsquemaParcial entity)
        {
             return SaveSL(entity);
        }

        /// <summary>
        /// Guarda la entidad LineaComisionEsquemaParcial pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>Entidad persistida</returns>
        public LineaComisionEsquemaParcial SaveSL(LineaComisionEsquemaParcial entity)
        {
            // Inicio Bloque de Código para Validar Acceso de Empresa
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            // Throws if the session has no "idEmpresa" entry, because ToString is called on null.
            // A non-numeric value makes Convert.ToInt32 throw a FormatException.
            bool valido = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()),0,false);

            if (!valido) {
                // The save is rejected before any duplicate check or write when the company is not
                // allowed access.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Fin Bloque de Código para Validar Acceso de Empresa
            
            String[] parametros = new string[] { "Clave"};
            // Runs the duplicate check on Clave before the detail lines are touched. A failure
            // here leaves the entity unchanged.
            ExisteEntidadPorClave(parametros, new Object[] { entity.Clave });
            // Orden must be set and the back-reference linked before _DAO.Save, otherwise the
            // detail rows are persisted without their parent or their line numbers.
            FixDetalle(entity);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Busca y recupera la entidad LineaComisionEsquemaParcial con el id pasado por parámetro
        /// </summary>
        /// <param name="id">Identificador de búsqueda</param>
        /// <returns>Entidad recuperada</returns>
        public LineaComisionEsquemaParcial FindById(int id)
        {
            return FindByIdSL(id);
        }
        
        /// <summary>
        /// Busca y recupera la entidad LineaComisionEsquemaParcial con el id pasado por parámetro
        /// </summary>
        /// <param name="id">Identificador de búsqueda</param>
        /// <returns>Entidad recuperada</returns>
        public LineaComisionEsquemaParcial FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Lista todos las entidades de tipo LineaComisionEsquemaParcial
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<LineaComisionEsquemaParcial> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// Lista todos las entidades de tipo LineaComisionEsquemaParcial
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<LineaComisionEsquemaParcial> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Guarda la entidad LineaComisionEsquemaParcial pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public LineaComisionEsquemaParcial Update(LineaComisionEsquemaParcial entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Guarda la entidad LineaComisionEsquemaParcial pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad actualizada</returns>
        public LineaComisionEsquemaParcial UpdateSL(LineaComisionEsquemaParcial entity)
        {
            // Inicio Bloque de Código para Validar Acceso de Empresa
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");
            bool valido = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()),0,false);

            if (!valido) {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Fin Bloque de Código para Validar Acceso de Empresa
            
            FixDetalle(entity);
            // The update runs before EliminarDetalles so the remaining details are persisted with
            // their Ids. The delete then keeps exactly those Ids and removes the rest.
            LineaComisionEsquemaParcial temp = _DAO.Update(entity);
            EliminarDetalles(temp);
            return temp;
        }

        /// <summary>
        /// Elimina la entidad LineaComisionEsquemaParcial pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(LineaComisionEsquemaParcial entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Elimina la entidad LineaComisionEsquemaParcial pasada por parámetro
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void DeleteSL(LineaComisionEsquemaParcial entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion


        #endregion

        #region Private Methods
        



        /// <summary>
        /// Numbers the detail lines 1, 2, 3... in collection order and points each one back at its
        /// parent. Three details get Orden 1, 2 and 3, whatever their earlier values were. A null
        /// Detail list is left as is.
        /// </summary>
        private void FixDetalle(LineaComisionEsquemaParcial entity)
        {
            int numLinea = 1;
            if(entity.Detalle != null)
            {
                foreach(LineaComisionEsquemaParcialDetalle p in entity.Detalle)
                {
                    p.LineaComisionEsquemaParcial = entity;
                    p.Orden = numLinea;
                    numLinea++;
                }
            }
        }

        /// <summary>
        /// Deletes the detail rows of this parent whose Id is no longer in entity.Detail. It runs
        /// inside the current NHibernate transaction of the session database, so it commits or
        /// rolls back together with the update.
        /// </summary>
        private void EliminarDetalles(LineaComisionEsquemaParcial entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);  

            string sql = string.Format(@"delete tblLineaComisionEsquemaParcialDetalle where idLineaComisionEsquemaParcial = {0} "
                                                        , entity.Id);

            // With a null or empty Detail list the NOT IN filter is left out, so every detail row
            // of the parent is deleted. For Ids 4 and 7 the filter becomes " and id not in (4,7)".
            if (entity.Detalle != null)
            {
                if (entity.Detalle.Count > 0)
                {
                    sql += string.Format(" and id not in ({0})", string.Join(",", entity.Detalle.Select(f => f.Id).ToArray()));
                }
            }

            sql += ";";
            try
            {
                servicios.ExecuteNonQuery(sql, transaction);
            }
            catch(Exception ex)
            {
                string a = ex.Message;
                // The original database error is replaced by a fixed message. The statement is
                // assumed to fail because a deleted detail is still referenced elsewhere.
                throw new VelleLioException("Error al Eliminar Detalle, ya tiene una relación", 0, "");
            }
        }

        #endregion
    }
}
