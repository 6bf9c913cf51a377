using System.ComponentModel;
using System.Web;
using System.Web.Services;
using VelleLio.Base.Data;
using Ionic.Zip;
using SuperADMINISTRADOR.Web.Controllers;
using System.Net.Security;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    /// <summary>
    /// Descripción breve de Migracion
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Migracion : System.Web.Services.WebService
    {
        
    }
}
