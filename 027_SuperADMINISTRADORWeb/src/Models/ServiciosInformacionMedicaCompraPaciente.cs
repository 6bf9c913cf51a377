/*
 * Serves InformacionMedicaCompraPaciente records by forwarding every public call to a matching SL
 * method that talks to the injected DAO. Before writing, SaveSL and UpdateSL resolve the
 * ServiciosEmpresa service from the Spring context and validate access for the company id stored
 * in the session. When access is refused, they throw VelleLioException with ERROR0001. Reads and
 * deletes reach the DAO without that check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Transactions;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using IsolationLevel = System.Data.IsolationLevel;
using Spring.Context.Support;
using VelleLio.CFDI.Core;
using VelleLio.Base;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosInformacionMedicaCompraPaciente : ServiciosBarraBotones<InformacionMedicaCompraPaciente, Int32>, IServiciosInformacionMedicaCompraPaciente  {
        private readonly IInformacionMedicaCompraPacienteDAO _DAO;

        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosInformacionMedicaCompraPaciente(IInformacionMedicaCompraPacienteDAO dao) : base(dao) {
            this._DAO = dao;
        }

        public InformacionMedicaCompraPaciente Save(InformacionMedicaCompraPaciente entity) {
            return SaveSL(entity);
        }
        public InformacionMedicaCompraPaciente SaveSL(InformacionMedicaCompraPaciente entity)
        {
            var appContext = ContextRegistry.GetContext();
            var servicesbd = (IServiciosEmpresa)appContext.GetObject(@"ServiciosEmpresa");
            // The session value is converted on each call. A missing idEmpresa entry throws
            // NullReferenceException from ToString, and non-numeric text throws FormatException
            // from Convert.ToInt32.
            var results = servicesbd.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            // Refusal stops the call before _DAO.Save, so nothing is persisted.
            if (!results)
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            
            return _DAO.Save(entity);
        }
        public InformacionMedicaCompraPaciente FindById(System.Int32 id) {
            return FindByIdSL(id);
        }
        public InformacionMedicaCompraPaciente FindByIdSL(System.Int32 id)
        {
            return _DAO.FindById(id);
        }
        public IList<InformacionMedicaCompraPaciente> FindAll() {
            return FindAllSL();
        }
        public IList<InformacionMedicaCompraPaciente> FindAllSL()  {
            return _DAO.FindAll();
        }
        public InformacionMedicaCompraPaciente Update(InformacionMedicaCompraPaciente entity) {
            return UpdateSL(entity);
        }
        public InformacionMedicaCompraPaciente UpdateSL(InformacionMedicaCompraPaciente entity)
        {
            var appContext = ContextRegistry.GetContext();
            var servicesbd = (IServiciosEmpresa)appContext.GetObject(@"ServiciosEmpresa");
            // This repeats the SaveSL gate, and no key check runs before _DAO.Update.
            var results = servicesbd.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!results)
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            
            return _DAO.Update(entity);
        }
        public void Delete(InformacionMedicaCompraPaciente entity) {
            DeleteSL(entity);
        }
        public void DeleteSL(InformacionMedicaCompraPaciente entity)
        {
                // Deletion goes through the DAO's MakeTransient with the entity exactly as passed.
                _DAO.MakeTransient(entity);
        }
        
    }
}
