/*
 * Adds to the partial ServiciosMovimientoCXC class a private static helper that reads the
 * ImporteAbono amount from an InformeIngreso.
 */
using System.Collections.Concurrent;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate.Criterion;
using NHibernate.Transform;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Linq;
using System.Web.SessionState;
using System.Web.UI.WebControls;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Does no null check, so a null P throws NullReferenceException. Being static and taking
        /// only its argument, it uses no instance state of the service.
        /// </summary>
        private static decimal ObtenerImporteAbono(InformeIngreso P)
        {
            return P.ImporteAbono;
        }
    }
}
