/*
 * Builds a batch of inventory lots numbered over a user-entered range and returns them to whoever
 * opened the popup. The constructor stores the company, branch, inventory account, article and an
 * expected count; Loaded wires all handlers and sets up keyboard focus order. Leaving txtInicio
 * fills txtFin from that count, and the range button (mouse up or any key) calls ObtenerRangos,
 * which fills gridLotes from GenerarRangos. On close, CerroVentana reports the grid's list as
 * sender after Aceptar, or null otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupGenerarLotesPorRango : VelleLio.Silverlight.Controls.Popup
    {

        #region Variables
        /// <summary>
        /// Set only by the two buttons and read in the Closed handler; it starts false, so a close
        /// that goes through neither button reports null.
        /// </summary>
        bool _esAceptar;
        /// <summary>
        /// Used only to derive the end of the range from its start; at zero or below, txtFin is
        /// left for the user to fill.
        /// </summary>
        int _cantidad;
        /// <summary>
        /// These four ids are copied into every generated lot as bare DTOs carrying only Id.
        /// </summary>
        int _idEmpresa;
        int _idSucursal;
        int _idCuentaInventario;
        long _idArticulo;

        /// <summary>
        /// Only stores state here; all control handlers are attached in Loaded.
        /// </summary>
        public PopupGenerarLotesPorRango(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int cantidad)
        {
            InitializeComponent();
            _cantidad = cantidad;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCuentaInventario = idCuentaInventario;
            _idArticulo = idArticulo;
            this.Loaded += new RoutedEventHandler(PopupGenerarLotesPorRango_Loaded);
        }


        /// <summary>
        /// Reacts to every key, not just Enter, and runs ObtenerRangos through
        /// Tools.TimerUnaSolaVez with 0 rather than inline.
        /// </summary>
        private void btnLotesRango_KeyDown(object sender, KeyEventArgs e)
        {
            Tools.TimerUnaSolaVez(0, (d, de) =>
            {
                ObtenerRangos();
            });
        }
        #endregion


        #region Eventos
        private void PopupGenerarLotesPorRango_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtInicio.LostFocus += new RoutedEventHandler(txtInicio_LostFocus);
            this.btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            // Marking the press handled keeps it from bubbling to containing elements; generation
            // itself happens on the button-up handler below.
            this.btnLotesRango.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;

            };

            this.btnLotesRango.MouseLeftButtonUp += delegate
            {
                Tools.TimerUnaSolaVez(0, (d, de) =>
                {
                    ObtenerRangos();
                });
            };
            this.Closed += new EventHandler(PopupGenerarLotesPorRango_Closed);



            // Tells the grid which entity and list types it captures, matching what GenerarRangos
            // builds.
            this.gridLotes.TipoEntidadCaptura = typeof(LotesdeInventario);
            this.gridLotes.TipoEntidadCapturaLista = typeof(ListaLotesdeInventario);
            // Keyboard order runs txtFin, then the grid, then Aceptar, and back from the grid to
            // txtFin.
            txtFin.ControlSiguiente = gridLotes;
            gridLotes.ControlAnterior = txtFin;
            gridLotes.ControlSiguiente = btnAceptar;

            this.txtPrefijo.Foco(700);



            // When txtFin moves forward, focus is redirected to the range button and its highlight
            // is set explicitly.
            txtFin.OnControlAdelante += new EventHandler(txtFin_OnControlAdelante);
            btnLotesRango.GotFocus += delegate(Object s, RoutedEventArgs a)
            {
                CambiarFondo((Boton)s, true);
            };

            btnLotesRango.LostFocus += delegate(Object s, RoutedEventArgs a)
            {
                CambiarFondo((Boton)s, false);

            };

            btnLotesRango.KeyDown += new KeyEventHandler(btnLotesRango_KeyDown);
        }

        private void txtFin_OnControlAdelante(object sender, EventArgs e)
        {
            btnLotesRango.Focus();
            CambiarFondo(btnLotesRango,true);

        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            
            _esAceptar = true;
            this.Close();
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            _esAceptar = false;
            this.Close();

        }

        /// <summary>
        /// The result travels as the sender argument, so a subscriber tells acceptance from
        /// cancellation by checking for null.
        /// </summary>
        private void PopupGenerarLotesPorRango_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                if (_esAceptar)
                {

                    CerroVentana(gridLotes.ObtenerListaDatos(), new EventArgs());
                }
                else
                {
                    CerroVentana(null, new EventArgs());
                }
            }
        }
        public event EventHandler CerroVentana;

        /// <summary>
        /// Example: start 100 with _cantidad 5 gives end 104, and the inclusive loop then makes
        /// exactly 5 lots (100 to 104).
        /// </summary>
        private void txtInicio_LostFocus(object sender, RoutedEventArgs e)
        {
            if (_cantidad > 0 && !string.IsNullOrEmpty(txtInicio.Text))
            {
                txtFin.Text = ((int.Parse(txtInicio.Text) + _cantidad) - 1).ToString();
            }

        }

        /// <summary>
        /// Expects the button's Content to be a StackPanel and both brush keys to exist in this
        /// popup's Resources; otherwise the casts fail.
        /// </summary>
        private void CambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel sp = (StackPanel)btn.Content;
            String fondo = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush lbg = (LinearGradientBrush)this.Resources[fondo];
            sp.Background = lbg;
        }
        #endregion


        #region Funciones
        /// <summary>
        /// The grid's data is replaced on every call, including with an empty list when
        /// GenerarRangos rejected the input, since it handles its own validation errors.
        /// </summary>
        void ObtenerRangos()
        {
            try
            {
                ListaLotesdeInventario lista = GenerarRangos();
                gridLotes.FuenteDatos = lista;
                btnAceptar.Foco(0);

            }
            catch (Exception ex)
            {
                CajaAlerta.Mostrar(ex.Message, enumTipoAlerta.Aviso);
            }

        }

        /// <summary>
        /// Validation and parse errors are caught here and shown as an alert, so callers get a list
        /// rather than an exception; failures before the loop leave it empty.
        /// </summary>
        public ListaLotesdeInventario GenerarRangos()
        {


           
                // Selects which field the alert's Aceptar refocuses: 1 for start, 2 for end, and 0
                // (no refocus) for parse or ordering errors.
                int numError = 0;
                
                ListaLotesdeInventario lista = new ListaLotesdeInventario();
                busy_Lotes_rango.IsBusy = true;

                try
                {
                    if (string.IsNullOrEmpty(txtInicio.Text))
                    {
                        numError = 1;
                        throw new Exception("Debe de indicar el Rango incial.");
                    }

                    if (string.IsNullOrEmpty(txtFin.Text))
                    {
                        numError = 2;
                        throw new Exception("Debe de indicar el Rango final.");
                    }

                    int Inicio = Int32.Parse(txtInicio.Text);
                    int Fin = Int32.Parse(txtFin.Text);
                    String Prefijo = txtPrefijo.Text;

                    // Equal bounds pass and produce a single lot.
                    if (Fin < Inicio)
                    {
                        throw new Exception("El rango final no debe ser menor que el rango inicial.");
                    }

                    // Inclusive on both ends. Example: prefix "A" with 5 to 7 gives identifiers
                    // A5, A6 and A7, numbers unpadded.
                    for(int i=Inicio;i<=Fin;i++)
                    {
                        // Each lot starts with zero quantities and balance, active status, and
                        // both dates taken from the local clock at generation time.
                        lista.Add(new LotesdeInventario(){
                             Empresa = new EmpresaDTO(){ Id = _idEmpresa},
                             Sucursal = new SucursalDTO(){Id =_idSucursal},
                             CuentaInventario = new CuentaInventarioDTO(){Id =_idCuentaInventario},
                             Articulo = new ArticuloDTO(){Id = _idArticulo},
                             Numero = i,
                             Identificador = String.Format("{0}{1}",Prefijo,i),
                             FechaRegistro = DateTime.Now,
                             FechaUltimoMovimiento = DateTime.Now,
                             CantidadOriginal = 0,
                             CantidadEnSalidas = 0,
                             CantidadEnEntradas = 0,
                             Saldo =0,
                             Estatus = new TiposdeEstatusdeLotes(){Id =(int)enumEstatusLote.Activo},
                             Descripcion = "",
                             DescripcionAdicional = ""


                        });
                    }

                }
                catch (Exception ex)
                {
                    busy_Lotes_rango.IsBusy = false;
                    String mensaje = ex.Message;
                    enumTipoAlerta tipoAlerta = enumTipoAlerta.Error;
                    enumTipoSecuenciaBotones botones = enumTipoSecuenciaBotones.Aceptar;
                    // Runs after the user acknowledges the alert, returning focus to the field
                    // that was left empty.
                    EventHandler eAceptar = (s, a) =>
                    {
                        switch (numError)
                        {
                            case 1:
                                this.txtInicio.Foco();
                                break;
                            case 2:
                                this.txtFin.Foco();
                                break;
                        }
                    };

                    CajaAlerta.Mostrar(mensaje, tipoAlerta, botones, eAceptar);
                }
            

            // Also reached after the catch, so the busy indicator is cleared on both the success
            // and error paths.
            busy_Lotes_rango.IsBusy = false;
            return lista;

        }
        #endregion

    }
}
