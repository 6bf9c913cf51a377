/*
 * Popup that reassigns a lot detail to another lot id. The user enters the detail id and the new
 * lot id, and Aceptar posts both to Inventarios/ActualizarIdsdelDetalleLOTES. An empty box counts
 * as "0", and the request is sent only when neither value is "0"; otherwise an alert asks for both
 * ids and sends focus back to the detail box. The response callback clears the busy indicator,
 * sets _salir and closes the popup. Both buttons raise CerroVentana: Cancelar passes _margenActual
 * as the sender and Aceptar passes null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Net;
using System.Windows.Resources;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupAsignaIdsLotesPorDetalle : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler CerroVentana;

        #region Variables

        /// <summary>
        /// Makes sure FormComplete is subscribed only once, even if Loaded fires again.
        /// </summary>
        private bool cargandoForma = true;//variable local, para controlar la carga de la forma

        #endregion Variables

        #region Constructor
        public PopupAsignaIdsLotesPorDetalle()
        {
            InitializeComponent();
            //--PATRÓN FLAG- REVISA SI LA FORMA ESTÁ CARGANDO
            this.Loaded += new RoutedEventHandler(PopupAsignaIdsLotesPorDetalle_Loaded);

            ///Eventos Aquí de Botones
            btnCancelar.Boton_Click += new EventHandler(delegate
            {
                // Raised before Close, with the boxed _margenActual value as the sender.
                if (CerroVentana != null)
                    CerroVentana(_margenActual, new EventArgs());
                this.Close();
            });
            this.btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
            
        }

        void PopupAsignaIdsLotesPorDetalle_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                this.PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                this.cargandoForma = false;//sincroniza
            }
            
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
        }
        #endregion Constructor

        #region Objetos
        /// <summary>
        /// Sent as the sender of CerroVentana when Cancelar is pressed.
        /// </summary>
        private decimal _margenActual;
        #region AjaxRequest

        #endregion Ajax

        #region Métodos

        private void GrabarActualizarIdLotesDetalle()
        {
            // Turned back off in the response callback, or by btnAceptar_Boton_Click when _salir
            // is still false after this method returns.
            busy.IsBusy = true;
            // An empty box becomes "0". For example, a blank new-lot box gives "0", so the check
            // below fails and the alert is shown instead of the request.
            string idLoteNuevo = string.IsNullOrEmpty(this.txtNuevoIdLote.Text) ? "0" : this.txtNuevoIdLote.Text;
            string idLoteDetalleActualizar = string.IsNullOrEmpty(this.txtIdDetalleLote.Text) ? "0" : this.txtIdDetalleLote.Text;
            if (idLoteNuevo != "0" && idLoteDetalleActualizar != "0")
            {
                AjaxRequest peticion = new AjaxRequest
                {
                    Uri = "Inventarios/ActualizarIdsdelDetalleLOTES",
                    Params = new Dictionary<string, object> 
                            {
                                { "idLoteDetalle", idLoteDetalleActualizar},
                                { "idLoteNuevo", idLoteNuevo},
                            },
                    AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        busy.IsBusy = false;
                        // Lets btnAceptar_Boton_Click know the update finished when it reads the
                        // flag after this callback has run.
                        _salir = true;
                        this.Close();
                    }
                };

                peticion.Request();
        
            }
            else
            {
                string mensaje = "Debe indicar correctamente los DOS ID's del Detalle y del Nuevo Lote";
                // The alert's callback puts focus back on the detail id box.
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(mensaje, enumTipoAlerta.EnProgreso, enumTipoSecuenciaBotones.AceptarCancelar, delegate(object ss, EventArgs aa)
                    { this.txtIdDetalleLote.Foco(); });
            }
                
        }
        #endregion Métodos



        #region Arreglos

        #endregion Arreglos

        #region Eventos

        #endregion Eventos


        #endregion Eventos

        #region Propiedades

        #endregion Propiedades
       
        /// <summary>
        /// Set to true only inside the update response callback.
        /// </summary>
        private bool _salir;
        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            GrabarActualizarIdLotesDetalle();
            // CerroVentana is raised right after the update method returns, with a null sender,
            // whether or not the request was sent.
            if (CerroVentana != null)
            {
                CerroVentana(null, new EventArgs());
            }
            // If the response callback has not run yet, the popup stays open and the busy
            // indicator is cleared here.
            if (_salir)
            {
                this.Close();
            }
            else 
            {
                busy.IsBusy = false;
 
            }
            
        }
    }
}
