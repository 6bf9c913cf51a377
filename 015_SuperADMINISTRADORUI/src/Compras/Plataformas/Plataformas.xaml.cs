/*
 * Maintains Plataforma records through the ctrlAP persistence control, which the constructor
 * configures before any event is wired. When the page first loads, it hooks printing, help and the
 * company combo, and waits for the request manager's FormComplete. It then picks the company from
 * the main page's connection data and loads a record by key. ctrlAP_ResultadoBusqueda binds the
 * result to LayoutRoot_Fuente and, for a new record, fills in the next free key. The
 * generic-information control edits the InformacionGenerica of whichever entity is bound there.
 */
using System;
using System.Windows;
using System.Windows.Controls;



using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using Microsoft.Maps.MapControl;
using Microsoft.Maps.MapControl.Common;
using SuperADMINISTRADOR.UI.Compras;


namespace SuperADMINISTRADOR.UI.Compras.Plataformas
{
    public partial class Plataformas : PaginaBase
    {
        /// <summary>
        /// Set on the first Loaded so that a later Loaded event does not subscribe the page's
        /// handlers a second time.
        /// </summary>
        private bool _cargo;

        /// <summary>
        /// True while the print popup is open, and cleared by the popup's Closed handler, so
        /// repeated print clicks open only one popup.
        /// </summary>
        private bool _abierto;

        public Plataformas()
        {

            InitializeComponent();
            InicializarAP();

            this.Loaded += new RoutedEventHandler(Plantilla_Loaded);

            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);
            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);
        }





        /// <summary>
        /// After a save, reloads the key combo and, in its callback, reselects the saved record by
        /// the Id of the entity bound to LayoutRoot_Fuente.
        /// </summary>
        void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            cboClave.Recargar("", delegate
            {
                this.cboClave.SelectedId = ((Plataforma)LayoutRoot_Fuente.DataContext).Id;

            }, null, "0");
        }

        /// <summary>
        /// If the bound entity has no InformacionGenerica, the control gets a new empty one; it is
        /// attached to the entity only when Aceptar_Click fires.
        /// </summary>
        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            txtInformacionGenerica.EntidadInformacionGenerica = ((Plataforma)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            if (((Plataforma)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }

            txtInformacionGenerica.Barra = this.PaginaBase.ObtenerBarraBotones();
            txtInformacionGenerica.Ap = this.ctrlAP;
        }

        /// <summary>
        /// The sender is the InformacionGenerica edited in the control; it is written onto the
        /// entity held by ctrlAP.
        /// </summary>
        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((Plataforma)ctrlAP.Entidad).InformacionGenerica = (InformacionGenerica)sender;
        }

        /// <summary>
        /// Each access looks up the ancestor page again; the full type name is needed because this
        /// property's name hides the type.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (VelleLio.Silverlight.Controls.PaginaBase)(AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, ""));
            }

        }

        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)(AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "")); }
        }

        void Plantilla_Loaded(object sender, RoutedEventArgs e)
        {
            if (_cargo)
                return;

            _cargo = true;
            busy.IsBusy = true;
            PaginaBase.Titulo = "Altas, Bajas, Cambios, Consultas y/o Impresión";
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);


            // The first record search waits for this event rather than running in Loaded.
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);



            
            this.PaginaBase.AyudaPagina = "Ayuda05-14Compras-Plataformas.htm";//Permite mostrar la ayuda. 




        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_abierto)
                return;

            _abierto = true;
            PopupImpresionPlataformas popupImpresion = new PopupImpresionPlataformas(null,null);

            popupImpresion.Closed += delegate(object s, EventArgs a)
            {
                _abierto = false;
            };

            popupImpresion.Show();
        }

        /// <summary>
        /// Changing the company runs the single-record key search again, keeping the busy indicator
        /// on until it finishes and then focusing the key combo.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy.IsBusy = true;

            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorClaveSoloUnRegistro,0, "Clave", busy, delegate
            {
                busy.IsBusy = false;
                cboClave.Foco(700);
            },0);
        }


        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The company is set before the search because ctrlAP.SubClaves names cboEmpresas
            // alongside the key.
            cboEmpresas.SelectedId = PaginaPrincipal._datosConexion.idEmpresa;


            ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.PorClaveSoloUnRegistro, 0, "Clave", busy, delegate
            {
                busy.IsBusy = false;
                cboClave.Foco(700);
            },0);
        }

        /// <summary>
        /// Runs after each ctrlAP search; the entity is bound first so later reads of
        /// LayoutRoot_Fuente.DataContext see it.
        /// </summary>
        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {

            ctrlAP.TotalRegistros();
            this.LayoutRoot_Fuente.DataContext = (Plataforma)ctrlAP.Entidad;

            // An Id of 0 is treated as a new record: the condition can be edited, and an empty or
            // "0" key is replaced by the next key ctrlAP returns.
            if (((Plataforma)ctrlAP.Entidad).Id == 0)
            {
                this.cboCondicion.IsEnabled = true;
                if (cboClave.Text == "" || cboClave.Text == "0")
                    ctrlAP.BuscarSiguienteClave(false, false, delegate(object Ss, EventArgs aa)
                    {
                        this.cboClave.Text = Ss.ToString();
                    });
      

            }
            else
            {
                // An existing record whose Condicion.Id is 2 has its condition combo locked.
                if (((Plataforma)ctrlAP.Entidad).Condicion.Id == 2)
                {
                    this.cboCondicion.IsEnabled = false;
                }

            }

        }


        private void InicializarAP()
        {
            ctrlAP.Busy = busy;
            ctrlAP.TipoEntidad = typeof(Core.Plataforma);
            ctrlAP.TipoEntidadLista = typeof(Core.ListaPlataforma);

            ctrlAP.ControlFoco = "txtNombre";
            ctrlAP.ControlClave = "cboClave";
            ctrlAP.PropiedadClave = "Clave";
            // Lists cboEmpresas as an extra key control next to cboClave for ctrlAP.
            ctrlAP.SubClaves = "cboEmpresas,false";

            ctrlAP.ResultadoObtenerBusquedaGenerica += delegate (object s, EventArgs a)
            {
                ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Compras - Plataformas", "", null, false, null, null, "");
            };
            // Once the next key is filled in, focus moves to txtNombre, the same control named in
            // ControlFoco.
            ctrlAP.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
                this.txtNombre.Focus();

            };
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            ctrlAP.ControlValidarDuplicado = "txtNombre";
        }

    }
}
