/*
 * Shows a popup where the user edits, in a grid, the list of earlier-day deposits for one cash
 * cut, and can print them. The constructor stores the list, cut id, date and type. The Loaded
 * handler wires the grid and button events and then binds the list. When column 5 of a row
 * finishes editing, the current row's branch, bank and account are rebuilt from the combos in
 * columns 0 to 2. Picking a bank reloads the account combo for that bank. Closing raises
 * CerroVentana with the grid's data and whether Aceptar was pressed.
 */
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using System.Linq;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class PopupCorteCajaDepositosDiasAnteriores : Popup
    {
        /// <summary>
        /// The grid's selected row, cast to the deposit type; the edit handlers read and write this
        /// row.
        /// </summary>
        public CorteCajaDepositoDiaAnterior DepositoActual
        {
            get
            {
                return (CorteCajaDepositoDiaAnterior)gridDetalle.ItemSeleccionado;
            }
        }
        /// <summary>
        /// Raised from Closed with a two-element object array as sender: the grid's deposit list,
        /// then the accept flag.
        /// </summary>
        public event EventHandler CerroVentana;

        /// <summary>
        /// Set to true only by the Aceptar button, so closing any other way reports false.
        /// </summary>
        private bool _esAceptar;
        private long _idCorte;
        private DateTime _fechaCorte = DateTime.Today;
        private ListaCorteCajaDepositoDiaAnterior _depositosDiasAnteriores;
        private int _tipo;

        public PopupCorteCajaDepositosDiasAnteriores(ListaCorteCajaDepositoDiaAnterior depositosDiasAnteriores, long idCorte, DateTime fechaCorte, int tipo)
        {
            InitializeComponent();

            gridDetalle.TipoEntidadCaptura = typeof(CorteCajaDepositoDiaAnterior);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCorteCajaDepositoDiaAnterior);

            // A null list is replaced by an empty one so the grid always has a source to bind.
            _depositosDiasAnteriores = (depositosDiasAnteriores == null) ? new ListaCorteCajaDepositoDiaAnterior() : depositosDiasAnteriores;
            _idCorte = idCorte;
            _tipo = tipo;
            _fechaCorte = fechaCorte;

            this.Loaded += PopupCorteCajaDepositosDiasAnteriores_Loaded;
        }

        private void PopupCorteCajaDepositosDiasAnteriores_Loaded(object sender, RoutedEventArgs e)
        {
            gridDetalle.ElementoSeleccionadoCombo += new System.EventHandler(gridDetalle_ElementoSeleccionadoCombo);
            gridDetalle.DespuesEliminarRegistro += (s, a) => ColocarTotales();
            gridDetalle.FinEdicionRenglon += (s, a) => 
            {
                // After each row edit the account combo in column 2 is emptied, so it has no items
                // until a bank is chosen and RecargarCuentasBancarias refills it.
                ComboText cboCuentasBancarias = (ComboText)gridDetalle.ObtenerControlColumna(2);
                cboCuentasBancarias.ItemsSource = new ListaConsultaGenerica();

                ColocarTotales();
            };
            gridDetalle.InicioEdicion += new System.EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);

            btnCancelar.Boton_Click += (s, a) => this.Close();
            btnAceptar.Boton_Click += (s, a) => { _esAceptar = true; this.Close(); };
            btnImprimirDepositos.Boton_Click += new System.EventHandler(btnImprimir_Boton_Click);
            // Fires on every close, whether by Aceptar, Cancelar or otherwise; the accept flag
            // tells the subscriber which one it was.
            this.Closed += (s, a) => CerroVentana(new object[] { gridDetalle.ObtenerListaDatos(), _esAceptar }, new EventArgs());

            ColocarTotales();
            // Printing needs a saved cut, so the button is disabled while the cut id is 0.
            btnImprimirDepositos.IsEnabled = _idCorte == 0 ? false : true;

            if (_depositosDiasAnteriores == null)
                _depositosDiasAnteriores = new ListaCorteCajaDepositoDiaAnterior();
            gridDetalle.FuenteDatos = _depositosDiasAnteriores;
        }

        private void btnImprimir_Boton_Click(object sender, EventArgs e)
        {
            ServiciosImpresionGenerica _servicios = new ServiciosImpresionGenerica();
            // Both ends of the range are the cut date, so the printed range covers a single day.
            string fecha = _servicios.ObtenerRangoFechas(_fechaCorte, _fechaCorte, 0, false);

            busy_corte_supervisor.IsBusy = true;
            // The request sends the print parameters to the server; its response clears the busy
            // indicator and opens the report viewer.
            new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosCorteGeneralDepositosDiasAnteriores",
                Params = new Dictionary<string, object>
                     {  
                         { "idCorteCajaGeneral", _idCorte },
                         { "fecha", fecha},
                         { "tipo", _tipo },
                         { "fechaPendiente", _fechaCorte.ToString("dd-MM-yyyy") }
                     },
                AjaxResponse = (s, a) =>
                {
                    busy_corte_supervisor.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                }
            }.Request();
        }

        void gridDetalle_InicioEdicion(object sender, System.EventArgs e)
        {
            // When the date column shows the text checked here, it is prefilled with the cut date
            // in dd/MM/yyyy form.
            if (((ctrlFecha)gridDetalle.ObtenerControlColumna(3)).Text == "01/01/1")
            {
                ((ctrlFecha)gridDetalle.ObtenerControlColumna(3)).Text = _fechaCorte.ToString("dd/MM/yyyy");
            }
        }

        void gridDetalle_FinEdicionCelda(object sender, System.EventArgs e)
        {
            // The sender is an object array: the edited element at index 0 and the column index at
            // index 1.
            int columna = int.Parse(((object[])sender)[1].ToString());
            UIElement elemento = (UIElement)((object[])sender)[0];

            //Valida que columna se esta editando para efectuar la accion correspondiente
            if (columna == 5)
            {
                // A SelectedId of 0 or less means nothing is chosen and the property becomes null.
                // Otherwise a new object is built from the id and the Nombre of the selected item,
                // which is read dynamically. The same rule applies to the bank and the account
                // below.
                DepositoActual.Sucursal = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId <= 0
                    ? null
                    : new SucursalDTO
                    {
                        Id = ((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedId,
                        Nombre = ((dynamic)((ComboText)gridDetalle.ObtenerControlColumna(0)).SelectedItem).Nombre
                    };

                DepositoActual.Banco = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId <= 0
                    ? null
                    : new Banco
                    {
                        Id = ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId,
                        Nombre = ((dynamic)((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedItem).Nombre
                    };

                DepositoActual.CuentaBancaria = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId <= 0
                    ? null
                    : new CuentaBancaria
                    {
                        Id = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId,
                        Nombre = ((dynamic)((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedItem).Nombre
                    };
            }
        }

        void gridDetalle_ElementoSeleccionadoCombo(object sender, EventArgs e)
        {
            // Only the combo whose NombreEntidad is "Banco" triggers the account reload.
            if (((ComboText)sender).NombreEntidad == "Banco")
            {
                RecargarCuentasBancarias(((ComboText)sender).SelectedId);
            }
        }

        private void RecargarCuentasBancarias(int idBanco)
        {
            // With no bank chosen (id 0 or less), the account combo is left as it is.
            if (idBanco > 0)
            {
                ComboText cboCuentasBancarias = (ComboText)gridDetalle.ObtenerControlColumna(2);

                cboCuentasBancarias.Recargar("entidad.Banco.Id=" + idBanco,
                    (s, a) =>
                    {
                        // After the reload, the current row's stored account is selected again so
                        // an existing row keeps its account.
                        if (DepositoActual.CuentaBancaria != null)
                            cboCuentasBancarias.SelectedId = DepositoActual.CuentaBancaria.Id;
                    }, null, "0");
            }
        }

        public void ColocarTotales()
        {
            // The sum waits 500 ms and reads the grid's list only when the timer fires. For
            // example, amounts 1500 and 250.5 show "Total Importe: 1,750.50" under a culture that
            // uses a comma for thousands and a point for decimals.
            Tools.TimerUnaSolaVez(500, (s, a) =>
            {
                ListaCorteCajaDepositoDiaAnterior depositos = gridDetalle.ObtenerListaDatos();

                // If the grid returns no list, the label keeps its previous text.
                if (depositos != null)
                {
                    lblTotalImporte.Text = string.Concat("Total Importe: ", depositos.Sum(P => P.Importe).ToString("#,##0.00"));
                }
            });
        }
    }
}
