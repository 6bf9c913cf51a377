/*
 * Hosts ctrlRecibirXML in a popup and feeds it a list of Comprobante items, a mode and two RFC
 * strings. The mode and RFCs reach the hosted control in the constructor. The list is held in
 * _listaComprobantes and is only passed on in Loaded, after every item is marked SeleccionadoGrid.
 * When the hosted control raises AlamacenadoXML, the popup relays it to its own subscribers and
 * then closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Divelements.SilverlightTools;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class popupRecibirXML : Popup
    {
        /// <summary>
        /// Every parameter is optional: the mode defaults to Subir, the RFCs default to empty
        /// strings, and a null list becomes an empty one on load.
        /// </summary>
        public popupRecibirXML(ListaComprobante listaComprobantes = null, EnumTipoRecibirXML tipo = EnumTipoRecibirXML.Subir, string rfcEmisor = "", string rfcReceptor = "")
        {
            InitializeComponent();
            // Miembros
            _listaComprobantes = listaComprobantes;
            // Registro de eventos
            Loaded += popupRecibirXML_Loaded;
            // Propiedades del content que hospeda el popup

            ctrlRecibirXML.Tipo = tipo;
            ctrlRecibirXML.RFCEmisor = rfcEmisor;
            ctrlRecibirXML.RFCReceptor = rfcReceptor;
        }

        public event EventHandler AlamacenadoXML;

        /// <summary>
        /// Holds the caller's list between construction and Loaded.
        /// </summary>
        private ListaComprobante _listaComprobantes;

        void popupRecibirXML_Loaded(object sender, RoutedEventArgs e)
        {
            // Replacing null with an empty list keeps both the loop and the hosted control away
            // from null.
            if (_listaComprobantes == null)
            {
                _listaComprobantes= new ListaComprobante();
            }
            // Every incoming item starts out selected in the grid.
            foreach (Comprobante comprobante in _listaComprobantes)
            {
                comprobante.SeleccionadoGrid = true;
            }
            ctrlRecibirXML.ListaComprobantes = _listaComprobantes;
            // Relays the event with the hosted control as sender and fresh EventArgs. The null
            // check lets the popup close even when no one has subscribed.
            ctrlRecibirXML.AlamacenadoXML += (s, a) => { if (AlamacenadoXML != null) AlamacenadoXML(s, new EventArgs()); Close(); };
        }
    }
}
