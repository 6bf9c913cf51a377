/*
 * Runs the page for sales and purchase taxes. Once loaded, it wires the toolbar, the form-complete
 * event and the type combo, then sets up managerCore to search and validate ImpuestoVentaCompra
 * entities keyed by Clave. When the form completes, the entity with key 0 is requested. Each
 * search result becomes the DataContext of LayoutRoot_Fuente, and its tax type key decides whether
 * the capture-amount checkbox is enabled. The generic-information editor reads from and writes
 * back to that same DataContext entity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using System.ServiceModel;
using SuperADMINISTRADOR.UI.Servicios;
using Lite.Library;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public partial class Impuestos : PaginaBase
    {
        /// <summary>
        /// Resolved on every access by walking up to the enclosing PaginaBase through
        /// AdministradorPersistencia.ObtenerPadre; the result is not cached, so each use repeats
        /// the lookup.
        /// </summary>
        PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }
        private bool cargar = true;

        public Impuestos()
        {
            InitializeComponent();

            Loaded += new RoutedEventHandler(ImpuestosVentasCompras_Loaded);

            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
        }

        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
           // The editor gets the entity's current InformacionGenerica, or a new empty one when the
           // entity has none, plus the host page's toolbar and managerCore.
           txtInformacionGenerica.EntidadInformacionGenerica = ((ImpuestoVentaCompra)LayoutRoot_Fuente.DataContext).InformacionGenerica;
           if (((ImpuestoVentaCompra)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
           {
               txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
           }
           txtInformacionGenerica.Barra = PaginaBase.ObtenerBarraBotones();
           txtInformacionGenerica.Ap = managerCore;
        }

        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((ImpuestoVentaCompra)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        void ImpuestosVentasCompras_btnNuevo_onClick(object sender, EventArgs e)
        {
            // The toolbar passes a boxed bool as sender, and any other sender type makes this cast
            // throw; only when it is true are both the selection and the text of the type combo
            // cleared.
            if ((bool)sender)
            {
                cboTipo.SelectedItem = null;
                cboTipo.Text = "";
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Requests the entity by Clave with key 0, and once that finishes moves focus to
            // cboClave, passing 700 to Foco.
            managerCore.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_impuestos_ventas_compras, (s, a) =>
            {
                cboClave.Foco(700);
            }, 0);
        }

        void ImpuestosVentasCompras_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargar)
            {
                PaginaBase.ObtenerBarraBotones().btnNuevo_onClick += new EventHandler(ImpuestosVentasCompras_btnNuevo_onClick);
                if (PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.AyudaPagina = "Ayuda01-05Configuracion-Impuestos-Ventas-Compras.htm";
                }
                
                cboTipo.ElementoSeleccionado += new EventHandler(cboTipo_ElementoSeleccionado);
                InicializarAP();
            }
        }

        void cboTipo_ElementoSeleccionado(object sender, EventArgs e)
        {
           
            ConsultaGenerica o = (ConsultaGenerica)cboTipo.SelectedItem;
            if (o != null)
            {
                // Keys 31, 32 and 41 enable the capture-amount checkbox and mark the combo as not
                // the last control; chk4 is left as it was.
                if (o.Clave.Equals("31") || o.Clave.Equals("32") || o.Clave.Equals("41"))
                {
                    chkCapturarImporte.IsEnabled = true;
                    cboTipo.EsUltimoControl = false;
                }
                else
                {
                    // Key 11 only enables chk4 and leaves the capture checkbox and EsUltimoControl
                    // unchanged. Every other key unchecks and disables the capture checkbox,
                    // disables chk4 and makes the combo the last control. Example: switching from
                    // 31 to 20 unchecks and disables the capture checkbox.
                    if (o.Clave.Equals("11"))
                    {
                        chk4.IsEnabled = true;
                    }
                    else
                    {
                        chkCapturarImporte.IsChecked = false;
                        chkCapturarImporte.IsEnabled = false;
                        cboTipo.EsUltimoControl = true;
                        chk4.IsEnabled = false;
                    }
                }
            }
        }

        private void InicializarAP()
        {
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            managerCore.ResultadoBusqueda += new EventHandler(managerCore_ResultadoBusqueda);
            // managerCore works with ImpuestoVentaCompra and its list type, keyed by the Clave
            // property, with txtNombre used for focus and duplicate checks and cboClave as the key
            // control.
            managerCore.Busy = busy_impuestos_ventas_compras;
            managerCore.TipoEntidad = typeof(ImpuestoVentaCompra);
            managerCore.TipoEntidadLista = typeof(ListaImpuestoVentaCompra);
            managerCore.PropiedadClave = "Clave";
            managerCore.ControlFoco = "txtNombre";
            managerCore.ControlClave = "cboClave";
            managerCore.ControlValidarDuplicado = "txtNombre";
            managerCore.ResultadoObtenerBusquedaGenerica += new EventHandler((s, a) =>
            {
                // The generic search opens with the sender cast to AdministradorPersistencia and
                // the Configuracion-Impuestos search key.
                Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Configuracion-Impuestos", "");
            });
            managerCore.ResultadoClaveSiguiente += new EventHandler((s, a) =>
            {
                txtNombre.Focus();
            });
        }

        bool _imprimiendo;
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Ignores clicks while a popup was shown less than 2000 ago; the timer callback clears
            // _imprimiendo.
            if (_imprimiendo == true) return;
            _imprimiendo = true;
            PopupImpresionImpuestos popup = new PopupImpresionImpuestos(null);
            popup.Show();
            Tools.TimerUnaSolaVez(2000, (senf, arf) =>
            {
                _imprimiendo = false;
            });

        }

        void managerCore_ResultadoBusqueda(object sender, EventArgs e)
        {
            managerCore.TotalRegistros();
            // The integer ImpuestoTipo.Clave is compared here, while the combo handler compares
            // string keys. Unlike the combo handler, this path never unchecks the capture checkbox
            // and never touches chk4.
            LayoutRoot_Fuente.DataContext = (ImpuestoVentaCompra)managerCore.Entidad;
            int nTipoImpuesto = ((ImpuestoVentaCompra)managerCore.Entidad).ImpuestoTipo.Clave;
            //Si tiene tasa variable o cuotas, habilitaremos el checkbox de capturar importe al momento de la operación.
            if (nTipoImpuesto == 31 || nTipoImpuesto == 32 || nTipoImpuesto == 41)
            {
                chkCapturarImporte.IsEnabled = true;
                cboTipo.EsUltimoControl = false;
            }
            else
            {
                chkCapturarImporte.IsEnabled = false;
                cboTipo.EsUltimoControl = true;
            }
        }

        void popupInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((ImpuestoVentaCompra)managerCore.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

    }
}
