/*
 * Edits an AgenciaAduanera entity in a popup. The constructor sets up the
 * AdministradorPersistencia with the entity type, list type and key property, then wires handlers
 * for the key combo, address, general information and three contact boxes. On load it requests the
 * entity by "Clave", and each search result becomes the DataContext of LayoutRoot_Fuente. Every
 * handler casts that DataContext back to AgenciaAduanera to read or write its address, general
 * information and contacts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupAgenciaAduanal : Popup
    {

        /// <summary>
        /// Raised by the Closed handler with this popup as sender; nothing is raised when no one
        /// subscribes.
        /// </summary>
        public event EventHandler Cerro;
        /// <summary>
        /// The base call casts the application's RootVisual to UserControlContainer, so the popup
        /// needs the root visual to be of that type.
        /// </summary>
        public PopupAgenciaAduanal(Principal p = null):base((UserControlContainer)Application.Current.RootVisual)
        {
            // Must run first, since every following line uses fields that InitializeComponent
            // fills through FindName.
            InitializeComponent();

            AdmPers.Busy = busy_articulo_Condicion_pago;

            AdmPers.TipoEntidad = typeof(AgenciaAduanera);
            AdmPers.TipoEntidadLista = typeof(ListaAgenciaAduanera);

            AdmPers.PropiedadClave = "Clave";

            // Shows the generic search dialog titled "Agencia aduanal" for the persistence manager
            // that raised the event.
            AdmPers.ResultadoObtenerBusquedaGenerica += (s, a) => ServiciosBusquedaGenerica.MostrarBusquedaGenerica(s as AdministradorPersistencia, "Agencia aduanal");
            AdmPers.ResultadoBusqueda += new EventHandler(AdmPers_ResultadoBusqueda);
            // The key and focus controls are given by name strings, so renaming cboCondicion or
            // txtNombre in the XAML means changing these strings too.
            AdmPers.ControlClave = "cboCondicion";
            AdmPers.ControlFoco = "txtNombre";

            this.Loaded += new RoutedEventHandler(PopupCondicionPago_Loaded);
            this.Closed += new EventHandler(PopupCondicionesPago_Closed);

            //asignar eventos
            bbCondicionPago.btnSalir_onClick += new EventHandler(bbCondicionPago_btnSalir_onClick);

            cboCondicion.ElementoSeleccionado += new EventHandler(cboCondicion_ElementoSeleccionado);

            txtDomicilio.Aceptar_Click += new EventHandler(txtDomicilio_Aceptar_Click);
            txtDomicilio.AntesAbrirCaptura += new EventHandler(txtDomicilio_AntesAbrirCaptura);

            txtInformacionGenerica.AntesAbrirCaptura += new EventHandler(txtInformacionGenerica_AntesAbrirCaptura);
            txtInformacionGenerica.Aceptar_Click += new EventHandler(txtInformacionGenerica_Aceptar_Click);

            txtContacto1.Hipervinculo_onClick += new EventHandler(txtContacto1_Hipervinculo_onClick);
            txtContacto2.Hipervinculo_onClick += new EventHandler(txtContacto2_Hipervinculo_onClick);
            txtContacto3.Hipervinculo_onClick += new EventHandler(txtContacto3_Hipervinculo_onClick);
        }

        private void txtContacto1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(0);
        }

        private void txtContacto2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(1);
        }

        private void txtContacto3_Hipervinculo_onClick(object sender, EventArgs e)
        {
            AbrirPopupContacto(2);


        }

        /// <summary>
        /// Pads the contact list, replaces a null slot with an empty Contacto, and opens
        /// ctrlContacto on that slot. On accept, the returned contact overwrites the slot, and the
        /// text box named "txtContacto" plus the 1-based number shows its ContactoFormatoReporte;
        /// for example, index 2 updates txtContacto3.
        /// </summary>
        private void AbrirPopupContacto(int indexContacto)
        {
            RellenarContactos();

            if (((AgenciaAduanera)LayoutRoot_Fuente.DataContext).Contactos[indexContacto] == null)
            {
                ((AgenciaAduanera)LayoutRoot_Fuente.DataContext).Contactos[indexContacto] = new Contacto();
            }

            // The second argument is the 1-based contact number, so index 0 is shown as 1.
            ctrlContacto usr = new ctrlContacto(((AgenciaAduanera)LayoutRoot_Fuente.DataContext).Contactos[indexContacto], indexContacto + 1, null);

            usr.Aceptar_Click += (s, a) =>
            {
                ((AgenciaAduanera)LayoutRoot_Fuente.DataContext).Contactos[indexContacto] = (Contacto)s;
                ((CajaTexto)this.FindName("txtContacto" + (indexContacto + 1).ToString())).Text = ((Contacto)s).ContactoFormatoReporte;
            };

            usr.Show();

        }

        /// <summary>
        /// Adds empty contacts until Contactos holds three. With a Count of 1 the loop runs for i =
        /// 1 and 2 and adds two; with a Count of 3 or more it adds nothing. This keeps indexes 0 to
        /// 2 valid for AbrirPopupContacto.
        /// </summary>
        private void RellenarContactos()
        {
            int TotalContactos = 3;
            int offset = ((AgenciaAduanera)LayoutRoot_Fuente.DataContext).Contactos.Count;
            for (int i = offset; i <= TotalContactos - 1; i++)
            {
                ((AgenciaAduanera)LayoutRoot_Fuente.DataContext).Contactos.Add(new Contacto());
            }

        }


        void PopupCondicionesPago_Closed(object sender, EventArgs e)
        {
            if (Cerro != null)
                Cerro(this, new EventArgs());
        }

        void txtInformacionGenerica_Aceptar_Click(object sender, EventArgs e)
        {
            ((AgenciaAduanera)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)sender;
        }

        void txtInformacionGenerica_AntesAbrirCaptura(object sender, EventArgs e)
        {
            // Passes the entity's current general information, or a new InformacionGenerica when
            // that is null, so the capture control is never given null.
            txtInformacionGenerica.EntidadInformacionGenerica = ((AgenciaAduanera)LayoutRoot_Fuente.DataContext).InformacionGenerica;

            if (((AgenciaAduanera)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
            {
                txtInformacionGenerica.EntidadInformacionGenerica = new InformacionGenerica();
            }


            txtInformacionGenerica.Ap = AdmPers;
        }

        /// <summary>
        /// Marks the button bar as modified before storing the accepted address taken from sender.
        /// </summary>
        void txtDomicilio_Aceptar_Click(object sender, EventArgs e)
        {
            ObtenerBarraBotones().ModificarBarra(true);
            ((AgenciaAduanera)LayoutRoot_Fuente.DataContext).Direccion = (Core.Direccion)sender;
        }

        void txtDomicilio_AntesAbrirCaptura(object sender, EventArgs e)
        {

            // A new Direccion is only handed to the control; the entity keeps a null address until
            // Aceptar_Click stores one.
            if (((AgenciaAduanera)LayoutRoot_Fuente.DataContext).Direccion == null)
            {
                txtDomicilio.EntidadDireccion = new Core.Direccion();
            }

            else
            {
                txtDomicilio.EntidadDireccion = ((AgenciaAduanera)LayoutRoot_Fuente.DataContext).Direccion;
            }

        }

        void cboCondicion_ElementoSeleccionado(object sender, EventArgs e)
        {
            if (cboCondicion.Text != "")
            {
                int.Parse(cboCondicion.Text);
                int.Parse(cboCondicion.Text);
            }
        }

        void bbCondicionPago_btnSalir_onClick(object sender, EventArgs e)
        {
            // With pending changes it shows a warning instead of closing; otherwise it closes at
            // once, which raises Cerro through the Closed handler.
            if (ObtenerBarraBotones().EsGuardar)
            {
                CajaAlerta.Mostrar("Se realizaron cambios debe guardar.", enumTipoAlerta.AvisoConPregunta,
                                       enumTipoSecuenciaBotones.AceptarSiNoCancelar);
            }
            else
            {
                this.Close();
            }
        }

        void PopupCondicionPago_Loaded(object sender, RoutedEventArgs e)
        {
            // Loads the entity whose "Clave" is 0 while showing the busy indicator, then focuses
            // the key combo, passing 700 to Foco.
            AdmPers.ObtenerEntidad(enumTipoBusquedaEntidad.PorPropiedad, 0, "Clave", busy_articulo_Condicion_pago,
                (s, a) => { cboCondicion.Foco(700); });

            bbCondicionPago.MostrarBoton(enumTipoBoton.Nuevo);
            bbCondicionPago.MostrarBoton(enumTipoBoton.Borrar);
        }

        void AdmPers_ResultadoBusqueda(object sender, EventArgs e)
        {

            // Each result replaces the DataContext; the handlers above assume it holds an
            // AgenciaAduanera.
            LayoutRoot_Fuente.DataContext = AdmPers.Entidad;
        }
    }
}
