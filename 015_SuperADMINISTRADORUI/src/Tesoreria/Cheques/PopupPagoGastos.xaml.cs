/*
 * A popup that asks the server for a supplier's expenses, shows them in a grid with check boxes
 * and keeps a label with the total of the checked rows. The constructor wires every handler, and
 * the Loaded event starts the fetch. The Generate button joins the checked ids into a comma list,
 * adds up their totals and closes the popup. The Closed handler then raises CerroVentana. Its
 * sender is an object[] of total and ids after a successful Generate, or an empty string
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Navigation;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Linq;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Compras;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class PopupPagoGastos : Popup
    {
        private int _tipo;
        /// <summary>
        /// Comma-separated ids of the checked expenses, built by Generate; checked ids 4 and 9 give
        /// "4,9".
        /// </summary>
        private string _idsDetalles = "";
        /// <summary>
        /// Becomes true only when Generate found at least one checked row, and decides which
        /// payload the Closed handler sends.
        /// </summary>
        private bool _esAceptar;
        private int _empresa;
        private int _sucursal;
        private int _idProveedor;
        private string _nombreProveedor = "";
        /// <summary>
        /// Sum of Total over the checked rows at the moment Generate was clicked.
        /// </summary>
        private decimal _total;
        /// <summary>
        /// Comma-separated ids supplied by the caller, sent to the server and used to pre-check
        /// matching rows.
        /// </summary>
        private string _ids ;
        
        /// <summary>
        /// The sender argument carries the result rather than this popup, so subscribers must cast
        /// it.
        /// </summary>
        public event System.EventHandler CerroVentana;
        //Constructor
        public PopupPagoGastos(int emp, int suc, ProveedorDTO prov, string ids = "")
        {
            InitializeComponent();
            _empresa = emp;
            _sucursal = suc;
            _idProveedor = prov.Id;
            _nombreProveedor = prov.Nombre;
            _ids = ids;
            this.Titulo = "Gastos del proveedor: " + prov.Nombre;
            // The ListaGasto cast on ObtenerListaDatos below relies on these capture types.
            gridGastos.TipoEntidadCaptura = typeof(Gasto);
            gridGastos.TipoEntidadCapturaLista = typeof(ListaGasto);

            chkTodos.Click += new EventHandler(chkTodos_Click);

            Loaded += new RoutedEventHandler(PopupPagoGastos_Loaded);
            Closed += new EventHandler(PopupEditarEncabezadoMovimiento_Closed);
            gridGastos.CeldaCheckClic += new EventHandler(gridComprobantes_CeldaCheckClic);

            btnCancelar.Boton_Click += (s, a) =>
            {
                Close();
            };
            btnGenerar.Boton_Click += (s, a) =>
            {
                // Reset before scanning so repeated clicks do not add to the previous result.
                _total = 0;
                var lista = (ListaGasto)gridGastos.ObtenerListaDatos();
                _idsDetalles = "";
                if (lista.Count > 0)
                {
                    foreach (var item in lista)
                    {
                    if (item.Seleccionado)
                        {
                            _idsDetalles = _idsDetalles + item.Id.ToString() + ",";
                            _total += item.Total;
                        }
                    }
                    if (!string.IsNullOrEmpty(_idsDetalles))
                    {
                        // Drops the trailing comma, so "4,9," becomes "4,9".
                        _idsDetalles = _idsDetalles.Substring(0, _idsDetalles.Length - 1);
                        // Set before Close so the Closed handler reports the selection instead of
                        // a cancel.
                        _esAceptar = true;
                        Close();
                        return;
                    }
                    else
                    {
                        // Nothing was checked: the popup stays open and _esAceptar stays false.
                        CajaAlerta.Mostrar("¡para poder generar debe de seleccionar por lo menos un registro.!", enumTipoAlerta.Info, enumTipoSecuenciaBotones.Ninguno, (sss, eee) =>
                        {
                            return;
                        });
                    }

                }
            };
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        private void PopupPagoGastos_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerGastos();
        }

        /// <summary>
        /// Sets every row's flag to the same value while summing the checked totals, then reassigns
        /// the list so the grid redraws the boxes.
        /// </summary>
        void SeleccionarDetalle(bool seleccionar)
        {
            decimal select = 0;
            var lista = (ListaGasto)gridGastos.ObtenerListaDatos();
            foreach (var item in lista)
            {
                item.Seleccionado = seleccionar;
                if (item.Seleccionado)
                    select += item.Total;
            }
            gridGastos.FuenteDatos = lista;
            // The format gives grouped thousands and two decimals; 1234.5 shows as "1,234.50".
            lblValSeleccionado.Text = select.ToString("#,##0.00");
        }

        /// <summary>
        /// Recomputes the whole sum from the grid list instead of adjusting by the clicked row, so
        /// the label cannot drift from the grid.
        /// </summary>
        void sumarSeleccionado()
        {
            decimal select = 0;
            var lista = (ListaGasto)gridGastos.ObtenerListaDatos();
            foreach (var item in lista)
            {
                if (item.Seleccionado)
                    select += item.Total;
            }
            lblValSeleccionado.Text = select.ToString("#,##0.00");
        }

        private void ObtenerGastos()
        {
            var ar = new AjaxRequest();
            ar.Uri = "Tesoreria/ObtenerGastosProveedor";
            ar.Params = new Dictionary<string, object>();
            ar.Params.Add("idEmpresa", _empresa);
            ar.Params.Add("idSucursal", _sucursal);
            ar.Params.Add("idProveedor", _idProveedor);
            ar.Params.Add("ids", _ids);
            ar.AjaxResponse = (ss, aa) =>
            {
                // The JSON reply wraps the payload: message holds Base64 text that decodes to the
                // JSON of a ListaGasto.
                var res = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                ListaGasto lista = (ListaGasto)JsonManager.ConvertJsonToObject(typeof(ListaGasto), VelleLio.Base.Security.EncryptionHelper.Base64Decode(res.message));
                List<string> ids = new List<string>(); 
                // Pre-checking runs only when the caller gave ids; otherwise rows keep the flag
                // they were deserialized with.
                if (!string.IsNullOrEmpty(_ids))
                {
                    foreach (var item in _ids.Split(','))
                    {
                        ids.Add(item);
                    }
                    foreach (var _g in lista)
                    {
                        bool add = false;
                        if (ids.Count > 0)
                        {
                            // Compares each row's Id as text with the split tokens; with _ids
                            // "3,7" rows 3 and 7 are checked and every other row is unchecked.
                            add = ids.Where(f => f == _g.Id.ToString()).ToList().Count > 0;
                        }
                        _g.Seleccionado = add;
                    }
                }
                _total = 0;
                _idsDetalles = "";
                if (lista.Count > 0)
                {
                    gridGastos.FuenteDatos = lista;
                    //Calcular totales
                    lblTotales.Text = lista.Sum(p => p.Total).ToString("#,##0.00");

                    chkTodos.Foco(0);
                }
                else
                {
                    // With no rows the alert callback still assigns the empty list and zeroes both
                    // labels and the select-all box.
                    CajaAlerta.Mostrar("No se encontro ningun gasto disponible para el proveedor = , " +
                        " ¡Revisar si no fueron usados en otro cheque.!", enumTipoAlerta.Info, 
                        enumTipoSecuenciaBotones.Ninguno, (sss, eee) =>
                        {
                            gridGastos.FuenteDatos = lista;
                            lblTotales.Text = "0.00";
                            lblValSeleccionado.Text = "0.00";
                            chkTodos.IsChecked = false;
                        });
                }
            };
            ar.Request();
        }

        private void PopupEditarEncabezadoMovimiento_Closed(object sender, System.EventArgs e)
        {
            if (CerroVentana != null)
            {
                if (_esAceptar)
                    CerroVentana(new object[] { _total, _idsDetalles }, new EventArgs());
                else
                    CerroVentana("", new EventArgs());
            }
        }
        private void RequestManager_FormComplete(object sender, System.EventArgs e)
        {
            lblValSeleccionado.Text = "0.00";
        }
        private void gridComprobantes_CeldaCheckClic(object sender, System.EventArgs e)
        {
            // The grid passes an object[] as sender with an int id at index 0; any other shape
            // makes these casts throw.
            var id = (object[])sender;
            var idCaptura = (int)id[0];
            sumarSeleccionado();

        }
        private void chkTodos_Click(object sender, System.EventArgs e)
        {
            // Applies the box's new state to every row, so checking it selects all rows and
            // unchecking it clears them all.
            SeleccionarDetalle(chkTodos.IsChecked);
        }
        private void btnBuscar_Boton_Click(object sender, System.EventArgs e)
        { 
        }
    }
}
