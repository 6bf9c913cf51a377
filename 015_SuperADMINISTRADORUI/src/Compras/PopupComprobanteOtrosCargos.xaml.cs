/*
 * A popup form that creates, looks up and saves purchase other-charge records for a given company
 * and branch, driving all persistence through the Pmanager control. The constructor stores the
 * company and branch, and the Loaded handler wires the control events, configures Pmanager in
 * InicializarAP, and, once the hosting request manager reports FormComplete, loads the first
 * entity filtered by that company and branch. When a search returns a record, the entity becomes
 * the DataContext and the checkbox pairs are synced from its flags. Checkbox handlers keep each
 * pair mutually exclusive and enable the rate field only in percentage mode. After each save, the
 * key control is cleared for two seconds and then restored with focus back on the key combo.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupComprobanteOtrosCargos : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Company and branch ids from the constructor. They are concatenated into the lookup
        /// filter in RequestManager_FormComplete.
        /// </summary>
        private int IdEmpresa;
        private int IdSucursal;
        /// <summary>
        /// Starts true and is cleared at the end of InicializarAP, so Pmanager is configured and
        /// its result events are subscribed only once.
        /// </summary>
        private bool _cargar = true;
        private decimal _tipodeCambio;


        /// <summary>
        /// The exchange rate defaults to 0 when omitted. The event wiring happens in the Loaded
        /// handler, where PopupBase is checked for null before subscribing.
        /// </summary>
        public PopupComprobanteOtrosCargos(int idEmpresa,int idSucursal, decimal tipodeCambio=0)
        {
            InitializeComponent();
            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            _tipodeCambio = tipodeCambio;
            this.Loaded += new RoutedEventHandler(PopupComprobanteOtrosCargos_Loaded);    
        }

        void chkApareceTotales_Click(object sender, EventArgs e)
        {
            HabilitarDesHabilitarEtiqueta();
        }

        void PopupComprobanteOtrosCargos_Loaded(object sender, RoutedEventArgs e)
        {
            // The initial entity load only runs from FormComplete, so without a PopupBase nothing
            // is loaded into the form.
            if (this.PopupBase != null) this.PopupBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);     

            bbOtrosCargos.btnImprimir_onClick += new System.EventHandler(bbOtrosCargos_btnImprimir_onClick);
           
            // The before-save hook adds no checks of its own and proceeds straight to
            // EjecutarGrabar.
            Pmanager.AntesGrabarEntidad += (s, a) => {
                Pmanager.EjecutarGrabar();
            };

            /*Al termnar de grabar vuelve a instroducir cambios*/
            Pmanager.DespuesGrabarEntidad += (s, a) =>
            {
                // The key control stays empty while the 2000 ms one-shot timer runs. When it
                // fires, the key control is restored, the button bar is set back with
                // ModificarBarra(false), and focus returns to cboOtroCargo for the next record.
                Pmanager.ControlClave = "";
                Tools.TimerUnaSolaVez(2000,
                                (ss, aa) =>
                                {
                                    Pmanager.ControlClave = "cboOtroCargo";
                                    this.PopupBase.ObtenerBarraBotones().ModificarBarra(false);
                                    cboOtroCargo.Foco(0);
                                }
                                );
            };

            bbOtrosCargos.btnSalir_onClick += (s,a) => {
                this.Close();
            };
            // These two handlers form a cascade: picking a company reloads the branches, and
            // picking a branch reloads the charge list for that company and branch.
            cboEmpresas.ElementoSeleccionado += new System.EventHandler(cboEmpresas_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new System.EventHandler(cboSucursales_ElementoSeleccionado); 
            chkAplicaComoCargo.Click += new System.EventHandler(chkAplicaComoCargo_Click);
            chkAplicaComoDescuento.Click += new System.EventHandler(chkAplicaComoDescuento_Click);

            chkPorUnida.Click += new System.EventHandler(chkPorUnida_Click);
            cboUnidadCargo.Hipervinculo_onClick += new System.EventHandler(cboUnidadCargo_Hipervinculo_onClick);
            chkTotal.Click += (s, a) => { SeleccionarTotal(); };
            chkSubtotal.Click += (s, a) => { SeleccionarSubTotal(); };
            chkPorPorcentaje.Click += new System.EventHandler(chkPorPorcentaje_Click);
            chkPorImporte.Click += new System.EventHandler(chkPorImporte_Click);
            chkPorImporte.OnControlAdelante += new System.EventHandler(chkPorImporte_OnControlAdelante);
            bbOtrosCargos.MostrarBoton(enumTipoBoton.Buscar);
            bbOtrosCargos.MostrarBoton(enumTipoBoton.Nuevo);
           
            // Runs after all control handlers are attached. Because of the _cargar flag, a second
            // Loaded event does not repeat the Pmanager setup.
            InicializarAP();
        }

        void cboUnidadCargo_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ServiciosUnidadMedida.MostrarCatalogo("", cboUnidadCargo, 700);
        }

        void chkPorImporte_OnControlAdelante(object sender, EventArgs e)
        {
           
        }

        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
            // With company 3 and branch 5 the filter is "entidad.Empresa.Id=3 and
            // entidad.Sucursal.Id=5". If the reloaded list is empty, the key text is set to "1".
            cboOtroCargo.Recargar(string.Format("entidad.Empresa.Id={0} and entidad.Sucursal.Id={1}", cboEmpresas.SelectedId, cboSucursales.SelectedId), (s, a) =>
            {
                cboOtroCargo.Foco(0);
                if (((ListaConsultaGenerica)cboOtroCargo.ItemsSource).Count == 0)
                {
                    cboOtroCargo.Text = "1";
                }
            },null, "0");
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The branch list is filtered by the selected company id. After reloading, focus moves
            // to the branch combo.
            cboSucursales.Recargar(string.Format("entidad.Empresa.id={0}", cboEmpresas.SelectedId),(s,a)=>{
                cboSucursales.Foco(0);
            },null,"0");
        }

        void bbOtrosCargos_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        void chkAplicaComoCargo_Click(object sender, EventArgs e)
        {
            // Cargo and Descuento act as a complementary pair: checking one unchecks the other,
            // and unchecking one checks the other, so exactly one stays set.
            if (chkAplicaComoCargo.IsChecked == true)
            {
                chkAplicaComoDescuento.IsChecked = false;
            }
            else
            {
                chkAplicaComoDescuento.IsChecked = true;
            }
        }

        void chkAplicaComoDescuento_Click(object sender, EventArgs e)
        {
            if (chkAplicaComoDescuento.IsChecked == true)
            {
                chkAplicaComoCargo.IsChecked = false;
            }
            else
            {
                chkAplicaComoCargo.IsChecked = true;
            }
        }

        void chkPorUnida_Click(object sender, EventArgs e)
        {
            // The unit combo is usable only in per-unit mode. Leaving that mode resets it to id 0
            // with empty text before disabling it.
            if (chkPorUnida.IsChecked == true)
            {
                cboUnidadCargo.IsEnabled = true;
            }
            else
            {
                cboUnidadCargo.SelectedId = 0;
                cboUnidadCargo.Text = "";
                cboUnidadCargo.IsEnabled = false;
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // A null IdAnterior is replaced with 0 before the lookup.
            if (Pmanager.IdAnterior == null) Pmanager.IdAnterior = 0;
            // With IdEmpresa 2 and IdSucursal 7 the filter is "Empresa.Id=2|Sucursal.Id=7|Clave".
            // On completion, the returned entity is bound to LayoutRoot_Fuente and the key combo
            // gets focus.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.PorDescripcion,0, "Empresa.Id="+IdEmpresa +"|Sucursal.Id=" +IdSucursal+ "|Clave", busy_otros_cargos, (s, a) => {
                LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                cboOtroCargo.Foco(0);
            }, 0);
            // The focus message is anchored to LayoutRoot_Fuente with a 280 left margin and starts
            // collapsed.
            Pmanager.MensajeNuevo = VelleLio.Silverlight.Controls.ctrlMensajeFoco.Mostrar("", LayoutRoot_Fuente, new Thickness(280, 0, 0, 0), enumColorMensajeFoco.Amarillo);
            Pmanager.MensajeNuevo.Visibility = Visibility.Collapsed;
        }

        void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            // This assumes the entity is an OtroCargoCompra, and the cast throws otherwise.
            cboOtroCargo.Text = ((OtroCargoCompra)Pmanager.Entidad).Clave.ToString();
            dynamic Entidad = Pmanager.Entidad;
            // Both flags are read by reflection, so the entity type must expose them as bool
            // properties, or the cast or lookup fails.
            bool AplicaComoCargo = (bool)Entidad.GetType().GetProperty("AplicaComoCargo").GetValue(Entidad, null);
            bool PorPorcentaje = (bool)Entidad.GetType().GetProperty("PorPorcentaje").GetValue(Entidad, null);
            // Only the Descuento box is set here, as the inverse of AplicaComoCargo.
            if (AplicaComoCargo == false)
            {
                chkAplicaComoDescuento.IsChecked = true;
            }
            else
            {
                chkAplicaComoDescuento.IsChecked = false;
            }
            // SeleccionarTotal sets Subtotal to the opposite of the current Total state.
            SeleccionarTotal();
            HabilitarDesHabilitarEtiqueta();
            // The Porcentaje/Importe pair is set after a 250 ms one-shot delay.
            // HabilitarImporteCargo then runs, so the rate field matches the restored mode.
            Tools.TimerUnaSolaVez(250, (s, a) => {
                if (PorPorcentaje == true)
                {
                    chkPorPorcentaje.IsChecked = true;
                    chkPorImporte.IsChecked = false;
                }
                else
                {
                    chkPorPorcentaje.IsChecked = false;
                    chkPorImporte.IsChecked = true;
                }
                bbOtrosCargos.ModificarBarra(false);
                HabilitarImporteCargo();
            });
        }

        void chkPorImporte_Click(object sender, EventArgs e)
        {
            // If this click checked Importe, Porcentaje is cleared. If it unchecked Importe,
            // Importe is re-checked, so its own click cannot leave it unset.
            if (chkPorImporte.IsChecked == true)
            {
                chkPorPorcentaje.IsChecked = false;
            }
            else
            {
                chkPorImporte.IsChecked = true;
            }
            HabilitarImporteCargo();
        }

        void chkPorPorcentaje_Click(object sender, EventArgs e)
        {
            // Checked Importe is turned off. Otherwise Porcentaje is forced on. Either way, the
            // rate field state is then recomputed.
            if (chkPorImporte.IsChecked == true)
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
        /// In percentage mode, the rate is required and editable and the Total/Subtotal base choice
        /// is enabled. In any other state, all of these are disabled and the rate is not required.
        /// </summary>
        private void HabilitarImporteCargo()
        {
            if (chkPorPorcentaje.IsChecked == true)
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
            if (_cargar == true)
            {
                Pmanager.Busy = busy_otros_cargos;
                Pmanager.TipoEntidad = typeof(SuperADMINISTRADOR.UI.Core.OtroCargoCompra);
                Pmanager.TipoEntidadLista = typeof(SuperADMINISTRADOR.UI.Core.ListaOtroCargoCompra);
                // SubClaves lists entries as "controlName,flag" separated by "|".
                Pmanager.SubClaves = "cboEmpresas,false" + "|" + "cboSucursales,true";
                Pmanager.ControlFoco = "txtNombre";
                Pmanager.ControlValidarDuplicado = "txtNombre";
                Pmanager.ControlClave = "cboOtroCargo";
                Pmanager.PropiedadClave = "Clave";
                // A generic search result opens the search dialog, passing the sending persistence
                // manager as its source.
                Pmanager.ResultadoObtenerBusquedaGenerica += new System.EventHandler((s, a) => { ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Ventas - Otros Cargos", ""); });
                // When Pmanager produces the next key, focus moves to the name field.
                Pmanager.ResultadoClaveSiguiente += (s, a) => txtNombre.Focus();
                Pmanager.ResultadoBusqueda += new System.EventHandler(Pmanager_ResultadoBusqueda);
                _cargar = false;
            }
        }

        private void Imprimir()
        {
        }

        /// <summary>
        /// Total and Subtotal follow the same complementary rule as the other pairs: one is always
        /// the opposite of the other.
        /// </summary>
        private void SeleccionarSubTotal()
        {
            if (chkSubtotal.IsChecked == true)
            {
                chkTotal.IsChecked = false;
            }
            else
            {
                chkTotal.IsChecked = true;
            }
        }

        private void SeleccionarTotal()
        {
            if (chkTotal.IsChecked == true)
            {
                chkSubtotal.IsChecked = false;
            }
            else
            {
                chkSubtotal.IsChecked = true;
            }
        }

        private void HabilitarDesHabilitarEtiqueta()
        {

        }
    }
}
