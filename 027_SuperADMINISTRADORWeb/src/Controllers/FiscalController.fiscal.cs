using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class FiscalController
    {
        /// <summary>
        /// Carpeta física de los CFD (configuración global 'DiversosRutaCFD'), leída igual que en
        /// ConfiguracionController.
        /// </summary>
        private string ObtenerRutaFisicaCFD()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)ctx["ServiciosBaseDatos"];
            return servBD.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal where campo = 'DiversosRutaCFD'),'')").ToString();
        }
    }
}
