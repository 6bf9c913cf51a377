/*
 * Service for CuentaContableOperacionAdicional entities over an
 * ICuentaContableOperacionAdicionalDAO, with each public method forwarding to an SL twin. Writes
 * are gated by the ServiciosEmpresa ValidarAcceso check on the session's idEmpresa. SaveSL also
 * calls the base-class ExisteEntidadPorClave on the Clave attribute before saving, and UpdateSL
 * does not repeat that step. Reads and deletes go straight to the DAO.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Transactions;
using System.Net.Mail;
using System.ComponentModel.DataAnnotations;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Transaction.Interceptor;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCuentaContableOperacionAdicional :
		ServiciosBarraBotones<CuentaContableOperacionAdicional, int>,
		IServiciosCuentaContableOperacionAdicional,
        IGenericServices<CuentaContableOperacionAdicional, int>
	{
        /// <summary>
        /// The constructor passes this same DAO to the base class.
        /// </summary>
        private readonly ICuentaContableOperacionAdicionalDAO _DAO;
        private SessionManager sm = new SessionManager();


        public ServiciosCuentaContableOperacionAdicional(ICuentaContableOperacionAdicionalDAO dao)
            : base(dao)
		{			
			_DAO = dao;
		}
        public CuentaContableOperacionAdicional Save(CuentaContableOperacionAdicional entity)
        {
            return SaveSL(entity);
        }
        public CuentaContableOperacionAdicional SaveSL(CuentaContableOperacionAdicional entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The session value is read as text and converted. A missing key throws
            // NullReferenceException, and a non-numeric value throws FormatException, so nothing
            // is saved.
            bool isProperCompany = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!isProperCompany)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Only the Clave property is named here, and entity.Clave is supplied as the value to
            // look for.
            string[] atributos = { "Clave" };
            // Runs after the access check and before the DAO save, so any exception it raises
            // stops the save. Its return value is not used here.
            ExisteEntidadPorClave(atributos, entity.Clave);
            return _DAO.Save(entity);
        }

        public CuentaContableOperacionAdicional FindById(int id)
        {
            return FindByIdSL(id);
        }
        public CuentaContableOperacionAdicional FindByIdSL(int id)
        {
            return _DAO.FindById(id) ;
        }
        public IList<CuentaContableOperacionAdicional> FindAll()
        {
            return FindAllSL();
        }
        public IList<CuentaContableOperacionAdicional> FindAllSL()
        {
            return _DAO.FindAll();
        }
       
        public CuentaContableOperacionAdicional Update(CuentaContableOperacionAdicional entity)
        {
            return UpdateSL(entity);
        }
        public CuentaContableOperacionAdicional UpdateSL(CuentaContableOperacionAdicional entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool isProperCompany = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!isProperCompany)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // Reached only after the access check passes; update makes no Clave lookup.
            return _DAO.Update(entity);
        }
        public void Delete(CuentaContableOperacionAdicional entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(CuentaContableOperacionAdicional entity)
        {
            // The entity is removed through MakeTransient with no session check.
            _DAO.MakeTransient(entity);
        }		
	}
}
