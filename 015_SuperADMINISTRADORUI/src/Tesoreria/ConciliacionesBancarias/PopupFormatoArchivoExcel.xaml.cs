/*
 * Shows a popup for editing Excel file formats used in bank reconciliation, built on the ctrlAP
 * persistence control. The constructor configures ctrlAP once with the entity types, key control
 * and focus controls. Loaded hooks the close notification and moves focus to the key combo after a
 * short delay. Each search result is bound to the form and shows a hint when the record is new.
 * Closing raises CerroPopup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Tesoreria.ConciliacionesBancarias
{
    public partial class PopupFormatoArchivoExcel : Popup
    {
        public event EventHandler CerroPopup;

        IEnumerable Elementos;
        /// <summary>
        /// Guards InicializarAP so the ctrlAP handlers are attached only once; attaching them again
        /// would run each handler twice.
        /// </summary>
        private bool _cargar = true;

        public PopupFormatoArchivoExcel()
        {
            InitializeComponent();
            InicializarAP();
            Loaded += new RoutedEventHandler(PopupResumenConcepto_Loaded);
        }

        private PaginaBase PaginaBase
        {
            // Walks up the visual tree to the nearest PaginaBase on each access; nothing is
            // cached.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        private void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            // Proceder only closes the popup; listeners learn of it through CerroPopup.
            this.Close();
            return;
        }

        private void PopupResumenConcepto_Loaded(object sender, RoutedEventArgs e)
        {
            this.Closed += PopupFormatoArchivoASCII_Closed;
            // Focus goes to cboClave from a one-shot 500 ms timer, not directly inside Loaded.
            Tools.TimerUnaSolaVez(500, (aa, ss) =>
            {
                this.cboClave.Foco(1);
            });
        }

        private void PopupFormatoArchivoASCII_Closed(object sender, EventArgs e)
        {
            if (CerroPopup != null)
                CerroPopup("", new EventArgs());
        }

        private void InicializarAP()
        {
            if (_cargar)
            {
                this.ctrlAP.Busy = this.busy_formato_archivo_ascci;
                this.ctrlAP.TipoEntidad = typeof(ConciliacionFormatoExcel);
                this.ctrlAP.TipoEntidadLista = typeof(ListaConciliacionFormatoExcel);
                this.ctrlAP.ControlFoco = "txtNombres";
                this.ctrlAP.ControlValidarDuplicado = "txtNombres";
                this.ctrlAP.ControlClave = "cboClave";
                this.ctrlAP.PropiedadClave = "Clave";
                this.ctrlAP.ResultadoObtenerBusquedaGenerica += ((s, a) =>
                {
                    // The search window title is formatted to "Compras - Otros Cargos".
                    ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, string.Format("{0} - Otros Cargos", "Compras"), "");
                });
                this.ctrlAP.ResultadoClaveSiguiente += ((s, a) =>
                {
                    // Once the next key has been assigned, the cursor moves to the name field for
                    // data entry.
                    this.txtNombres.Focus();
                });
                this.ctrlAP.ResultadoBusqueda += new System.EventHandler(this.ctrlAP_ResultadoBusqueda);
                _cargar = false;
            }
        }

        private void ctrlAP_ResultadoBusqueda(object sender, System.EventArgs e)
        {
            this.LayoutRoot_Fuente.DataContext = this.ctrlAP.Entidad;
            // The cast relies on TipoEntidad being ConciliacionFormatoExcel. An Id of 0 marks a
            // record not yet saved, which shows ctrlMensajeFoco1; a saved record hides it.
            if (((ConciliacionFormatoExcel)this.ctrlAP.Entidad).Id == 0)
                this.ctrlMensajeFoco1.Visibility = System.Windows.Visibility.Visible;
            else
                this.ctrlMensajeFoco1.Visibility = System.Windows.Visibility.Collapsed;
        }

    }
}
