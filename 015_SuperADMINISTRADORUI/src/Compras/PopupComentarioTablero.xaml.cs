/*
 * Popup that edits a comment, optionally saves it to a purchase on the server, and reports the
 * final text to the caller through CerrarComentarioTablero. With an idCompra above zero, accepting
 * requires a non-empty comment and posts it before closing. With the default of zero, accepting
 * just closes the popup as accepted. The _esAceptar flag links the accept paths to the Closed
 * handler, so closing by cancel raises no event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupComentarioTablero : Popup
    {
        #region Eventos
        /// <summary>
        /// Raised on close only when accepted, and the sender is the comment text, not the popup.
        /// </summary>
        public event EventHandler CerrarComentarioTablero;
        #endregion

        #region Propiedades
        /// <summary>
        /// Set only on the accept paths and read in the Closed handler to tell accept from cancel.
        /// </summary>
        bool _esAceptar;
        string _comentario = "";
        long _idCompra;
        #endregion

        #region Constructor
        public PopupComentarioTablero(string comentario, long idCompra = 0)
        {
            InitializeComponent();

            _comentario = comentario;
            _idCompra = idCompra;

            this.Closed += PopupComentarioTablero_Closed;
            Loaded += PopupCalculoCostos_Loaded;
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Shows the initial comment and wires both buttons when the popup loads rather than in the
        /// constructor.
        /// </summary>
        void PopupCalculoCostos_Loaded(object sender, RoutedEventArgs e)
        {
            txtComentario.Text = _comentario;
            txtComentario.Foco(100);

            btnAceptar.Boton_Click += (s, a) =>
            {
                CerrarVentana();
            };

            btnCancelar.Boton_Click += (s, a) =>
            {
                this.Close();
            };
        }

        void CerrarVentana()
        {
            // With idCompra at zero, the server is skipped entirely.
            if(_idCompra > 0)
            {
                if(!string.IsNullOrEmpty(txtComentario.Text))
                {
                    AjaxRequest ajax = new AjaxRequest();
                    ajax.Uri = "Compras/ActualizarComentarioTablero";
                    ajax.Params = new Dictionary<string, object>()
                    {
                        {"idCompra",_idCompra},
                        {"comentario",txtComentario.Text}                        
                    };
                    ajax.AjaxResponse = (s, a) =>
                    {
                        // Accepted is marked only once the server has replied.
                        _esAceptar = true;
                        this.Close();
                    };
                    ajax.Request();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe Capturar el Comentario.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Cerrar, (aa, ee) =>
                    {
                        txtComentario.Foco(1);
                    });
                }
            }
            else
            {
                _esAceptar = true;
                this.Close();
            }
        }
        void PopupComentarioTablero_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            {
                if (CerrarComentarioTablero != null)
                {
                    // Passes the text that is in the box at close time.
                    CerrarComentarioTablero(txtComentario.Text, new EventArgs());
                }
            }
        }
        #endregion
    }
}
