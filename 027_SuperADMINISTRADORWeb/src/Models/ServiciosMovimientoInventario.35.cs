using System.Web;
using System.Web.Mvc;
using System.Xml.Xsl;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using NHibernate;
using NHibernate.Criterion;
using ClosedXML.Excel;


namespace SuperADMINISTRADOR.Web.Models
{   
    /// <summary>
    /// Servicio que permite administrar movimientos de inventario
    /// </summary>
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>,
        IServiciosMovimientoInventario
    {  
    }
}
