/*
 * Shows a popup listing the purchase documents related to one purchase, and reports which one the
 * user picked. The constructor wires the grid and buttons, then posts the company, branch,
 * document type, series, folio and purchase id to "Compras/ObtenerComprobantesRelacionados". The
 * JSON reply fills the grid. A click on a column-2 link stores that row in _vr and closes the
 * popup. Closing by any path raises CerroVentana with _vr as sender, so subscribers get null when
 * nothing was picked.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupRelacionesComprobantes : Popup
    {
        public PopupRelacionesComprobantes(int idEmpresa, int idSucursal, int idTipoCom, string serie, long folio, long idCompra)
        {
            InitializeComponent();
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idTipoCom = idTipoCom ;
            _serie = serie;
            _folio = folio;

            // The busy indicator stays on until the server reply arrives and the response delegate
            // clears it.
            busy.IsBusy = true;
            grdDetalle.TipoEntidadCaptura = typeof(CompraRelacionada);
            grdDetalle.TipoEntidadCapturaLista = typeof(ListaCompraRelacionada);
            grdDetalle.HipervinculoCeldaClic += new EventHandler(grdDetalle_HipervinculoCeldaClic);
            btnCancelar.Boton_Click += delegate(object s, EventArgs a) { this.Close(); };

            this.Closed += new EventHandler(PopupRelacionesComprobantes_Closed);

            AjaxRequest peticion = new VelleLio.Silverlight.Base.AjaxRequest()
            {
                Uri = "Compras/ObtenerComprobantesRelacionados",
                Params = new Dictionary<string, object>()
								{
									{"idEmpresa", idEmpresa},
									{"idSucursal", idSucursal },
									{"idTipoCom", idTipoCom },
									{"serie", serie },
									{"folio", folio },
									{"idCompra", idCompra }
                                }   ,
                AjaxResponse = delegate(object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    busy.IsBusy = false;
                    // The reply text is deserialized as a whole list, and the result is bound to
                    // the grid even when it is empty.
                    ListaCompraRelacionada listaRegresa = (ListaCompraRelacionada)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaCompraRelacionada), a.Result);
                    grdDetalle.FuenteDatos = listaRegresa;
                    // With no related documents, the alert's dismissal callback closes the popup,
                    // so CerroVentana fires with a null _vr.
                    if (listaRegresa.Count == 0)
                    {
                        CajaAlerta.Mostrar("No se encontraron registros relacionados a este Comprobante.", enumTipoAlerta.Informativo, enumTipoSecuenciaBotones.Eliminar, delegate(object Ss, EventArgs aa) { this.Close(); });
                    }
                }
            };
            peticion.Request(null, null);
        }

        void PopupRelacionesComprobantes_Closed(object sender, EventArgs e)
        {
            if (CerroVentana != null)
            {
                // The chosen row travels as the event's sender rather than in the EventArgs, so
                // handlers must cast sender to CompraRelacionada and check for null.
                CerroVentana(_vr, new EventArgs());
            }
        }

        void grdDetalle_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            // The grid passes an object array as sender: element 0 is the row index and element 1
            // is the clicked column.
            int idx = (int)((object[])sender)[0];
            int col = (int)((object[])sender)[1];
            switch (col)
            {
                // Only links in column 2 pick a row; clicks in other columns fall through the
                // switch and do nothing.
                case 2:
                    grdDetalle.SeleccionarRenglon(idx, false, false, false,false,true,false);
                    // The row is selected first so that ItemSeleccionado points at the clicked row
                    // before it is read.
                    _vr = (CompraRelacionada)grdDetalle.ItemSeleccionado;
                    this.Close();
                    break;
            }
        }

        int _idEmpresa;
        int _idSucursal;
        int _idTipoCom;
        string _serie;
        long _folio;

        /// <summary>
        /// Holds the picked row; it stays null unless a column-2 link was clicked before closing.
        /// </summary>
        CompraRelacionada _vr;
        public event EventHandler CerroVentana;
    }
}
