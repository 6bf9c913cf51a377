/*
 * Partial treasury controller: its actions fetch services from the Spring context by name, decode
 * Base64-wrapped JSON parameters, call the service and reply with JSON. A helper reads spreadsheet
 * cells as text.
 */
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Reads the cell twice and gives an empty string when it has no value, so callers never
        /// get null.
        /// </summary>
        private string OCV(Bytescout.XLS.Worksheet worksheet, int row, int col)
        {
            return worksheet.Cell(row, col).Value != null ? worksheet.Cell(row, col).Value.ToString() : "";
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerLayoutBancoImportar(long idCT, long idMovimientoBancario)
        {
            // The service is looked up by name on every request, and the cast fails if the
            // registered object does not implement the interface.
            var services = (IServiciosLayoutBancoImportar)ContextRegistry.GetContext().GetObject("ServiciosLayoutBancoImportar");
            var layoutBancoImportar = services.ObtenerLayoutBancoImportar(idCT, idMovimientoBancario);


            // The entity is serialized to JSON and then Base64-encoded into the message field, so
            // the client must undo both steps.
            string encrypt = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(layoutBancoImportar));

            return new JsonDataResult("{success:true,message:'" + encrypt + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarLayoutBancoImportar(string jsonEntity)
        {
            var services = (IServiciosLayoutBancoImportar)ContextRegistry.GetContext().GetObject("ServiciosLayoutBancoImportar");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Expects Base64 over JSON, the same wrapping used by ObtenerLayoutBancoImportar.
            LayoutBancoImportar layoutBancoImportar = (LayoutBancoImportar)JsonManager.ConvertJsonToObject(typeof(LayoutBancoImportar), EncryptionHelper.Base64Decode(jsonEntity));
            //Nuevo
            if (layoutBancoImportar.Id == 0)
            {
                // An Id of zero means a new record and is saved; any other Id is updated.
                layoutBancoImportar = services.Save(layoutBancoImportar);
            }
            //Editar
            else
            {
                layoutBancoImportar = services.Update(layoutBancoImportar);
            }

            // The reply carries an empty message whichever branch ran.
            return new JsonDataResult("{success:true,message:''}");
        }

        [SessionPerRequestFilter]
        public ActionResult BuscarTransferencias(string objParametros)
        {
            var services = (IServiciosCheque)ContextRegistry.GetContext().GetObject("ServiciosCheque");
            BusquedaTransferencia Objeto = (BusquedaTransferencia)JsonManager.ConvertJsonToObject(typeof(BusquedaTransferencia), EncryptionHelper.Base64Decode(objParametros));

            var Lista = services.BuscarTransferencias(Objeto);

            // Unlike ObtenerLayoutBancoImportar, the result is sent as plain JSON without Base64
            // wrapping.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(Lista));
        }
    }
}
