/*
 * Paints a report text box's value red when negative and black otherwise, only for boxes whose
 * name contains "txt".
 */
using System;
using System.Drawing;
using System.Linq;
using System.Web;
namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptBalanzaComprobacion_Anual : DataDynamics.ActiveReports.ActiveReport
    {
        #region Eventos
        private void ColorearNegativo(DataDynamics.ActiveReports.TextBox _caja)
        {
            // A null value leaves the existing color untouched.
            if (_caja.Value != null)
            {
                if (_caja.Name.Contains("txt"))
                {
                    // For example, -0.5 turns red, while 0 turns black.
                    _caja.ForeColor = Convert.ToDecimal(_caja.Value) < 0 ? Color.Red : Color.Black;
                }
            }
        }
        #endregion
    }
}
