using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.Padre.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.Padre.Datos;
using VelleLio.Infraestructure.Core.Muvis.Busquedas;
using System.Net.Mail;
using VelleLio.CFDI.Core.Common;
using System.Web;
using System.Xml.XPath;
using System.Resources;
using VelleLio.Infraestructure.Core.Muvis.Descriptors;
using System.Net.Mime;
using SuperADMINISTRADOR.Web.Models.CatalogosSAT;
using VelleLio.CFD;
using ClosedXML.Excel;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisico : ServiciosBarraBotones<MovimientosInventarioFisico, long>, IServiciosMovimientosInventarioFisico
    {

    }


}
