/*
 * Decides whether one input control passes the required-field check, reading its properties
 * through dynamic binding and choosing the rule by the control's runtime type name.
 */
using System;
using System.Windows.Controls;


namespace VelleLio.Silverlight.Controls
{
    public partial class ctrlGrid : UserControl
    {        

		/// <summary>
		/// Returns false only for a required control whose value counts as empty; any type name not
		/// listed below passes.
		/// </summary>
		private Boolean ValidarControl(Control control)
        {
            // Dynamic binding throws at runtime if the control has no EsObligatorio property.
            if (((dynamic)control).EsObligatorio)
            {
                switch (control.GetType().Name)
                {
                    case "CajaTexto":
                        
                        if (String.IsNullOrEmpty(((dynamic)control).Text))
                        {
                            return false;
                        }
                        break;

                    case "ctrlFecha":
                        // Either DateTime.MinValue or null counts as no date entered.
                        if (((dynamic)control).Fecha == DateTime.MinValue || ((dynamic)control).Fecha == null)
                        {
                            return false;
                        }
                        break;

                    case "ComboText":                        
                        // In write mode, empty text fails unless EsClave is set; otherwise it
                        // fails only when SelectedId is also 0.
                        if (((dynamic)control).ModoEscritura)
                        {
                            if (((dynamic)control).Text == "" && !((dynamic)control).EsClave)
                            {
                                return false;
                            }
                        }
						else if (((dynamic)control).Text == "" && !((dynamic)control).EsClave && ((dynamic)control).SelectedId == 0)
                        {
                            return false;
                        }
                        break;                    
                }
            }
            return true;
        }

    }
}
