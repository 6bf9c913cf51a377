using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <class>ServiciosVenta</class>
    /// <summary>
    /// Classe que implementa los metodos de negocio que se encargan de donar funcionalidad a la Entidad Venta.
    /// </summary>
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
    }
}
