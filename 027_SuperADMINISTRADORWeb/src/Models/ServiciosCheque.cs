/*
 * Service for Cheque entities with long keys, built on ServiciosBarraBotones and keeping the
 * injected cheque data-access object for its own members.
 */
using System.Security.Policy;
using System.Web;
using ClosedXML.Excel;
using VelleLio.Base;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.Dashboard;
using System.Web.Mvc;
namespace SuperADMINISTRADOR.Web.Models {
    public partial class ServiciosCheque : ServiciosBarraBotones<Cheque, long>, IServiciosCheque, IGenericServices<Cheque, long> {

        /// <summary>
        /// Variable para manejo de datos de la session
        /// </summary>
        SessionManager sm = new SessionManager();
        
        /// <summary>
        /// Typed copy of the DAO also passed to the base constructor, so this partial class can
        /// call IChequeDAO members beyond the generic base.
        /// </summary>
        private readonly IChequeDAO _DAO;

        public ServiciosCheque(IChequeDAO dao)
            : base(dao) {
            _DAO = dao;
        }
    }
}
