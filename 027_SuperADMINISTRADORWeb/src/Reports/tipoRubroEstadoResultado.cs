/*
 * Numbers row levels from Ninguno to Empresa with consecutive values 0 to 6, following declaration
 * order.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public enum tipoRubroEstadoResultado
    {
        Ninguno = 0,
        Detalle = 1,
        Rubro = 2,
        SubRubro = 3,
        SubSubRubro = 4,
        Sucursal = 5,
        Empresa = 6
    }
}
