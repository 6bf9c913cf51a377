/*
 * Edits a movement header: company, branch, policy type, date and number. The constructor stores
 * the starting values and shows the busy indicator. Those values are applied only when
 * RequestManager.FormComplete fires. Inicializar then reloads branches filtered by company before
 * selecting the rest and clearing the busy state. On close, CerroVentana receives the edited
 * values as an object array if Aceptar was pressed, or a null sender otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Administracion;
using SuperADMINISTRADOR.UI.Ventas;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    public partial class PopupEditarEncabezadoMovimiento : Popup
    {

        public event EventHandler CerroVentana;

        /// <summary>
        /// Set only by the Aceptar button, and decides whether Closed reports the edited values or
        /// null.
        /// </summary>
        private Boolean _esAceptar;
        private int _empresa;
        private int _sucursal;
        private int _poliza;
        private int _numero;
        private DateTime _fecha;
        public PopupEditarEncabezadoMovimiento(int emp, int suc, int pol, DateTime fecha, int numero)
        {
            InitializeComponent();
            _empresa = emp;
            _sucursal = suc;
            _poliza = pol;
            _fecha = fecha;
            _numero = numero;
           
           
            this.Loaded += new RoutedEventHandler(PopupEditarEncabezadoMovimiento_Loaded);
            cboEmpresa .ElementoSeleccionado+=new EventHandler(cboEmpresa_ElementoSeleccionado);
            this.Closed += new EventHandler(PopupEditarEncabezadoMovimiento_Closed);
            btnCancelar.Boton_Click += delegate(object s, EventArgs a) { this.Close(); return; };
            btnAceptar.Boton_Click += delegate(object s, EventArgs a) { _esAceptar = true; this.Close(); return; };
            
            // The controls are filled from FormComplete rather than from Loaded, whose handler is
            // empty.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            busy_editar_mcxc.IsBusy = true;
            
        }

        void PopupEditarEncabezadoMovimiento_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {

                if (_esAceptar)
                    CerroVentana(new object[] {cboEmpresa.SelectedId,cboSucursal.SelectedId, cboTipoPoliza.SelectedId,dfFecha.Fecha,int.Parse(txtNumero.Text)}, new EventArgs());
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {   
            Inicializar();
        }

        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The current branch id is saved before the reload so the same id can be selected
            // again once the list is filtered by the new company.
            int idSuc = cboSucursal.SelectedId;

            cboSucursal.Recargar("entidad.Empresa.Id = " + cboEmpresa.SelectedId, delegate(object s, EventArgs a)
            {
                cboSucursal.SelectedId = idSuc;
                cboSucursal.Foco(0); return;
            }, null);
        }

        #region Eventos de controles


        void PopupEditarEncabezadoMovimiento_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        #endregion

        #region Métodos

        private void Inicializar()
        {
           

            cboEmpresa.SelectedId=_empresa;
            // Branch, policy type, date and number are set inside the reload callback. That way
            // the branch selection is applied after the filtered list exists, and the busy
            // indicator is cleared only then.
            cboSucursal.Recargar("entidad.Empresa.Id = " + _empresa, delegate(object s, EventArgs a)
            {
                cboSucursal.SelectedId=_sucursal;
               
               cboTipoPoliza.SelectedId=_poliza;

               dfFecha.Fecha = _fecha;
                txtNumero.Text=_numero.ToString();

                busy_editar_mcxc.IsBusy = false;
                cboEmpresa.Foco(0); return; 
            }, null);


          
        }
       
       
       
       
       
        #endregion
    }
}
