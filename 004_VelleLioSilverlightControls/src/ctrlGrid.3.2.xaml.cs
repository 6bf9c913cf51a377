/*
 * Decides whether a grid editor control holds a value, failing only mandatory text, date or combo
 * controls left empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid
    {
        private Boolean ValidarControl(System.Windows.Controls.Control control)
        {
            // Members bind at runtime, so the control must expose EsObligatorio or the call throws
            // a binder exception.
            dynamic ctrl = control;
            if (ctrl.EsObligatorio)
            {
                // Matching uses the exact runtime type name, so a subclass with another name
                // passes unchecked.
                switch (control.GetType().Name)
                {
                    case "CajaTexto":
                        if (String.IsNullOrEmpty(ctrl.Text))
                            return false;
                        break;
                    case "ctrlFecha":
                        // An unset date, at DateTime.MinValue or null, fails.
                        if (ctrl.Fecha == DateTime.MinValue || ctrl.Fecha == null)
                        { return false; }
                        break;
                    case "ComboText":
                        // In write mode, text is required unless EsClave is set; otherwise a
                        // nonzero SelectedId also counts as a value.
                        if (ctrl.ModoEscritura)
                        {
                            if (ctrl.Text == "" && !ctrl.EsClave)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (ctrl.Text == "" && !ctrl.EsClave && ctrl.SelectedId == 0)
                            {
                                return false;
                            }
                        }
                        break;
                }
            }
            // Controls that are not mandatory or not of a listed type count as valid.
            return true;
        }


    }
}
