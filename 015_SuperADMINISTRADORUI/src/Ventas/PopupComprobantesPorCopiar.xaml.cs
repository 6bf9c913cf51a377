using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupComprobantesPorCopiar : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Set only by the Aceptar button, so any other way of closing reports false to the
        /// listener.
        /// </summary>
        private bool _esAceptar;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobante;
        private int _idCliente;
        public event EventHandler CerroVentana;

        /// <summary>
        /// The four ids are kept only to filter the load request, and the busy indicator stays on
        /// until that request's response arrives.
        /// </summary>
        public PopupComprobantesPorCopiar(int idEmpresa, int idSucursal, int idTipoComprobante, int idCliente)
        {
            InitializeComponent();
            busy_comprobantes_pendientes.IsBusy = true;

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idTipoComprobante = idTipoComprobante;
            _idCliente = idCliente;

            // The list is requested once the popup has loaded, not in the constructor.
            this.Loaded += (s, a) => { ObtenerComprobantesPendientesPorCopiar(); };
            this.Closed += (s, a) => { CerrarVentana(); };
            gridComprobantes.ImagenCeldaClic += new System.EventHandler(gridComprobantes_ImagenCeldaClic);
            // The flag is set before Close so the Closed handler, which builds the result, already
            // sees it.
            btnAceptar.Boton_Click += (s, a) => { _esAceptar = true; base.Close(); };

            gridComprobantes.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.Venta);
            gridComprobantes.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaVenta);

            chkNinguno.Click += new System.EventHandler(chkNinguno_Click);
            chkTodos.Click += new System.EventHandler(chkTodos_Click);
        }

        private void chkTodos_Click(object sender, EventArgs e)
        {
            if (!chkTodos.IsChecked)
                chkTodos.IsChecked = true;
            chkNinguno.IsChecked = false;
            SeleccionarComprobantes(true);
        }

        private void chkNinguno_Click(object sender, EventArgs e)
        {
            if (!chkNinguno.IsChecked)
                chkNinguno.IsChecked = true;
            chkTodos.IsChecked = false;
            SeleccionarComprobantes(false);
        }

        private void gridComprobantes_ImagenCeldaClic(object sender, System.EventArgs e)
        {
            CajaAlerta.Mostrar("¿Esta seguro de marcar como copiado?", enumTipoAlerta.Confirmacion, enumTipoSecuenciaBotones.Personalizada, new EventHandler((ss, aa) =>
            {
                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                {
                    // The sender is an object array whose first element is the row number, which
                    // the code treats as 1-based: a value of 3 reads and removes list element 2.
                    int index = int.Parse(((object[])sender)[0].ToString());
                    Core.ListaVenta _listaComprobantes = gridComprobantes.ObtenerListaDatos();
                    long _idComprobante = _listaComprobantes[index - 1].Id;
                    // The request has no response handler, and the row is removed right after it
                    // is sent.
                    MarcarComprobanteComoCopiado(_idComprobante);
                    _listaComprobantes.RemoveAt(index - 1);
                    // The changed list is assigned back to the grid so the removed row disappears.
                    gridComprobantes.FuenteDatos = _listaComprobantes;
                }
            }));
        }

        private void SeleccionarComprobantes(bool seleccionar)
        {
            // If the grid returns null, the loop is skipped and null is assigned back.
            Core.ListaVenta _lista = (Core.ListaVenta)gridComprobantes.ObtenerListaDatos();
            if (_lista != null)
                foreach (Core.Venta _item in _lista)
                    _item.Seleccionado = seleccionar;
            gridComprobantes.FuenteDatos = _lista;
        }

        private void MarcarComprobanteComoCopiado(long idComprobante)
        {
            AjaxRequest _request = new AjaxRequest();
            _request.Uri = "Ventas/MarcarComprobanteComoCopiado";
            _request.Params = new Dictionary<string, object>();
            _request.Params.Add("idComprobante", idComprobante);
            _request.Request();
        }

        private void CerrarVentana()
        {
            // The sender is an object array of the accept flag and the selected list, so
            // subscribers must cast it to read the result.
            CerroVentana(new object[] { _esAceptar, ObtenerComprobantesSeleccionados() }, new EventArgs());
        }

        private void ObtenerComprobantesPendientesPorCopiar()
        {
            AjaxRequest _request = new AjaxRequest();
            _request.Uri = "Ventas/ObtenerComprobantesPendientesPorCopiar";
            _request.Params = new Dictionary<string, object>();
            _request.Params.Add("idEmpresa", _idEmpresa);
            _request.Params.Add("idSucursal", _idSucursal);
            _request.Params.Add("idTipoComprobante", _idTipoComprobante);
            _request.Params.Add("idCliente", _idCliente);
            _request.AjaxResponse += (s, a) =>
            {
                SuperADMINISTRADOR.UI.Core.ListaVenta _lista = (SuperADMINISTRADOR.UI.Core.ListaVenta)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaVenta), a.Result);
                gridComprobantes.FuenteDatos = _lista;
                busy_comprobantes_pendientes.IsBusy = false;
                // Row 1 is the first row in the grid's 1-based numbering.
                if (_lista.Count > 0)
                    gridComprobantes.SeleccionarRenglon(1);
                else
                    CajaAlerta.Mostrar("No se encontraron Comprobantes pendientes.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Aceptar, new EventHandler((x, y) => { base.Close(); }));
            };
            _request.Request();
        }

        private SuperADMINISTRADOR.UI.Core.ListaVenta ObtenerComprobantesSeleccionados()
        {
            SuperADMINISTRADOR.UI.Core.ListaVenta _lista = (SuperADMINISTRADOR.UI.Core.ListaVenta)gridComprobantes.ObtenerListaDatos();
            // The selected Venta objects are copied into a new ListaVenta. The caller gets its own
            // list holding the same items, not the grid's list.
            var _listaSeleccionados = _lista.Where(P => P.Seleccionado).Cast<SuperADMINISTRADOR.UI.Core.Venta>().ToList();
            SuperADMINISTRADOR.UI.Core.ListaVenta _listaResultado = new SuperADMINISTRADOR.UI.Core.ListaVenta();
            foreach (SuperADMINISTRADOR.UI.Core.Venta _item in _listaSeleccionados)
                _listaResultado.Add(_item);
            return _listaResultado;
        }
    }
}
