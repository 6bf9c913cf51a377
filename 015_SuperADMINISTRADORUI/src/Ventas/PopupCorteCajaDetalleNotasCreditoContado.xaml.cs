/*
 * Popup that lists credit notes for one cash cut (company, branch, cashier, date) and lets the
 * user mark and date them in a grid. The constructor stores the filters, takes any entries the
 * caller already had, and locks grid columns according to the receiving mode. On Loaded, a server
 * request fetches the notes, merges them into the caller's entries by IdVenta, and binds the
 * result to the grid. Accept returns a copy of the grid rows through CerroVentana, while cancel
 * returns null. The grid is filled only when the asynchronous response arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCorteCajaDetalleNotasCreditoContado : VelleLio.Silverlight.Controls.Popup
    {
        public event EventHandler CerroVentana;

        /// <summary>
        /// Filter values sent unchanged as the request parameters in ObtenerDatos.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        private int _idCajero;
        private DateTime _fecha;
        /// <summary>
        /// Entries supplied by the caller, which the server results are merged into. This list
        /// becomes the grid's data source.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado _detalleNota;
        /// <summary>
        /// Selects which check/date column pair the user may edit: columns 4–5 when true, and
        /// column 3 otherwise.
        /// </summary>
        private bool _recibe;

        public PopupCorteCajaDetalleNotasCreditoContado(int idEmpresa, int idSucursal, int idCajero, DateTime fecha, object detalle, bool recibe)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            _idCajero = idCajero;
            _fecha = fecha;
            _recibe = recibe;
            // When not receiving, columns 4 and 5 lose their check and date editors, and columns 4
            // through 9 become read-only. When receiving, only column 3 loses them.
            if (!_recibe)
            {
                gridDetalle.Columnas[4].HabilitarColumnaCheck = false;
                gridDetalle.Columnas[4].HabilitarColumnaFecha = false;
                gridDetalle.Columnas[5].HabilitarColumnaCheck = false;
                gridDetalle.Columnas[5].HabilitarColumnaFecha = false;
                gridDetalle.Columnas[5].TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.Solo_Lectura;
                gridDetalle.Columnas[4].TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.Solo_Lectura;
                gridDetalle.Columnas[5].TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.Solo_Lectura;
                gridDetalle.Columnas[6].TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.Solo_Lectura;
                gridDetalle.Columnas[7].TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.Solo_Lectura;
                gridDetalle.Columnas[8].TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.Solo_Lectura;
                gridDetalle.Columnas[9].TipoColumna = VelleLio.Silverlight.Controls.Core.enumTipoColumna.Solo_Lectura;
            }
            else
            {
                gridDetalle.Columnas[3].HabilitarColumnaCheck = false;
                gridDetalle.Columnas[3].HabilitarColumnaFecha = false;
            }

            Titulo = "Relación de Notas de Crédito de Contado";
            fs.Etiqueta = "Relación de Notas de Crédito de Contado";
            // An explicit cast, so a detalle of any other type throws InvalidCastException. A null
            // value is handled later by UnirListas.
            _detalleNota = (SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado)detalle;
            Loaded += new RoutedEventHandler(PopupCorteCajaDetalleFacturasCredito_Loaded);
        }

        private void PopupCorteCajaDetalleFacturasCredito_Loaded(object sender, RoutedEventArgs e)
        {
            // Only starts the request. Rows appear when the response handler sets FuenteDatos.
            ObtenerDatos();

            btnCancelar.Boton_Click += new System.EventHandler(btnCancelar_Boton_Click);
            gridDetalle.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.CorteCajaDetalleNotaCreditoContado);
            // ObtenerLista casts the grid data to this list type, so these settings must stay
            // consistent with it.
            gridDetalle.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado);
            gridDetalle.CeldaCheckClic += new EventHandler(gridDetalle_CeldaCheckClic);
            btnAceptar.Boton_Click += new System.EventHandler(btnAceptar_Boton_Click);
            lblExportarExcel.Hipervinculo_onClick += (s, a) => { gridDetalle.Exportar("Notas de Credito de Contado"); ; };
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
        }

        private void gridDetalle_CeldaCheckClic(object sender, EventArgs e)
        {
            // The sender is an object array: index 1 holds the column number and index 2 the check
            // control that was clicked.
            int columna = (int)((object[])sender)[1];
            // When an enabled check in column 3 is clicked, focus moves to the text box in column
            // 9.
            if (columna == 3 && ((VelleLio.Silverlight.Controls.CajaCheck)((object[])sender)[2]).IsEnabled)
            {
               (((VelleLio.Silverlight.Controls.CajaTexto)gridDetalle.ObtenerControlColumna(9))).Foco(10);
            }
        }

        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            // Disables again the editors that the constructor locked for each mode. In receiving
            // mode it also focuses column 4 and makes the column 5 receipt date mandatory, with
            // its error text.
            if (!_recibe)
            {
                ((VelleLio.Silverlight.Controls.CajaCheck)gridDetalle.ObtenerControlColumna(4)).IsEnabled = false;
                ((VelleLio.Silverlight.Controls.ctrlFecha)gridDetalle.ObtenerControlColumna(5)).IsEnabled = false;
            }
            else
            {
                ((VelleLio.Silverlight.Controls.CajaCheck)gridDetalle.ObtenerControlColumna(3)).IsEnabled = false;
                ((VelleLio.Silverlight.Controls.CajaCheck)gridDetalle.ObtenerControlColumna(4)).Foco(10);
                ((VelleLio.Silverlight.Controls.ControlBase)((VelleLio.Silverlight.Controls.ctrlFecha)gridDetalle.ObtenerControlColumna(5))).EsObligatorio = true;
                ((VelleLio.Silverlight.Controls.ControlBase)((VelleLio.Silverlight.Controls.ctrlFecha)gridDetalle.ObtenerControlColumna(5))).TextoObligatorio = "Debe de indicar la fecha de recepción.";
            }
            // If column 7 holds no date value, its text is blanked so the row shows an empty date
            // rather than leftover text.
            if (!((VelleLio.Silverlight.Controls.ctrlFecha)gridDetalle.ObtenerControlColumna(7)).Fecha.HasValue)
            {
                ((VelleLio.Silverlight.Controls.ctrlFecha)gridDetalle.ObtenerControlColumna(7)).Text = "";
            }
        }

        private void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            // Accepting with no rows gives listeners null, the same as cancelling.
            if (gridDetalle.ObtenerTotalRegistros() > 0)
                CerroVentana(ObtenerLista(), new EventArgs());
            else
                CerroVentana(null, new EventArgs());
        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            Close();
            CerroVentana(null, new EventArgs());
        }

        private void ObtenerDatos()
        {
            // The response handler switches the busy indicator off again.
            busy.IsBusy = true;
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "Ventas/ObtenerDetallesNotasCreditoContado",
                Params = new Dictionary<string, object>
                {
                    {"idEmpresa", _idEmpresa},
                    {"idSucursal", _idSucursal},
                    {"idCajero", _idCajero},
                    {"fecha", _fecha.ToString("dd-MM-yyyy")},
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    // The response text is deserialized directly into the list type.
                    SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado det = (SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado), a.Result);
                    UnirListas(det);

                    // Binds the merged list rather than only the server response, so the caller's
                    // entries stay visible.
                    gridDetalle.FuenteDatos = _detalleNota;
                }
            }.Request(null);
        }

        private object ObtenerLista()
        {
            // A new list is returned, but it holds the same row objects the grid edited.
            SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado det = new SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado();
            foreach (SuperADMINISTRADOR.UI.Core.CorteCajaDetalleNotaCreditoContado d in (SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado)gridDetalle.ObtenerListaDatos())
            {
                det.Add(d);
            }
            return det;
        }

        /// <summary>
        /// Adds only rows whose IdVenta is not already present, so existing entries keep their
        /// edits. Example: existing {10}, server {10, 11} gives {10 (existing), 11}. A repeated
        /// IdVenta within the server response is also skipped, because the list grows as rows are
        /// added.
        /// </summary>
        private void UnirListas(dynamic det)
        {
            if (_detalleNota == null)
            {
                // Needed when the caller passed null, so the first response can still be merged.
                _detalleNota = new SuperADMINISTRADOR.UI.Core.ListaCorteCajaDetalleNotaCreditoContado();
            }
            foreach (SuperADMINISTRADOR.UI.Core.CorteCajaDetalleNotaCreditoContado punto in det)
            {
                if (_detalleNota.Where(P => P.IdVenta == punto.IdVenta).Count()==0)
                {
                    _detalleNota.Add(punto);
                }
            }
        }


    }
}
