using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Base;
using VelleLio.Infraestructure.Core.PersistenceInterfaces;
using VelleLio.Base;
using VelleLio.Base.Exceptions;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Utils;
using VelleLio.Base.Report;
using Spring.Context;
using VelleLio.Infraestructure.Facturacion;
using VelleLio.Infraestructure.Helper;
using SuperADMINISTRADOR.Core.Tmp;
using SuperADMINISTRADOR.Core.Validation;
using VelleLio.CFD.Core.Complementos.ALM_20;
using VelleLio.CFD.Core.Complementos.ALM_20.Detallista;
using VelleLio.CFD.Core.Complementos.ALM_20.DetallisaExtensions;
using VelleLio.Infraestructure.Core.Actions;
using SuperADMINISTRADOR.Core.Services;
using VelleLio.CFD.Core.nomina;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<Venta, long>
    {
        
    }
}
