/*
 * Service for CuentaDepositoCorteCaja entities that forwards every call directly to an
 * ICuentaDepositoCorteCajaDAO. It makes no session or company check and does no validation. Save
 * and SaveSL are identical calls to the DAO's Save, and Update and UpdateSL are identical calls to
 * its Update.
 */
using System.Collections.Generic;
using System.Web;
using System.Transactions;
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
    public class ServiciosCuentaDepositoCorteCaja :
		ServiciosBarraBotones<CuentaDepositoCorteCaja, int>,
		IServiciosCuentaDepositoCorteCaja,
        IGenericServices<CuentaDepositoCorteCaja, int>
	{
        /// <summary>
        /// This is the same instance the constructor passes to the base class.
        /// </summary>
        private readonly ICuentaDepositoCorteCajaDAO _DAO;


        public ServiciosCuentaDepositoCorteCaja(ICuentaDepositoCorteCajaDAO dao)
            : base(dao)
		{			
			_DAO = dao;
		}
        
        public CuentaDepositoCorteCaja Save(CuentaDepositoCorteCaja entity)
        {

            return _DAO.Save(entity);
        }

        public CuentaDepositoCorteCaja SaveSL(CuentaDepositoCorteCaja entity)
        {
            return _DAO.Save(entity);
        }
        public CuentaDepositoCorteCaja FindById(int id)
        {
            // Returns whatever the DAO gives for the id, without mapping or filtering.
            return _DAO.FindById(id);
        }
        public IList<CuentaDepositoCorteCaja> FindAll()
        {
            return _DAO.FindAll();
        }
        public CuentaDepositoCorteCaja Update(CuentaDepositoCorteCaja entity)
        {
            return _DAO.Update(entity);
        }
        public CuentaDepositoCorteCaja UpdateSL(CuentaDepositoCorteCaja entity)
        {
            return _DAO.Update(entity);
        }
        public void Delete(CuentaDepositoCorteCaja entity)
        {
            // Deletes through MakeTransient; this class has no DeleteSL variant.
            _DAO.MakeTransient(entity);
        }		
	}
}
