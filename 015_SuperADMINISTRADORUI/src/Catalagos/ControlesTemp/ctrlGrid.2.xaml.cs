/*
 * Decides whether one input control in the grid passes its required-field rule, reading its
 * properties dynamically so differently typed controls share one check; controls not marked
 * required always pass.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.DataVisualization.Charting;


namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public partial class ctrlGrid : UserControl
    {
        private bool ValidarControl(Control control)
        {
            // Dynamic binding resolves these properties at run time, so a control missing one
            // throws rather than failing validation.
            dynamic controlDinamico = control;
            if (controlDinamico.EsObligatorio)
            {
                switch (control.GetType().Name)
                {
                    case "CajaTexto":
                        if (System.String.IsNullOrEmpty(controlDinamico.Text))
                            return false;
                        break;
                    case "ctrlFecha":
                        if (controlDinamico.Fecha == DateTime.MinValue || controlDinamico.Fecha == null)
                            return false;
                        break;
                    case "ComboText":
                        // In write mode only typed text counts; otherwise a nonzero SelectedId
                        // also passes, and EsClave exempts the control in both modes.
                        if (controlDinamico.ModoEscritura)
                        {
                            if (controlDinamico.Text == "" && !controlDinamico.EsClave)
                                return false;
                        }
                        else
                        {
                            if (controlDinamico.Text == "" && !controlDinamico.EsClave && controlDinamico.SelectedId == 0)
                                return false;
                        }
                        break;
                    // Other control types pass unchecked.
                    default:
                        break;
                }
            }
            return true;
        }
    }
}
