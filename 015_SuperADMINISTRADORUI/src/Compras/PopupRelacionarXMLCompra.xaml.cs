/*
 * Shows a grid that pairs XML receipts with supplier invoices and returns the edited list through
 * AceptoRelacion. The grid's source and the invoice combo in column 3 are set when the control
 * loads, not in the constructor. IniciarEdicion(1) is called after a one-shot timer. Each finished
 * row copies the combo's text into FacturaProveedor. Aceptar reads the grid's data back, raises
 * the event with that list as sender and closes, while Cancelar only closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupRelacionarXMLCompra : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler AceptoRelacion;
        ListaRelacionXMLFacturaProveedor _list;
        ListaConsultaGenerica _listFacturas;
        /// <summary>
        /// Column index of the invoice combo and also the grid's first editor column, so both uses
        /// depend on this one value.
        /// </summary>
        int _indexComboFacturas;

        public PopupRelacionarXMLCompra(ListaRelacionXMLFacturaProveedor lista, ListaConsultaGenerica listaFacturas)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupRelacionarXMLCompra_Loaded);
            _list = lista;
            _listFacturas = listaFacturas;
            _indexComboFacturas = 3;

            gridComprobantes.TipoEntidadCaptura = typeof(RelacionXMLFacturaProveedor);
            gridComprobantes.TipoEntidadCapturaLista = typeof(ListaRelacionXMLFacturaProveedor);
            gridComprobantes.FinEdicionRenglon += new EventHandler(gridComprobantes_FinEdicionRenglon);
            gridComprobantes.FinEdicionCelda += new EventHandler(gridComprobantes_FinEdicionCelda);
            gridComprobantes.IndiceColumnaPrimerEditor = _indexComboFacturas;
            // With both flags off, the grid is not set to propose or append rows, and its rows
            // come from the list given.
            gridComprobantes.ProponerUltimoRenglon = false;
            gridComprobantes.AgregaRenglonAutomatico= false;


            btnAceptar.Boton_Click += (s, a) => {
                // Reading FuenteDatos back picks up the grid's current data before the list is
                // handed out as the event sender.
                _list = (ListaRelacionXMLFacturaProveedor)gridComprobantes.FuenteDatos;
                if (AceptoRelacion != null)
                {
                    AceptoRelacion(_list, new EventArgs());
                }
                Close();
            
            };

            btnCancelar.Boton_Click += (s, a) => { Close(); };
             

            
        }
        

        void PopupRelacionarXMLCompra_Loaded(object sender, RoutedEventArgs e)
        {
            gridComprobantes.FuenteDatos = _list;
            // The combo's items are the invoice list passed to the constructor, and they are
            // assigned each time Loaded fires.
            ComboText cboFacturas = (ComboText)gridComprobantes.ObtenerControlColumna(_indexComboFacturas);
            cboFacturas.ItemsSource = (System.Collections.IEnumerable)_listFacturas;

            // By the time the timer of 500 fires, the grid already has its source and combo items
            // for IniciarEdicion(1).
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(500, (s, a) => {
                gridComprobantes.IniciarEdicion(1);
            });
            
        }

        void gridComprobantes_FinEdicionCelda(object sender, EventArgs e)
        {
            
        }

        void gridComprobantes_FinEdicionRenglon(object sender, EventArgs e)
        {
            ComboText cbo =  (ComboText)gridComprobantes.ObtenerControlColumna(_indexComboFacturas);
            RelacionXMLFacturaProveedor rel = (RelacionXMLFacturaProveedor)gridComprobantes.ItemSeleccionado;
            // The combo's display text is stored, not a selected item, so whatever text is showing
            // when the row ends becomes the invoice reference.
            rel.FacturaProveedor = cbo.Text;
        }       
    }
}
