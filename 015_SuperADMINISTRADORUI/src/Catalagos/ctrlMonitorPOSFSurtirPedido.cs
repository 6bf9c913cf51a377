/*
 * Lets the user review a list of sales documents and generate a service order for each one on the
 * server. Proceder asks for confirmation, copies the list into a pending queue and starts
 * GenerarOrdenServicio. That method sends one document at a time, and it sends the next one only
 * from the previous response callback. Each reply writes the resulting folio, or an error text,
 * into the item, which then moves from the pending list to the finished list. When the queue is
 * empty, the grid switches to the finished list and the busy indicator is cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlMonitorPOSFSurtirPedido : Popup
    {

        /// <summary>
        /// Documents supplied by the caller. They are shown in the grid on load and copied into the
        /// pending queue on each confirmed run.
        /// </summary>
        List<VentasMonitordeDocumentosEnProceso> _lista;

        public ctrlMonitorPOSFSurtirPedido(List<VentasMonitordeDocumentosEnProceso> lista)
        {
            InitializeComponent();
            _lista = lista;
            _listaPendiente = new List<VentasMonitordeDocumentosEnProceso>();


            this.Loaded += new RoutedEventHandler(ctrlMonitorPOSFSurtirPedido_Loaded);

            gridPedidos.TipoEntidadCaptura = typeof(VentasMonitordeDocumentosEnProceso);
            gridPedidos.TipoEntidadCapturaLista = typeof(ListaVentasMonitordeDocumentosEnProceso);

            btnProceder.Boton_Click += delegate(object s, EventArgs a)
            {
                // The count uses a group-separator format, so 1234 documents read as "1,234" under
                // an English culture.
                CajaAlerta.Mostrar(string.Format("Se van a Surtir {0} Pedidos, ¿Desea continuar?", _lista.Count.ToString("#,##0")), enumTipoAlerta.Exclamation, enumTipoSecuenciaBotones.Opcion, delegate(object _cas, EventArgs _cao)
                {
                    // Only the first option starts processing; any other choice does nothing here.
                    if (((enumTipoBotonAlerta)(_cas)) == enumTipoBotonAlerta.Opcion1)
                    {
                        busy_surtir_pedido.IsBusy = true;
                        // ToList makes a separate list, so removing processed items from the queue
                        // leaves _lista, and the grid that shows it, untouched.
                        _listaPendiente = _lista.ToList<VentasMonitordeDocumentosEnProceso>();
                        GenerarOrdenServicio();
                    }
                });
            };
            btnCancelar.Boton_Click += delegate(object s, EventArgs a)
            {
                this.Close();
            };
        }

        void ctrlMonitorPOSFSurtirPedido_Loaded(object sender, RoutedEventArgs e)
        {
            gridPedidos.FuenteDatos = _lista;
        }

        List<VentasMonitordeDocumentosEnProceso> _listaPendiente = new List<VentasMonitordeDocumentosEnProceso>();
        /// <summary>
        /// Filled in reply order; it becomes the grid source once every document has been handled.
        /// </summary>
        List<VentasMonitordeDocumentosEnProceso> _listaTerminados = new List<VentasMonitordeDocumentosEnProceso>();

        void GenerarOrdenServicio()
        {
            if (_listaPendiente.Count > 0)
            {
                // The head of the queue is always the next document sent.
                VentasMonitordeDocumentosEnProceso _item = _listaPendiente[0];
                // The document is serialized to JSON and Base64-encoded before it is posted as
                // strObj.
                string _objeto = Security.Base64Encode(JsonManager.ConvertObjectToJSON(_item));
                new AjaxRequest()
                {
                    Uri = "Ventas/GenerarOrdenesServicio",
                    Params = new Dictionary<string, object>()
                {
                   { "strObj", _objeto }    
                },
                    AjaxResponse = delegate(object _s, UploadStringCompletedEventArgs _a)
                    {
                        var response = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), _a.Result);
                        if (response.success)
                        {
                            // Takes the text after the first '|', so a reply of "OK|A-100" stores
                            // "A-100". The message must contain a '|' for index 1 to exist.
                            _item.SerieFolioDocumento2 = response.message.Split('|')[1];
                        }
                        else
                        {
                            // A failed document keeps its place in the run and shows the server
                            // message in the same column.
                            _item.SerieFolioDocumento2 = "Error: " + response.message;
                        }
                        // The item leaves the queue before the recursive call, so the chain ends
                        // once every document has had a reply.
                        _listaPendiente.Remove(_item);
                        _listaTerminados.Add(_item);
                        GenerarOrdenServicio();
                    }

                }.Request();
            }
            else
            {
                gridPedidos.FuenteDatos = _listaTerminados;
                busy_surtir_pedido.IsBusy = false;
                CajaAlerta.Mostrar("Termino", enumTipoAlerta.Satisfactoria, enumTipoSecuenciaBotones.Aceptar, delegate(object s, EventArgs a)
                {
                    // Proceder is hidden once the user acknowledges the final alert, so this popup
                    // instance cannot start another run.
                    btnProceder.Visibility = System.Windows.Visibility.Collapsed;
                });
            }
        }   

    }
}
