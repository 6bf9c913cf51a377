using Spring.Context.Support;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Web;
using Spring.Context;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>Servicios disponibles para las Entidades de Activos Fijos</summary>
    public partial class ServiciosActivoFijo : ServiciosBarraBotones<ActivoFijo, int>, IServiciosActivoFijo
    {
    }
}
