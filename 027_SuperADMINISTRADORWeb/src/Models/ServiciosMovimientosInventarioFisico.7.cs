using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Net.Mail;
using System.Web;
using System.Xml.XPath;
using System.Resources;
using System.Net.Mime;
using VelleLio.CFD;
using ClosedXML.Excel;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisico : ServiciosBarraBotones<MovimientosInventarioFisico, long>, IServiciosMovimientosInventarioFisico
    {

    }


}
