/*
 * Returns as JSON the companies with a non-empty claveCIEC, excluding one fixed rfc, ordered by
 * clave. It resolves the database service from the Spring context, runs a raw SQL query and maps
 * each row by column position into ConsultaGenerica.
 */
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using System.Data;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ConfiguracionController : SuperAdminController
    {
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult ObtenerEmpresas()
        {
            var ctx = (IApplicationContext)ContextRegistry.GetContext();
            IServiciosBaseDatos svcBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            IList<ConsultaGenerica> resultado = new List<ConsultaGenerica>();
            // isnull turns a NULL claveCIEC into an empty string, so NULL rows are also excluded;
            // with(nolock) reads without shared locks, so uncommitted rows can appear.
            DataTable tabla = svcBD.ObtenerDataTable(sm.cadenaConexion,
                @"select id, clave, nombre, rfc from tblEmpresas with(nolock) where isnull(claveCIEC,'') != '' and  rfc != 'AAA010101AAA' order by clave");
            foreach (DataRow dr in tabla.Rows)
            {
                // Columns are read by position, so their order must match the select list; Id's
                // (int) cast fails on NULL or non-int ids, and Extra carries the rfc.
                resultado.Add(new ConsultaGenerica()
                {
                    Id = (int)dr[0],
                    Clave = dr[1].ToString(),
                    Nombre = dr[2].ToString(),
                    Extra = dr[3].ToString()
                });
            }

            return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(resultado, ""));
        }
    }
}
