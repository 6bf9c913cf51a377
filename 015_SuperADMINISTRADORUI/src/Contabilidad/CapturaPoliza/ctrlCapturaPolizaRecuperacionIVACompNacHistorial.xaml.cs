/*
 * A popup that fetches one company and supplier's recoverable-VAT invoices through an asynchronous
 * service call, shows them in a grid and filters them as the user types. The constructor stores
 * the two ids, sets the grid's entity and list types and hooks Loaded, which starts the fetch and
 * shows a busy indicator until the callback fills the grid. Filtering builds a new list each time,
 * so the fetched list in _list stays whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Contabilidad.CapturaPoliza
{
    public partial class ctrlCapturaPolizaRecuperacionIVACompNacHistorial : VelleLio.Silverlight.Controls.Popup
    {
        #region Atributos

        private int _idEmpresa = 0;
        private int _idProveedor = 0;

        private ListaFacturaRecuperacionIVA _list = null;

        #endregion

        #region Constructor

        public ctrlCapturaPolizaRecuperacionIVACompNacHistorial(int idEmpresa, int idProveedor)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idProveedor = idProveedor;

            this.Loaded += new RoutedEventHandler(ctrlCapturaPolizaRecuperacionIVACompNacHistorial_Loaded);

            this.gridFacturas.TipoEntidadCaptura = typeof(FacturaRecuperacionIVA);
            this.gridFacturas.TipoEntidadCapturaLista = typeof(ListaFacturaRecuperacionIVA);

            // Starts empty so a key press before the fetch returns filters no rows instead of
            // hitting null.
            _list = new ListaFacturaRecuperacionIVA();
        }

        #endregion
        
        #region Eventos

        private void txtFiltro_CajaTexto_KeyUp(Object sender, KeyEventArgs e)
        {
            // Filter text is the sender's string form; an empty one restores the full list.
            if (!String.IsNullOrEmpty(sender.ToString()))
            {
                // Case-sensitive substring match on policy, rendered date or invoice number; a row
                // matches if any one of them does.
                List<FacturaRecuperacionIVA> @auxList = _list.Where(f => (f.Poliza.Contains(sender.ToString()) ||
                                                                             f.FechaRender.Contains(sender.ToString()) ||
                                                                             f.Factura.Contains(sender.ToString()))).ToList();

                ListaFacturaRecuperacionIVA list = new ListaFacturaRecuperacionIVA();

                foreach (FacturaRecuperacionIVA f in @auxList)
                    list.Add(f);

                gridFacturas.FuenteDatos = list;
            }
            else
                gridFacturas.FuenteDatos = _list;
        }

        void ctrlCapturaPolizaRecuperacionIVACompNacHistorial_Loaded(object sender, RoutedEventArgs e)
        {
            ServiciosCapturaPoliza.ObtenerFacturasRecuperacionIVA(_idEmpresa, _idProveedor, new EventHandler(delegate(Object s, EventArgs a)
            {
                // The service hands back the fetched list as the callback's sender.
                _list = (ListaFacturaRecuperacionIVA)s;
                gridFacturas.FuenteDatos = _list;

                busy_configuracion.IsBusy = false;
                gridFacturas.MostrarOcultarLocalizar(true);
            }));

            // Set after the call is started; only the callback clears it.
            busy_configuracion.IsBusy = true;
        }

        #endregion
    }
}
