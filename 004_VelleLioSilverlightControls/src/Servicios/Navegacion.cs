/*
 * Links the controls found under a content object into a keyboard chain ordered by TabIndex.
 * AgregarNavegabilidad collects the children through BuscarHijos, reads each TabIndex by
 * reflection and sorts the distinct values. It then builds an ordered list of controls, points
 * each one's ControlAnterior and ControlSiguiente at its neighbours, and calls Funcion_Loaded on
 * the listed input control types. AsignarNavegacion runs this, and when the content is exactly a
 * BusyIndicator it also passes that indicator and the full child list to
 * Tools.ObtenerAyudaControles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Silverlight.Base;
using System.Windows.Controls;
using System.Reflection;

namespace VelleLio.Silverlight.Controls.Servicios
{
    public static partial class Navegacion
    {
        // Método para asignar focos a los controles
        public static void AsignarNavegacion(object Content, RequestManager requestManager = null)
        {
            if (Content != null)
            {
                List<object> hijos = AgregarNavegabilidad(Content, requestManager);

                // This compares exact types, so a subclass of BusyIndicator is still linked for
                // navigation but skips the help step.
                if (Content.GetType().Equals(typeof(System.Windows.Controls.BusyIndicator)))
                    Tools.ObtenerAyudaControles((System.Windows.Controls.BusyIndicator)Content, null, hijos);
            }
        }

        // Método para hacer el llamado recursivo y llenar la lista de controles
        private static List<object> AgregarNavegabilidad(object Content, RequestManager requestManager)
        {
            List<object> hijos = new List<object>();
            // The list returned by BuscarHijos replaces the empty one, and the check below skips
            // all linking if that result is null.
            hijos = BuscarHijos(Content, hijos);

            // Saco por tab index
            if (hijos != null)
            {
                // Lista en la que se guardan 
                List<Control> lc = new List<Control>();

                // Lista con los indicies no repetidos
                List<int> tabsIndex = new List<int>();

                // Obtengo los indicies
                foreach (object hijo in hijos)
                {
                    // Children are read by reflection, so any object with a TabIndex property
                    // takes part, and one without it is skipped.
                    System.Reflection.PropertyInfo pTabIndex = hijo.GetType().GetProperty("TabIndex");

                    if (pTabIndex != null)
                    {
                        int valor = (int)pTabIndex.GetValue(hijo, null);

                        // int.MaxValue is the Silverlight default TabIndex, so controls with no
                        // explicit index stay out of the chain. Each index is kept once. Example:
                        // indices 3, 1, MaxValue, 1 become 1, 3 after sorting.
                        if (valor != int.MaxValue && !tabsIndex.Contains(valor))
                            tabsIndex.Add(valor);
                    }
                }

                // Ordeno los indicies de menor a mayor
                tabsIndex = tabsIndex.OrderBy(f => f).ToList();

                // Recorro los indicies
                for (int i = 0; i < tabsIndex.Count; i++)
                {
                    // Busco cada objeto y le asghino su control siguiente y guardo el objeto en otra lista
                    foreach (object hijo in hijos)
                    {
                        System.Reflection.PropertyInfo pTabIndex = hijo.GetType().GetProperty("TabIndex");

                        if (pTabIndex != null)
                        {
                            int valor = (int)pTabIndex.GetValue(hijo, null);

                            // Children sharing an index are added in their order within hijos.
                            // With the example above, the two children with index 1 come first,
                            // then the one with 3.
                            if (valor == tabsIndex[i])
                            {
                                try
                                {
                                    // GetProperty returns null instead of throwing when a property
                                    // is missing, so only the cast to Control can fail; a child
                                    // that is not a Control throws there and the empty catch
                                    // leaves it out.
                                    hijo.GetType().GetProperty("ControlAnterior");
                                    hijo.GetType().GetProperty("ControlSiguiente");

                                    lc.Add((Control)hijo);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                // Asigno los controles
                for (int i = 0; i < lc.Count; i++)
                {
                    object control = lc[i];

                    // Controles anteriores
                    if (i > 0)
                    {
                        System.Reflection.PropertyInfo pControlAnterior = control.GetType().GetProperty("ControlAnterior");

                        // An existing ControlAnterior is kept, while ControlSiguiente below is
                        // always overwritten. The first control's ControlAnterior and the last
                        // control's ControlSiguiente are not touched by this loop.
                        if (pControlAnterior != null && pControlAnterior.GetValue(control, null) == null)
                            pControlAnterior.SetValue(control, lc[i - 1], null);
                    }

                    // Controles sigueintes
                    if (i < lc.Count - 1)
                    {
                        System.Reflection.PropertyInfo pControlSiguiente = control.GetType().GetProperty("ControlSiguiente");

                        if (pControlSiguiente != null)
                            control.GetType().GetProperty("ControlSiguiente").SetValue(control, lc[i + 1], null);
                    }

                    // Eventos de los controles
                    if (control.GetType() == typeof(CajaCheck))
                        ((CajaCheck)control).Funcion_Loaded();

                    // These checks compare exact runtime types, so subclasses do not get
                    // Funcion_Loaded. Each call runs after this control's own links are set, but
                    // before any later control in lc is linked.
                    if (control.GetType() == typeof(CajaTexto))
                        ((CajaTexto)control).Funcion_Loaded();

                    if (control.GetType() == typeof(CajaTextoContraseña))
                        ((CajaTextoContraseña)control).Funcion_Loaded();

                    if (control.GetType() == typeof(ComboText))
                        ((ComboText)control).Funcion_Loaded();

                    if (control.GetType() == typeof(ctrlFecha))
                        ((ctrlFecha)control).Funcion_Loaded();
                }
            }

            // Returns every child found, not only the linked controls, for the help step in
            // AsignarNavegacion.
            return hijos;
        }
    }
}
