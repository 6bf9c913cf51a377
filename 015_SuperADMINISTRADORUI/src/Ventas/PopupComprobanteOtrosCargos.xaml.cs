/*
 * A popup that edits "other charge" records through the persistence manager Pmanager, for sales or
 * for purchases when it is built with esVenta false. For purchases the constructor changes the
 * entity name and hides the prorating, totals and label controls. The Loaded handler wires the
 * control events and sets up Pmanager once through InicializarAP. When the form completes, the
 * entity is loaded by key and bound to LayoutRoot_Fuente, and every later search result rebinds it
 * and rebuilds the check box states. Click handlers keep three pairs of check boxes exclusive
 * (charge or discount, total or subtotal, percentage or amount), and the percentage choice decides
 * whether the rate field is required.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Base.Log;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobanteOtrosCargos : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// This flag makes InicializarAP attach Pmanager's handlers only once, even if Loaded fires
        /// again.
        /// </summary>
        private bool _cargar = true;
        /// <summary>
        /// This flag picks OtroCargo/ListaOtroCargo or OtroCargoCompra/ListaOtroCargoCompra as
        /// Pmanager's types and sets the search title.
        /// </summary>
        private bool _esVenta = true;

        //************************************************
        // Inicialización
        //************************************************
        public PopupComprobanteOtrosCargos(bool esVenta = true)
        {

            InitializeComponent();
            _esVenta = esVenta;

            // For purchases, prorating is forced off and hidden, the totals and label controls are
            // collapsed, and the two apply-as check boxes are moved with new margins.
            if (!_esVenta)
            {
                cboOtroCargo.NombreEntidad = "OtroCargoCompra";
                chkProrrateado.IsChecked = false;
                chkProrrateado.Visibility = System.Windows.Visibility.Collapsed;
                chkAplicaComoDescuento.EsUltimoControl = true;
                chkApareceTotales.Visibility = System.Windows.Visibility.Collapsed;
                txtEtiqueta.Visibility = System.Windows.Visibility.Collapsed;
                chkAplicaComoCargo.Margin = new Thickness(110, -7, 205, 25);
                chkAplicaComoDescuento.Margin = new Thickness(291, -7, 5, 25);
            }


            this.Loaded += new RoutedEventHandler(PopupComprobanteOtrosCargos_Loaded);
        }

        void chkApareceTotales_Click(object sender, EventArgs e)
        {
            HabilitarDesHabilitarEtiqueta();
        }

        void PopupComprobanteOtrosCargos_Loaded(object sender, RoutedEventArgs e)
        {
            // When PopupBase is null, FormComplete is never hooked, so the first lookup by key in
            // RequestManager_FormComplete does not run.
            if (this.PopupBase != null)
            {
                this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            }

            bbOtrosCargos.btnImprimir_onClick += new EventHandler(bbOtrosCargos_btnImprimir_onClick);

            // The before-save hook goes straight on to EjecutarGrabar and adds no checks of its
            // own.
            Pmanager.AntesGrabarEntidad += (s, a) =>
            {
                Pmanager.EjecutarGrabar();
            };

            Pmanager.DespuesGrabarEntidad += (s, a) =>
            {
                // After a save, ControlClave is cleared. Two seconds later it is set back to the
                // key combo, the button bar is reset with ModificarBarra(false) and focus returns
                // to cboOtroCargo.
                Pmanager.ControlClave = "";
                Tools.TimerUnaSolaVez(2000, (ss, aa) =>
                {
                    Pmanager.ControlClave = "cboOtroCargo";
                    PopupBase.ObtenerBarraBotones().ModificarBarra(false);
                    cboOtroCargo.Foco(0);
                });
            };
            bbOtrosCargos.btnSalir_onClick += (s, a) =>
            {
                this.Close();
            };

            cboEmpresas.ElementoSeleccionado += new System.EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new System.EventHandler(cboSucursales_ElementoSeleccionado);

            chkAplicaComoCargo.Click += new EventHandler(chkAplicaComoCargo_Click);
            chkAplicaComoDescuento.Click += new EventHandler(chkAplicaComoDescuento_Click);
            chkApareceTotales.Click += new EventHandler(chkApareceTotales_Click);

            chkTotal.Click += (s, a) =>
            {
                SeleccionarTotal();
            };
            chkSubtotal.Click += (s, a) =>
            {
                SeleccionarSubTotal();
            };
            chkPorPorcentaje.Click += new EventHandler(chkPorPorcentaje_Click);
            chkPorImporte.Click += new EventHandler(chkPorImporte_Click);
            chkPorImporte.OnControlAdelante += new EventHandler(chkPorImporte_OnControlAdelante);

            // This enables the next-key and print-selection buttons on the button bar.
            bbOtrosCargos.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.ObtenerSiguienteClave, true);
            bbOtrosCargos.MostrarBoton(VelleLio.Silverlight.Controls.enumTipoBoton.ImprimirSeleccion, true);

            InicializarAP();
        }

        /// <summary>
        /// Moving forward from the amount box jumps to chkApareceTotales only while by-amount is
        /// checked.
        /// </summary>
        void chkPorImporte_OnControlAdelante(object sender, EventArgs e)
        {
            if (chkPorImporte.IsChecked)
            {
                chkApareceTotales.Foco(0);
            }
        }

        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The charges are reloaded for the chosen company and branch. For example, company 3
            // and branch 5 give "entidad.Empresa.Id=3 and entidad.Sucursal.Id=5".
            cboOtroCargo.Recargar(String.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (s, a) =>
            {
                cboOtroCargo.Foco(0);
                // When that company and branch have no charges, the key text is set to "1".
                if (((ListaConsultaGenerica)cboOtroCargo.ItemsSource).Count == 0)
                {
                    cboOtroCargo.Text = "1";
                };
            }, null, "0");
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Picking a company reloads the branches filtered by its id and then focuses the
            // branch combo.
            cboSucursales.Recargar(String.Format("entidad.Empresa.id={0}", cboEmpresas.SelectedId), (s, a) =>
            {
                cboSucursales.Foco(0);
            }, null, "0");
        }

        void bbOtrosCargos_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        /// <summary>
        /// Checking one of the pair unchecks the other, and unchecking one checks the other. Either
        /// way, exactly one of charge or discount stays checked.
        /// </summary>
        void chkAplicaComoCargo_Click(object sender, EventArgs e)
        {
            if (chkAplicaComoCargo.IsChecked)
            {
                chkAplicaComoDescuento.IsChecked = false;
                return;
            }
            chkAplicaComoDescuento.IsChecked = true;
        }

        /// <summary>
        /// This works like chkAplicaComoCargo_Click with the roles of the two boxes swapped.
        /// </summary>
        void chkAplicaComoDescuento_Click(object sender, EventArgs e)
        {
            if (chkAplicaComoDescuento.IsChecked)
            {
                chkAplicaComoCargo.IsChecked = false;
                return;
            }
            chkAplicaComoCargo.IsChecked = true;
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // IdAnterior is set to 0 when null before the first lookup by the "Clave" property.
            // The callback binds the loaded entity and focuses the key combo.
            if (Pmanager.IdAnterior == null)
            {
                Pmanager.IdAnterior = 0;
            }
            Pmanager.ObtenerEntidad(VelleLio.Silverlight.Controls.enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_otros_cargos, (s, a) =>
            {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                cboOtroCargo.Foco(0);
            }, 0);

            // A blue focus message is created at left offset 280 inside LayoutRoot_Fuente, stored
            // in MensajeNuevo and hidden at once.
            Pmanager.MensajeNuevo = VelleLio.Silverlight.Controls.ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new Thickness(280, 0, 0, 0), VelleLio.Silverlight.Controls.enumColorMensajeFoco.Azul);
            Pmanager.MensajeNuevo.Visibility = System.Windows.Visibility.Collapsed;
        }

        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            // The key is read through the concrete type that matches _esVenta and written into the
            // key combo.
            if (_esVenta)
                cboOtroCargo.Text = ((OtroCargo)Pmanager.Entidad).Clave.ToString();
            else
                cboOtroCargo.Text = ((OtroCargoCompra)Pmanager.Entidad).Clave.ToString();

            // A dynamic read lets the same code get AplicaComoCargo and PorPorcentaje from either
            // entity type.
            dynamic dinamico = Pmanager.Entidad;
            bool aplicacomocargo = dinamico.AplicaComoCargo;
            bool porPorcentaje = dinamico.PorPorcentaje;

            // Only the discount box is set here: it is checked exactly when the entity is not
            // applied as a charge.
            if (!aplicacomocargo)
            {
                chkAplicaComoDescuento.IsChecked = true;
            }
            else
            {
                chkAplicaComoDescuento.IsChecked = false;
            }

            // Total and subtotal exclusivity is enforced from chkTotal's current state. The label
            // field is then enabled or cleared to match chkApareceTotales.
            SeleccionarTotal();
            HabilitarDesHabilitarEtiqueta();

            // The percentage and amount boxes are set 250 ms later, and then the rate field and
            // the total/subtotal boxes are enabled to match.
            Tools.TimerUnaSolaVez(250, (s, a) =>
            {
                if (porPorcentaje)
                {
                    chkPorPorcentaje.IsChecked = true;
                    chkPorImporte.IsChecked = false;
                }
                else
                {
                    chkPorPorcentaje.IsChecked = false;
                    chkPorImporte.IsChecked = true;
                }
                HabilitarImporteCargo();
            });
        }

        /// <summary>
        /// Clicking to uncheck the amount box checks it again, and checking it clears percentage,
        /// so the amount box cannot be left empty this way.
        /// </summary>
        void chkPorImporte_Click(object sender, EventArgs e)
        {
            if (chkPorImporte.IsChecked)
            {
                chkPorPorcentaje.IsChecked = false;
            }
            else
            {
                chkPorImporte.IsChecked = true;
            }
            HabilitarImporteCargo();
        }

        /// <summary>
        /// This branch tests chkPorImporte. If the amount box is checked, it is cleared; otherwise
        /// the percentage box is forced on.
        /// </summary>
        void chkPorPorcentaje_Click(object sender, EventArgs e)
        {
            if (chkPorImporte.IsChecked)
            {
                chkPorImporte.IsChecked = false;
            }
            else
            {
                chkPorPorcentaje.IsChecked = true;
            }
            HabilitarImporteCargo();
        }

        /// <summary>
        /// The rate is required and editable, and total/subtotal can be chosen, only while
        /// by-percentage is checked. Otherwise all three are disabled and the rate is optional.
        /// </summary>
        void HabilitarImporteCargo()
        {
            if (chkPorPorcentaje.IsChecked)
            {
                txtaTasa.EsObligatorio = true;
                txtaTasa.Habilitar = true;
                chkTotal.IsEnabled = true;
                chkSubtotal.IsEnabled = true;
            }
            else
            {
                txtaTasa.EsObligatorio = false;
                txtaTasa.Habilitar = false;
                chkTotal.IsEnabled = false;
                chkSubtotal.IsEnabled = false;
            }
        }

        private void InicializarAP()
        {
            if (_cargar)
            {
                Pmanager.Busy = busy_otros_cargos;
                Pmanager.TipoEntidad = _esVenta ? typeof(OtroCargo) : typeof(OtroCargoCompra);
                Pmanager.TipoEntidadLista = _esVenta ? typeof(ListaOtroCargo) : typeof(ListaOtroCargoCompra);
                // The company and branch combos are set as sub-keys with their flags, and
                // txtNombre is checked for duplicates.
                Pmanager.SubClaves = "cboEmpresas,false|cboSucursales,true";
                Pmanager.ControlFoco = "txtNombre";
                Pmanager.ControlValidarDuplicado = "txtNombre";
                Pmanager.ControlClave = "cboOtroCargo";
                Pmanager.PropiedadClave = "Clave";
                // The generic search opens with the title "Ventas - Otros Cargos" or "Compras -
                // Otros Cargos".
                Pmanager.ResultadoObtenerBusquedaGenerica += (s, a) =>
                {
                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s,
                        String.Format("{0} - Otros Cargos", _esVenta?"Ventas":"Compras"), "", null, false, null, null, "");
                };
                // Once the next free key is obtained, focus goes to the name field for data entry.
                Pmanager.ResultadoClaveSiguiente += (s, a) =>
                {
                    txtNombre.Focus();
                };
                Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);

                _cargar = false;
            }

        }


        private void Imprimir()
        {
        }

        /// <summary>
        /// This follows the SeleccionarTotal pattern: checking subtotal clears total, and
        /// unchecking subtotal checks total.
        /// </summary>
        private void SeleccionarSubTotal()
        {
            if (chkSubtotal.IsChecked)
            {
                chkTotal.IsChecked = false;
                return;
            }
            chkTotal.IsChecked = true;
        }

        private void SeleccionarTotal()
        {
            if (chkTotal.IsChecked)
            {
                chkSubtotal.IsChecked = false;
                return;
            }
            chkSubtotal.IsChecked = true;
        }

        /// <summary>
        /// Unchecking totals disables the label field and also clears its text, so an old label is
        /// not kept.
        /// </summary>
        void HabilitarDesHabilitarEtiqueta()
        {
            if (chkApareceTotales.IsChecked)
            {
                txtEtiqueta.IsEnabled = true;
            }
            else
            {
                txtEtiqueta.IsEnabled = false;
                txtEtiqueta.Text = "";
            }
        }
    }
}
