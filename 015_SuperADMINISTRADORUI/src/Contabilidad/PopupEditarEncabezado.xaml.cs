/*
 * Edits the header of a poliza that is held as the popup's binding source. On accept it builds a
 * probe poliza with Id 0, copying the ids, key, state, month and date, and asks the capture
 * service for a matching poliza. A match with a positive Id that differs from the edited one
 * blocks the change with an error alert. Otherwise the popup closes and raises CambiarPoliza. On
 * load the company, branch and poliza-type combos are filled from Principal, and changing the
 * company reloads the branch list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public partial class PopupEditarEncabezadoMovimiento : Popup
    {
        /// <summary>
        /// The poliza lives in LayoutRoot_Fuente's DataContext, so the controls under that element
        /// read from and write to this object.
        /// </summary>
        private CapturaPoliza PolizaActual
        {
            get { return (CapturaPoliza)LayoutRoot_Fuente.DataContext; }
            set { LayoutRoot_Fuente.DataContext = value; }
        }
        private Principal _principal;

        public event EventHandler CambiarPoliza;

        public PopupEditarEncabezadoMovimiento(CapturaPoliza polizaActual, Principal principal)
        {
            InitializeComponent();
            this.PolizaActual = polizaActual;
            this.Loaded += new RoutedEventHandler(PopupEditarEncabezadoMovimiento_Loaded);
            this._principal = principal;
            #region Eventos
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            btnCancelar.Boton_Click += (s, a) => { this.Close(); };
            btnAceptar.Boton_Click += (s, a) =>
            {
                // Nested objects copy only their Id, and Id 0 keeps the search from matching on
                // the poliza's own identity.
                var polizaEditada = new CapturaPoliza() { Id = 0, Empresa = new EmpresaDTO() { Id = this.PolizaActual.Empresa.Id }, Sucursal = new SucursalDTO() { Id = this.PolizaActual.Sucursal.Id }
                    , TipoPoliza = new SuperADMINISTRADOR.UI.Core.TipoPoliza() { Id = this.PolizaActual.TipoPoliza.Id }, Clave = this.PolizaActual.Clave, Estado = this.PolizaActual.Estado, Mes = this.PolizaActual.Mes, Fecha = this.PolizaActual.Fecha };
                

                ServiciosCapturaPoliza.BuscarPoliza(0, polizaEditada, (ss, aa) =>
                {
                    CapturaPoliza r = (CapturaPoliza) ss;
                    // If the edited poliza has Id 10, a found Id 12 is a conflict, while a found
                    // Id 10, a result of 0 or null lets the change through.
                    if (r != null && r.Id>0 && r.Id != polizaActual.Id)
                    {
                        string mensaje = string.Format("Ya existe una Póliza \"{0}{1}\" con Fecha: {2}.", r.TipoPoliza.Clave, r.Clave, r.Fecha.ToString("dd/MM/yyyy"));
                        enumTipoAlerta tipo = enumTipoAlerta.Error;
                        enumTipoSecuenciaBotones secuenciaBotones = enumTipoSecuenciaBotones._Aceptar;
                        EventHandler accionMostrar = (qs, qa) => { txtNumero.Foco(100); };
                        var w = CajaAlerta.Mostrar(mensaje, tipo, secuenciaBotones, accionMostrar, "");
                        return;
                    }
                    this.CerrarAceptar();
                });


            };
            #endregion
        }

        /// <summary>
        /// Closes first and then passes the bound poliza, not the probe copy, as the sender to
        /// CambiarPoliza.
        /// </summary>
        private void CerrarAceptar()
        {
            this.Close();
            #region Eventos
            if (this.CambiarPoliza != null)  this.CambiarPoliza(this.PolizaActual, new EventArgs());
            #endregion
        }
         
        private void PopupEditarEncabezadoMovimiento_Loaded(object sender, RoutedEventArgs e)
        {
           
            
            this.cboEmpresa.ItemsSource = this._principal.ObtenerEmpresasCombo();
            this.cboEmpresa.SelectedId = this.PolizaActual.Empresa.Id;

            // Branch choices are limited to the poliza's current company.
            this.cboSucursal.ItemsSource = this._principal.ObtenerSucursalesCombo(this.PolizaActual.Empresa.Id, null, true, false);
            this.cboSucursal.SelectedId = this.PolizaActual.Sucursal.Id;

            // The poliza-type selection is applied only when RequestManager raises FormComplete.
            RequestManager.FormComplete += (s, a) => 
            {
                cboTipoPoliza.SelectedId = PolizaActual.TipoPoliza.Id;
                
            };

            
        }
        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // For a selected company Id of 3 the filter is "entidad.Empresa.Id = 3"; focus moves
            // to the branch combo once the reload calls back.
            this.cboSucursal.Recargar("entidad.Empresa.Id = " + this.cboEmpresa.SelectedId, (s, a) =>
                {
                    this.cboSucursal.Foco();
                }, null);
        }
    }
}
