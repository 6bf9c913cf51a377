/*
 * Shows the cancellation and application dates of the inventory movement held in ctrlAP in the
 * page's date and time fields, or clears those fields when the movement has no date. A date whose
 * short-date text reads "01/01/0001" counts as absent, the same as null. The application method
 * also decides whether btnAnularAplicacion is shown.
 */
using System.Windows.Controls;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturadeInventarioFisico : VelleLio.Silverlight.Controls.PaginaBase
    {
        private void PonerFechayHoradeCancelacion()
        {
            if (((SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico)ctrlAP.Entidad).FechaCancelado != null)
            {
                // The check compares formatted text, so whether it matches depends on the current
                // culture's short date pattern.
                if (((SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico)ctrlAP.Entidad).FechaCancelado.Value.ToShortDateString() != "01/01/0001")
                {
                    dfFechaCancelado.Fecha = ((SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico)ctrlAP.Entidad).FechaCancelado.Value;
                }
                else
                {
                    dfFechaCancelado.Fecha = null;
                }
            }
            else
            {
                dfFechaCancelado.Fecha = null;
            }
        }

        private void PonerFechayHoradeAplicado()
        {
            if (((SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico)ctrlAP.Entidad).FechaAplicado != null)
            {
                if (((SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico)ctrlAP.Entidad).FechaAplicado.Value.ToShortDateString() != "01/01/0001")
                {
                    dfFechaAplicado.Fecha = ((SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico)ctrlAP.Entidad).FechaAplicado.Value;
                    // The time is shown only alongside a real application date.
                    txtHoraAplicado.Hora = ((SuperADMINISTRADOR.UI.Core.MovimientosInventarioFisico)ctrlAP.Entidad).HoraAplicado.Value;
                    // The undo-application button appears only when the movement has a real
                    // application date and _otrasOpciones is set; every other path collapses it.
                    if (_otrasOpciones)
                    {
                        btnAnularAplicacion.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        btnAnularAplicacion.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
                else
                {
                    // With no real application date, both fields are cleared and the button
                    // hidden, the same as the null case below.
                    txtHoraAplicado.Hora = null;
                    dfFechaAplicado.Fecha = null;
                    btnAnularAplicacion.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            else
            {
                txtHoraAplicado.Hora = null;
                dfFechaAplicado.Fecha = null;
                btnAnularAplicacion.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
    }
}
