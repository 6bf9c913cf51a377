/*
 * Manages c_CodigoPostal records and reports whether a postal code has its aplicaEstimulo flag
 * set. AplicaEstimuloFronterizo queries tblc_CodigoPostal directly through ServiciosBaseDatos,
 * inside the current transaction. The public CRUD methods forward to SL counterparts. SaveSL and
 * UpdateSL resolve ServiciosEmpresa from the Spring context and throw VelleLioException with
 * ERROR0001 when access is refused for the session's company id. Reads and deletes go to the DAO
 * with no such check.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System;
    using System.Web;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Data.SqlClient;

    using NHibernate;
    using NHibernate.Criterion;

    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;
    using VelleLio.Base.Excepciones;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using Spring.Context;
    using Spring.Context.Support;       

    public class Serviciosc_CodigoPostal : ServiciosBarraBotones<c_CodigoPostal, int>, IServiciosc_CodigoPostal
    {
        private readonly Ic_CodigoPostalDAO _DAO;

        public Serviciosc_CodigoPostal(Ic_CodigoPostalDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        #region Ic_CodigoPostalDAO Members

        /// <summary>
        /// Supplies currentDataBase, so the flag query runs on that database's open transaction.
        /// </summary>
        SessionManager sm = new SessionManager();

        public bool AplicaEstimuloFronterizo(string codigoPostal)
        {
            bool aplica = false;
            // A null or empty code returns false without touching the database.
            if (!string.IsNullOrEmpty(codigoPostal))
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos _ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                // Single quotes in the input are doubled so the value stays inside the SQL string
                // literal. The inner select returns the clave only when aplicaEstimulo is 1, with
                // a NULL flag treated as 0. When no row matches, ISNULL turns the result into 0.
                string strSQL = "select ISNULL((select clave from tblc_CodigoPostal where clave = '" + codigoPostal.Replace("'", "''") + "' and isnull(aplicaEstimulo,0) = 1),0); ";
                int existe = Convert.ToInt32(_ServiciosBaseDatos.ExecuteScalar(tran, strSQL));

                // For example, a flagged code whose clave is 22000 gives 22000 and true, while an
                // unflagged or unknown code gives 0 and false.
                aplica = existe > 0;
            }

            return aplica;
        }

        public c_CodigoPostal Save(c_CodigoPostal entity)
        {
            return SaveSL(entity);
        }

        public c_CodigoPostal SaveSL(c_CodigoPostal entity)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // A missing idEmpresa session entry throws NullReferenceException here, and a
            // non-numeric one throws FormatException.
            bool permiso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                // The save is abandoned before the DAO is called.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public c_CodigoPostal FindById(int id)
        {
            return FindByIdSL(id);
        }

        public c_CodigoPostal FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<c_CodigoPostal> FindAll()
        {
            return FindAllSL();
        }

        public IList<c_CodigoPostal> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public c_CodigoPostal Update(c_CodigoPostal entity)
        {
            return UpdateSL(entity);
        }

        public c_CodigoPostal UpdateSL(c_CodigoPostal entity)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Same access check as SaveSL, run before every update.
            bool permiso = _ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        public void Delete(c_CodigoPostal entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(c_CodigoPostal entity)
        {
            // Deletion uses the DAO's MakeTransient with no access check.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
