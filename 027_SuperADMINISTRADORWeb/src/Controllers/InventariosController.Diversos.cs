using System;
using Spring.Context.Support;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class InventariosController
    {
        /// <summary>
        /// The value of the "Diversos" setting campo of the company and branch (tblConfiguracionGlobal, through
        /// ServiciosBaseDatos.ObtenerDiversos in the request's transaction); empty when it is not set.
        /// </summary>
        private string ObtenerConfiguracionDiveros(string campo, int idEmpresa, int idSucursal)
        {
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            object valor = servicioBD.ObtenerDiversos(idEmpresa, idSucursal, campo, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
            return valor == null || valor is DBNull ? "" : valor.ToString();
        }
    }
}
