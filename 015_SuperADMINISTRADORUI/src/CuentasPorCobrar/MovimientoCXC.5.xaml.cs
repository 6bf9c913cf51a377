/*
 * Handles the end of each cell edit in the movement detail grid, choosing what to do from the
 * column index passed along with the edited control. Combo columns copy the chosen CXC, concept or
 * Cobrador onto the selected MovimientoCXCDetalle, and the client key column either starts a
 * lookup or shows an alert. When the selected policy type's extra value is 3, the concept,
 * reference and date cells are mirrored or filled with defaults. Other columns can start the
 * payment dispersion, fetch a treasury account from the server, or close the row through
 * FinEdicionRenglon. The checks are separate if blocks rather than a single switch, so one edit
 * can trigger several of them.
 */
#pragma warning disable 1591

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using SuperADMINISTRADOR.UI.Core;

    public partial class MovimientoCXC : PaginaBase
    {
        /// <summary>
        /// The sender is not the control but an object array: element 0 is the edited control and
        /// element 1 is the column index, which is compared as a string throughout.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, EventArgs e)
        {
            // The runtime-type check skips placeholder items whose type is plain System.Object.
            // CXC is created only once, using the item's Id, but its Clave is rewritten on every
            // edit, so an existing CXC keeps its first Id.
            if (((object[])sender)[1].ToString() == "0")
            {
                UIElement elemento = (UIElement)((object[])sender)[0];
                if (elemento.GetType().Equals(typeof(ComboText)))
                {
                    ComboText txt = (ComboText)elemento;
                    if (txt.SelectedItem != null && txt.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        if (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CXC == null)
                        {
                            ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CXC = new CuentaDeCuentaPorCobrar(int.Parse(Tools.ObtenerValorPropiedad("Id", txt.SelectedItem, false).ToString()));
                        }

                        ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CXC.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", txt.SelectedItem, false).ToString());
                    }
                }
            }

            // Same pattern as column 0, applied to the concept column and ConceptoCargoAbonoCXC.
            if (((object[])sender)[1].ToString() == "1")
            {
                UIElement elemento = (UIElement)((object[])sender)[0];
                if (elemento.GetType().Equals(typeof(ComboText)))
                {
                    ComboText txt = (ComboText)elemento;
                    if (txt.SelectedItem != null && txt.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        if (((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXC == null)
                        {
                            ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXC = new ConceptoCargoAbonoCuentaPorCobrar(int.Parse(Tools.ObtenerValorPropiedad("Id", txt.SelectedItem, false).ToString()));
                        }

                        ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXC.Clave = int.Parse(Tools.ObtenerValorPropiedad("Clave", txt.SelectedItem, false).ToString());
                    }
                }
            }

            if (((object[])sender)[1].ToString() == "18")
            {
                UIElement elemento = (UIElement)((object[])sender)[0];
                if (elemento.GetType().Equals(typeof(ComboText)))
                {
                    ComboText txt = (ComboText)elemento;
                    if (txt.SelectedItem != null && txt.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        // A positive SelectedId builds a new Cobrador from the item's Clave and
                        // Nombre. Zero or a negative Id clears it, so picking an empty entry
                        // removes the assignment.
                        if (txt.SelectedId > 0)
                        {
                            ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Cobrador = new UsuarioDTO() { Id = txt.SelectedId, Clave = int.Parse(txt.SelectedItem.Clave), Nombre = txt.SelectedItem.Nombre };
                        }
                        else
                        {
                            ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).Cobrador = null;
                        }
                    }
                }
            }

            if (((object[])sender)[1].ToString() == "2")
            {
                int claveCliente = 0;
                // TryParse leaves claveCliente at 0 when the text is empty or not numeric.
                int.TryParse(((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text, out claveCliente);
                
                // A claveClienteLista that is neither empty nor "0" overrides the typed key; for
                // example, cell text "12" with claveClienteLista "45" resolves to 45.
                if (!string.IsNullOrEmpty(claveClienteLista) && claveClienteLista != "0")
                {
                    int.TryParse(claveClienteLista, out claveCliente);
                }

                // The lookup needs both a cell text that is not "0" or empty and a non-zero
                // resolved key. Text "abc" with no list value leaves the key at 0, so the alert is
                // shown instead.
                if (((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text != "0" && ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text != "" && claveCliente != 0) 
                {
                    BuscarClientePorClave();
                }
                else
                {
                    // This callback runs from the alert: it empties the client key cell and puts
                    // focus back on it so the user can type the key again.
                    EventHandler accion = delegate(object s, EventArgs a)
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = "";
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Foco(100);
                    };

                    CajaAlerta.Mostrar("La Clave del Cliente no existe.", enumTipoAlerta.Aceptar, VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Ninguno, accion, "");
                }
            }

            // Valores Extras (Id Tipo de Poliza referencia corresponde a Poliza de Diario)
            int pX = Convert.ToInt32(((VelleLio.Silverlight.Controls.Core.ConsultaGenerica)this.cboTipoPoliza.SelectedItem).Extra.Split(' ')[1]);

            // pX is the second space-separated token of the selected policy type's Extra text, so
            // Extra "x 3" gives 3. Only that value, together with a positive SelectedId, turns on
            // the mirroring below.
            if (cboTipoPoliza.SelectedId > 0 && pX > 0 && pX == 3)
            {
                // The concept is upper-cased and copied into column 5, so column 5 mirrors column
                // 3 whenever the concept is not empty.
                if (((object[])sender)[1].ToString() == "3") //Concepto
                {
                    CajaTexto txtConcepto = (CajaTexto)gridDetalle.ObtenerControlColumna(3);
                    CajaTexto txtRConcepto = (CajaTexto)gridDetalle.ObtenerControlColumna(5);

                    if (!string.IsNullOrEmpty(txtConcepto.Text))
                    {
                        txtConcepto.Text = txtConcepto.Text.ToUpper();
                        txtRConcepto.Text = txtConcepto.Text;
                    }
                }
                else if (((object[])sender)[1].ToString() == "4") //Referencia
                {
                    // The reference is copied to column 6 only when it is not empty, and focus
                    // then moves straight to column 7.
                    CajaTexto txtReferencia = (CajaTexto)gridDetalle.ObtenerControlColumna(4);
                    CajaTexto txtRReferencia = (CajaTexto)gridDetalle.ObtenerControlColumna(6);

                    if (!string.IsNullOrEmpty(txtReferencia.Text))
                    {
                        txtRReferencia.Text = txtReferencia.Text;
                    }

                    ((CajaTexto)gridDetalle.ObtenerControlColumna(7)).Foco(0); 
                }
                else if (((object[])sender)[1].ToString() == "7") //Numero del Documento
                {
                    ((CajaTexto)gridDetalle.ObtenerControlColumna(9)).Foco(0);
                }

                // This runs after any column edit under this policy type: an empty date cell in
                // column 8 takes the header date from dfFecha.
                ctrlFecha dtpFecha = (ctrlFecha)gridDetalle.ObtenerControlColumna(8);

                if (string.IsNullOrEmpty(dtpFecha.Text))
                {
                    dtpFecha.Fecha = this.dfFecha.Fecha;
                }
            }

            // The concept's Clave is padded on the left to three characters, so 7 becomes "007",
            // before it is searched for in _ConceptosParaDispersiondePagosPorDestino.
            if (_utilizarDispersiondePagosPorDestino)
            {
                string cveConceptoCargoAbono = "";
                string NumeroDocumento = "";
                if (((ComboText)gridDetalle.ObtenerControlColumna(1)).ItemsSource != null && ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem != null)
                {
                    if (((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem.Clave != null)
                    {
                        Object id_ConceptoCargoAbono = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem.Clave.ToString();
                        NumeroDocumento = ((CajaTexto)gridDetalle.ObtenerControlColumna(7)).Text;
                        if (id_ConceptoCargoAbono != null)
                        {
                            cveConceptoCargoAbono = id_ConceptoCargoAbono.ToString();
                            cveConceptoCargoAbono = cveConceptoCargoAbono.PadLeft(3, '0');
                        }
                        // Dispersion starts only after column 17 is edited, with a listed concept
                        // and a non-empty document number taken from column 7.
                        if (!string.IsNullOrEmpty(cveConceptoCargoAbono) && !string.IsNullOrEmpty(NumeroDocumento) && _ConceptosParaDispersiondePagosPorDestino.IndexOf(cveConceptoCargoAbono) > -1 && ((object[])sender)[1].ToString() == "17" && !_cargandoDispersion)
                        {
                            // The flag is set before the call, so later end-of-edit events skip
                            // the dispersion while it stays set; this method never clears it.
                            _cargandoDispersion = true;
                            DispersionPagosPorDestino();
                        }
                    }
                }
            }

            // Column 16 holds a ctrlNivel, and a selected level with a positive Id triggers a
            // server request for its treasury account.
            if (((object[])sender)[1].ToString() == "16")
            {
                int columna = int.Parse(((object[])sender)[1].ToString());
                if (((Catalagos.ControlesTemp.ctrlNivel)gridDetalle.ObtenerControlColumna(columna)).SelectedItem != null)
                {
                    if (((Catalagos.ControlesTemp.ctrlNivel)gridDetalle.ObtenerControlColumna(columna)).SelectedItem.Id > 0)
                    {
                        var parametros = new AjaxRequest
                        {
                            Uri = "Tesoreria/ObtenerCuentaTesoreriaNivel",
                            Params = new Dictionary<string, object>
                            {
                                { "id", ((Catalagos.ControlesTemp.ctrlNivel)gridDetalle.ObtenerControlColumna(columna)).SelectedItem.Id }
                            },
                            AjaxResponse = (s, a) =>
                            {
                                // A response carrying an error is ignored and leaves
                                // CuentaTesoreria as it was; otherwise the JSON result is
                                // deserialized into a CuentaTesoreriaNivel.
                                if (a.Error == null)
                                {
                                    CuentaTesoreriaNivel _cuenta = (CuentaTesoreriaNivel)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(CuentaTesoreriaNivel), a.Result);

                                    ((MovimientoCXCDetalle)gridDetalle.ItemSeleccionado).CuentaTesoreria = _cuenta;
                                }
                            }
                        };

                        // This only sends the request; the assignment happens later in the
                        // AjaxResponse callback.
                        parametros.Request(null, null);
                    }
                }
            }

            // Where the row ends depends on which trailing columns are in use: column 15 closes it
            // when _afectaTesoreria is false, column 17 when the column 18 combo is disabled, and
            // otherwise column 18.
            if (((object[])sender)[1].ToString() == "15" && !_afectaTesoreria)
            {
                FinEdicionRenglon();
            }

            if (((object[])sender)[1].ToString() == "17" && !((ComboText)gridDetalle.ObtenerControlColumna(18)).IsEnabled)
            {
                FinEdicionRenglon(); 
            }
            else if (((object[])sender)[1].ToString() == "18")
            {
                FinEdicionRenglon(); 
            }            
        }
    }
}
#pragma warning restore 1591
