using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using Spring.Context;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<Venta, long>
    {
        
    }
}
