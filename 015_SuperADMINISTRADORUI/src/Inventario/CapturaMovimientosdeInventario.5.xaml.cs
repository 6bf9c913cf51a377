/*
 * Shows when the inventory movement held by ctrlAP was cancelled by loading its FechaCancelado
 * into the cancellation date and time inputs, and clears both inputs when no real cancellation
 * date exists.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Peticiones;
using VelleLio.Silverlight.Controls;
using System.Windows.Controls.Primitives;
using Lite.ExcelLibrary;
using Lite.Library;
using SuperADMINISTRADOR.UI.Auxiliar;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturaMovimientosdeInventario : PaginaBase
    {
        #region Métodos Privados

        private void PonerFechayHoradeCancelacion()
        {
            if (((MovimientoInventario)ctrlAP.Entidad).FechaCancelado != null)
            {
                // A stored value whose short date text equals "01/01/0001" is treated as no
                // cancellation; ToShortDateString follows the current culture's date format.
                if (((MovimientoInventario)ctrlAP.Entidad).FechaCancelado.Value.ToShortDateString() != "01/01/0001")
                {
                    // The same DateTime fills both controls, so the date and time inputs stay in
                    // step.
                    dfFechaCancelado.Fecha = ((MovimientoInventario)ctrlAP.Entidad).FechaCancelado.Value;
                    txtHoraCancelacion.Hora = ((MovimientoInventario)ctrlAP.Entidad).FechaCancelado.Value;
                }
                else
                {
                    // Both inputs are cleared together in the default-date case and the null case.
                    txtHoraCancelacion.Hora = null;
                    dfFechaCancelado.Fecha = null;
                }
            }
            else
            {
                txtHoraCancelacion.Hora = null;
                dfFechaCancelado.Fecha = null;
            }
        }

        #endregion Métodos Privados
    }
}
