using System;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The regeneration of the cheques' accounting entries (RegenerarPolizasCheque): the cheques of a period and
    /// filter, and their entries made again by a template.
    /// </summary>
    public partial class TesoreriaController
    {
        IServiciosCheque ServiciosCheques
        {
            get { return (IServiciosCheque)ContextRegistry.GetContext().GetObject("ServiciosCheque"); }
        }

        /// <summary>The cheques issued in the period of objParametros (Base64 JSON) that match its filter.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerChequesRegenerar(string objParametros)
        {
            var parametros = (rptRegenerarPolizasChequeUI)JsonManager.ConvertJsonToObject(typeof(rptRegenerarPolizasChequeUI), EncryptionHelper.Base64Decode(objParametros));
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosCheques.ObtenerChequesRegenerar(parametros)));
        }

        /// <summary>Makes again, by the template idPolizaGenerar, the entries of the cheques whose ids are listed.</summary>
        [SessionPerRequestFilter]
        public ActionResult RegenerarChequesPoliza(int idPolizaGenerar, string ids)
        {
            try
            {
                ServiciosCheques.RegenerarChequesPoliza(idPolizaGenerar, ids);
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Flush();
                return new JsonDataResult("{success:true}");
            }
            catch (Exception e)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, e.Message, ""));
            }
        }
    }
}
