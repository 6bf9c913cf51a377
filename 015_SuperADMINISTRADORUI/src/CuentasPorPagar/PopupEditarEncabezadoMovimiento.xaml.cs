/*
 * Lets the user edit a movement header (company, branch, policy type, date and number) in a popup
 * and hands the edited values back through CerroVentana when the popup closes. The constructor
 * stores the starting values, wires the events and turns on the busy indicator. Once
 * RequestManager raises FormComplete, Inicializar applies the stored values and clears the
 * indicator. Picking another company reloads the branch list for that company. Closing through
 * Aceptar raises CerroVentana with a five-element array; any other close raises it with null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Base.Operacion;
using VelleLio.Base.Configuracion;
using VelleLio.Base.Localizacion;
using VelleLio.Base.Generico;
using VelleLio.Base.Negocio;
using VelleLio.Base.Dominio;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupEditarEncabezadoMovimiento : Popup
    {
        /// <summary>
        /// Starting values from the caller. Only Inicializar applies them to the controls, after
        /// the form finishes loading.
        /// </summary>
        int _empresa;
        int _sucursal;
        int _poliza;
        int _numero;
        DateTime _fecha;
        /// <summary>
        /// Set to true only by the Aceptar button. The Closed handler reads it to choose between
        /// sending the values and sending null.
        /// </summary>
        bool _esAceptar;

        public PopupEditarEncabezadoMovimiento(int emp, int suc, int pol, DateTime fecha, int numero)
        {
            InitializeComponent();
            this._empresa = emp;
            this._sucursal = suc;
            this._poliza = pol;
            this._fecha = fecha;
            this._numero = numero;

            this.Loaded += new RoutedEventHandler( PopupEditarEncabezadoMovimiento_Loaded );
            this.cboEmpresa.ElementoSeleccionado += new EventHandler( cboEmpresa_ElementoSeleccionado );
            this.Closed += new EventHandler(PopupEditarEncabezadoMovimiento_Closed);

            this.btnCancelar.Boton_Click += ( s, a ) =>
            {
                this.Close();
            };

            this.btnAceptar.Boton_Click += ( s, a ) =>
            {
                this._esAceptar = true;
                this.Close();
            };

            // The fields are filled only after FormComplete. The busy indicator set below stays on
            // until Inicializar's reload callback clears it.
            this.RequestManager.FormComplete += new EventHandler( RequestManager_FormComplete );
            this.busy_editar_mcxc.IsBusy = true;
        }

        void PopupEditarEncabezadoMovimiento_Closed(object sender, EventArgs e)
        {
            
            if (this.CerroVentana != null)
            {
                if (this._esAceptar)
                {
                    // Receivers must read this array by position: 0 company id, 1 branch id, 2
                    // policy type id, 3 date, 4 number. Int32.Parse needs txtNumero to hold an
                    // integer, otherwise it throws inside this handler.
                    this.CerroVentana(new object[] { cboEmpresa.SelectedId, this.cboSucursal.SelectedId, this.cboTipoPoliza.SelectedId, this.dfFecha.Fecha, Int32.Parse(this.txtNumero.Text) }, new EventArgs());
                }
                else
                {
                    this.CerroVentana(null, new EventArgs());
                }
            }
        }

        void RequestManager_FormComplete( object sender, EventArgs e )
        {
            Inicializar();
        }

        void cboEmpresa_ElementoSeleccionado( object sender, EventArgs e )
        {
            // The current branch id is saved before the reload replaces the list, then restored in
            // the callback.
            int seleccionado = this.cboSucursal.SelectedId;
            // The filter text is built by concatenation, so company 3 gives "entidad.Empresa.Id =
            // 3".
            this.cboSucursal.Recargar(
                "entidad.Empresa.Id = " + this.cboEmpresa.SelectedId,
                ( s, a ) =>
                {
                    this.cboSucursal.SelectedId = seleccionado;
                    this.cboSucursal.Foco( 0 );
                },
                null,
                "0" );
        }

        void PopupEditarEncabezadoMovimiento_Loaded( object sender, RoutedEventArgs e )
        {
            
        }

        void Inicializar()
        {
            this.cboEmpresa.SelectedId = _empresa;
            // The remaining fields are set in the reload callback, so the branch is selected only
            // after its list has loaded for _empresa.
            this.cboSucursal.Recargar(
                "entidad.Empresa.Id = " + _empresa,
                ( s, a ) =>
                {
                    this.cboSucursal.SelectedId = _sucursal;
                    this.cboTipoPoliza.SelectedId = _poliza;
                    this.dfFecha.Fecha = _fecha;
                    this.txtNumero.Text = _numero.ToString();
                    this.busy_editar_mcxc.IsBusy = false;
                    this.cboEmpresa.Foco( 0 );
                },
                null,
                "0" );
        }

        public event EventHandler CerroVentana;
    }
}
