/*
 * Service for CargaEntregaDetalle entities, keyed by long, built on an ICargaEntregaDetalleDAO.
 * Each public method forwards to an SL twin. SaveSL and UpdateSL get ServiciosEmpresa from the
 * Spring context and need ValidarAcceso to approve the session's idEmpresa before they touch the
 * DAO. Finds and deletes go straight through.
 */
using System; 
using System.Collections.Generic; 
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.View;
using Spring.Transaction.Interceptor;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCargaEntregaDetalle : ServiciosBarraBotones<CargaEntregaDetalle, long>,
		IServiciosCargaEntregaDetalle,
        IGenericServices<CargaEntregaDetalle, long>
	{
        /// <summary>
        /// The constructor gives the base class this same DAO.
        /// </summary>
        private readonly ICargaEntregaDetalleDAO _DAO;

        public ServiciosCargaEntregaDetalle(ICargaEntregaDetalleDAO dao):base(dao)
		{			
			_DAO = dao;
        
		}

        public CargaEntregaDetalle Save(CargaEntregaDetalle entity)
        {
            return SaveSL(entity);
        }
		public CargaEntregaDetalle SaveSL(CargaEntregaDetalle entity)
		{
			IApplicationContext ctx = ContextRegistry.GetContext();
			IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
			// A missing "idEmpresa" session entry fails at ToString with NullReferenceException,
			// and a non-integer value fails in Convert.ToInt32. Both errors occur before the DAO
			// is called.
			bool isProperCompany = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
			if (!isProperCompany)
			{
				// Callers get a VelleLioException carrying Mensajes.ERROR0001, and the entity is
				// not saved.
				throw new VelleLioException(Mensajes.ERROR0001);
			}
           
			return _DAO.Save(entity);
		}
        public CargaEntregaDetalle FindById(long id)
        {
            return FindByIdSL(id);
        }
        public CargaEntregaDetalle FindByIdSL(long id)
        {
            return _DAO.FindById(id) ;
        }
        public IList<CargaEntregaDetalle> FindAll()
        {
            return FindAllSL();
        }
        public IList<CargaEntregaDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }
       
        public CargaEntregaDetalle Update(CargaEntregaDetalle entity)
        {
            return UpdateSL(entity);
        }
        public CargaEntregaDetalle UpdateSL(CargaEntregaDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool isProperCompany = servEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!isProperCompany)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // Reached only after the same session check as SaveSL has passed; the entity goes to
            // the DAO as received.
            return _DAO.Update(entity);
        }
        public void Delete(CargaEntregaDetalle entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(CargaEntregaDetalle entity)
        {
            // No session check is made on the delete path.
            _DAO.MakeTransient(entity);
        }		
	}
}
