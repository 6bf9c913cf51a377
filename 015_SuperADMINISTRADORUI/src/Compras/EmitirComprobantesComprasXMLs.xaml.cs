/*
 * Lets the user build a list of CFD vouchers for a purchase and attach the checked ones to it. A
 * purchase with an Id above zero has its vouchers loaded from ServiciosCompra on load. Vouchers
 * found through the generic SQL search are merged into the grid. Receiving sends the checked UUIDs
 * back to ServiciosCompra and then raises Click_Aceptar with the checked vouchers. _comprobantes
 * is the shared working list: it is re-read from the grid before each use, and AsignarLista
 * rebinds it and refreshes the count and total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class EmitirComprobantesComprasXMLs : Popup
    {
        public event System.EventHandler Click_Aceptar;

        /// <summary>
        /// Working list bound to the grid, replaced whenever the grid or service supplies a newer
        /// copy.
        /// </summary>
        private ListaComprobante _comprobantes = null;
        private string _rfc = "";
        /// <summary>
        /// An Id of 0 means there is no purchase to load from or save to, so the selection is only
        /// handed back through Click_Aceptar.
        /// </summary>
        public long _id = 0;
        /// <summary>
        /// Passed unchanged to both ServiciosCompra calls.
        /// </summary>
        private int _tipo = 1;
        private string _rfcEmpresa = "";

        public EmitirComprobantesComprasXMLs(long id,string rfc, string rfcEmpresa, int tipo = 1, List<Comprobante> _seleccionados = null)
        {

            InitializeComponent();
            _rfc = rfc;
            _comprobantes = new ListaComprobante();
            _id = id;
            _tipo = tipo;
            _rfcEmpresa = rfcEmpresa;

            // Pre-selected vouchers seed the list, but for an existing purchase the list loaded on
            // Loaded replaces them.
            if (_seleccionados != null)
            {
                if (_comprobantes == null) { _comprobantes = new ListaComprobante(); };
                foreach (Comprobante c in _seleccionados) { _comprobantes.Add(c); };
                AsignarLista();
            }

            if (_comprobantes == null) { _comprobantes = new ListaComprobante(); AsignarLista(); }

            this.Loaded += new System.Windows.RoutedEventHandler(EmitirComprobantesComprasXMLs_Loaded);
            btnSeleccionar.Boton_Click += new System.EventHandler(btnSeleccionar_Boton_Click);
            gridComprobantes.FuenteDatos = _comprobantes;

            btnRecibir.MouseLeftButtonDown += (s, a) =>
            {
                // Marking the press handled keeps it from bubbling to parent elements, so only the
                // release below acts.
                a.Handled = true;
            };

            btnRecibir.MouseLeftButtonUp += (s, a) =>
            {
                // Re-read from the grid so checkbox changes made by the user are included.
                _comprobantes = gridComprobantes.ObtenerListaDatos();

                List<Comprobante> _sel = _comprobantes.Where(f => f.SeleccionadoGrid == true).ToList();

                string _uuids = "";

                if (_sel.Count > 0)
                {
                    // Two checked vouchers with UUIDs A and B give "A,B"; with none checked an
                    // empty string is sent.
                    _uuids = string.Join(",", _sel.Select(f => f.UUID).ToArray());
                }

                if (_id == 0)
                {
                    if (Click_Aceptar != null) { Click_Aceptar(_sel, new EventArgs()); };
                    this.Close();
                    return;
                }

                // The popup closes only inside the callback, after the service has answered.
                ServiciosCompra.AsignarXMLsCompra(_id, _uuids, (ss, aa) =>
                {
                    if (Click_Aceptar != null) { Click_Aceptar(_sel, new EventArgs()); };
                    this.Close();
                },_tipo);
            };
        }

        private void EmitirComprobantesComprasXMLs_Loaded(object sender, RoutedEventArgs e)
        {
            if (_id > 0)
            {
                ServiciosCompra.ObtenerXMLsCompra(_id, (s, a) =>
                {
                    _comprobantes = (ListaComprobante)s;
                    AsignarLista();
                },_tipo);

                return;
            }

            AsignarLista();
        }

        private void btnSeleccionar_Boton_Click(object sender, EventArgs e)
        {
            AdministradorPersistencia _adm = new AdministradorPersistencia();
            _adm.TipoEntidad = typeof(CFD);
            _adm.TipoEntidadLista = typeof(ListaCFD);

            // Single quotes are doubled to keep the value inside the SQL literal, so O'B becomes
            // O''B.
            string _rfc1 = " and cfd.emisorRFC='" + _rfc.Trim().Replace("'", "''") + "'";

            // The emitter filter is dropped when _rfc is XAXX010101000 or equals the company RFC,
            // leaving only the receiver filter.
            if (_rfc.Trim().ToUpper() == ("XAXX010101000") || _rfcEmpresa.ToUpper() == _rfc.Trim().ToUpper())
            {
                _rfc1 = "";
            }

            EventHandler _handler = (s,a) => {
                // Each result row is read as a dictionary keyed by column names such as cfdid and
                // cfdUUID.
                List<object> _sel = (List<object>)s;

                _comprobantes = gridComprobantes.ObtenerListaDatos();

                foreach (dynamic _item in _sel)
                {
                    var _valor = _comprobantes.Where(f => f.Id == Convert.ToInt64(((IDictionary<string, object>)_item)["cfdid"].ToString())).ToList();

                    // Rows whose Id is already in the grid are skipped, so repeated searches add
                    // no duplicates, and new rows arrive already checked.
                    if (_valor.Count == 0)
                    {
                        _comprobantes.Add(new Comprobante()
                        {
                            SeleccionadoGrid = true,
                            Id = Convert.ToInt64(((IDictionary<string, object>)_item)["cfdid"].ToString()),
                            Emisor = new Emisor() { Rfc = ((IDictionary<string, object>)_item)["cfdemisorRFC"].ToString(), Nombre = ((IDictionary<string, object>)_item)["cfdemisorNombre"].ToString() },
                            Receptor = new Receptor() { Rfc = _rfc },
                            Serie = ((IDictionary<string, object>)_item)["cfdserie"].ToString(),
                            Folio = ((IDictionary<string, object>)_item)["cfdfolio"].ToString(),
                            Fecha = Convert.ToDateTime(((IDictionary<string, object>)_item)["cfdfecha"]),
                            Total = Convert.ToDecimal(((IDictionary<string, object>)_item)["cfdtotalImporte"]),
                            UUID = ((IDictionary<string, object>)_item)["cfdUUID"].ToString()
                        });
                    }
                }

                AsignarLista();
               
            };

            // With company AAA and supplier BBB this gives "(cfd.receptorRFC='AAA'  and
            // cfd.emisorRFC='BBB' )".
            string _rfccfds = "(cfd.receptorRFC='" + (_rfcEmpresa ?? "").Replace("'", "''") + "' " + _rfc1 + " )";

            ServiciosBusquedaGenericaSQL.MostrarBusquedaGenerica(_adm, "", "", null, _rfccfds, _handler);
            
        }

        private void AsignarLista() {

            gridComprobantes.FuenteDatos = _comprobantes;
            // The count and total cover every row, checked or not: 1234 rows show "1,234", and a
            // total of 1234.5 shows "1,234.50".
            txtComprobantesCuenta.Text = _comprobantes.Count.ToString("#,##0");
            txtTotalImporte.Text = _comprobantes.Select(f => f.Total).Sum().ToString("#,##0.00");

        }
    }
}
