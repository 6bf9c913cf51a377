/*
 * Shows the currency and exchange-rate settings of one inventory movement. The constructor keeps
 * the movement. On Loaded the dialog subscribes to PopupBase.RequestManager.FormComplete, and only
 * when that event fires are the combos and rate boxes filled from the movement. When the dialog
 * closes, the same movement object goes to CerroVentana listeners as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class PopupMonedasTiposDeCambioEnInventarios : Popup
    {
        #region Constructor/Destructor
        public PopupMonedasTiposDeCambioEnInventarios(MovimientoInventario mii)
        {
            InitializeComponent();

            miiLocal = mii;
            this.Loaded += new RoutedEventHandler(PopupMonedasTiposDeCambioEnInventarios_Loaded);
            this.Closed += new EventHandler(PopupMonedasTiposDeCambioEnInventarios_Closed);
        }

        void PopupMonedasTiposDeCambioEnInventarios_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                // Listeners receive, as the sender, the same MovimientoInventario instance that
                // was passed to the constructor.
                CerroVentana.Invoke(miiLocal, new EventArgs());
            }

        }

        void PopupMonedasTiposDeCambioEnInventarios_Loaded(object sender, RoutedEventArgs e)
        {
            // The controls are filled when the request manager raises FormComplete, not directly
            // here.
            PopupBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }
        
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Each currency is optional. A null currency leaves its combo and its rate box
            // untouched.
            if (miiLocal.Moneda != null)
            {
                cboMonedaActualdelCosto.SelectedId = miiLocal.Moneda.Id;
            }

            if (miiLocal.MonedaDocumentoOrigen != null)
            {
                cboMonedaDocumentoOrigen.SelectedId = miiLocal.MonedaDocumentoOrigen.Id;
                // The custom format groups digits by the current culture. Under en-US, a rate of
                // 1234.5 displays as "1,234.50".
                txtTipoCambioDocumentoOrigen.Text = miiLocal.TipodeCambioDocumentoOrigen.ToString("#,##,##0.00");
            }

            if (miiLocal.MonedaCapturaManual != null)
            {
                cboMonedaCapturaManual.SelectedId = miiLocal.MonedaCapturaManual.Id;
                txtTipoCambioCapturaManual.Text = miiLocal.TipodeCambioCapturaManual.ToString("#,##,##0.00");
            }
            
        }

        #endregion

        #region Propiedades
        /// <summary>
        /// Resolved on every access by looking up the nearest parent of type PaginaBase. A result
        /// of another type would fail the direct cast.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        #endregion

        #region Eventos
        public event EventHandler CerroVentana;
        #endregion
        /// <summary>
        /// This default instance is replaced by the constructor argument.
        /// </summary>
        MovimientoInventario miiLocal = new MovimientoInventario();

    }
}
