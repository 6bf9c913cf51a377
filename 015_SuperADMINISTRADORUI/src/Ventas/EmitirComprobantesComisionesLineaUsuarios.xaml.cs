/*
 * Lets the user split a commission amount (_importe) among users, one grid row per user, where
 * each row holds a percentage, an amount and a user. When a cell edit ends, whichever of
 * percentage or amount was typed is used to compute the other from _importe. When a row edit
 * starts, the percentage and amount still unassigned are recalculated and pre-filled. Aceptar
 * reads the grid rows, checks that there is at least one and that the percentages total 100, then
 * raises ClickAceptar with the list and closes.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class EmitirComprobantesComisionesLineaUsuarios : Popup
    {
        /// <summary>
        /// Column indexes passed to ObtenerControlColumna and compared against the column number
        /// that FinEdicionCelda reports.
        /// </summary>
        private const Int32 ColumnaPorcentaje = 0;
        private const Int32 ColumnaPorcentajeImporte = 1;
        private const Int32 ColumnaUsuario = 2;

        private Int32 _tipo;
        private Core.ListaComisionLineaUsuario _lista;
        private Decimal _importe;
        private String _strTipo;

        /// <summary>
        /// Both values are written only by CalcularTotales and read right after it in
        /// grdMovimientos_InicioEdicion.
        /// </summary>
        private Decimal _porcentajeRestante;
        private Decimal _porcentajeImporteRestante;

        public event EventHandler ClickAceptar;

        #region Constructores

        /// <summary>
        /// A tipo of 1 labels the popup for Vendedores and any other value for Trabajadores;
        /// importe is the total being split.
        /// </summary>
        public EmitirComprobantesComisionesLineaUsuarios(Int32 tipo, Core.ListaComisionLineaUsuario lista, Decimal importe)
        {
            InitializeComponent();
            _tipo = tipo;
            _lista = lista;
            _importe = importe;
            this.Loaded += new System.Windows.RoutedEventHandler(EmitirComprobantesComisionesLineaUsuarios_Loaded);
            grdMovimientos.TipoEntidadCaptura = typeof(Core.ComisionLineaUsuario);
            grdMovimientos.TipoEntidadCapturaLista = typeof(Core.ListaComisionLineaUsuario);
            grdMovimientos.FinEdicionCelda += new EventHandler(grdMovimientos_FinEdicionCelda);
            grdMovimientos.InicioEdicion += new EventHandler(grdMovimientos_InicioEdicion);
            btnCancelarUsuario.Boton_Click += (s, a) => this.Close();
            btnAceptarUsuario.Boton_Click += (s, a) =>
            {
                // The list is replaced with the grid's current rows first, so the checks and the
                // ClickAceptar subscribers see the edited data rather than the list given to the
                // constructor.
                _lista = grdMovimientos.ObtenerListaDatos();
                Validaciones((ss , aa) =>
                {
                    // Subscribers receive the edited list as the sender argument, not the popup.
                    if (ClickAceptar != null) ClickAceptar(_lista, new EventArgs());
                    this.Close();
                });
            };
            _strTipo = _tipo == 1 ? "Vendedores" : "Trabajadores";
        }

        private void EmitirComprobantesComisionesLineaUsuarios_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            grdMovimientos.FuenteDatos = _lista;            
            var tipo = ("Comisión para " + _strTipo);
            base.Title = tipo;
            base.Titulo = tipo;
            // With an importe of 1234.5 and tipo 1 the label reads "Comisión Vendedores 1,234.50".
            fsVendedoresTrabajadores.Etiqueta = "Comisión " + _strTipo + " " + _importe.ToString("#,##0.00");
            grdMovimientos.Foco(100);
        }

        /// <summary>
        /// The callback runs only when both checks pass; the alert handlers do nothing, so on
        /// failure the popup stays open for correction.
        /// </summary>
        private void Validaciones(EventHandler callback)
        {
            if (_lista.Count == 0)
            {
                CajaAlerta.Mostrar("Debe indicar al menos un renglon", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        return;
                    });
                return;
            }

            // The total is rounded to a whole number before the comparison, so three rows of 33.33
            // (99.99) pass, while a total of 99.4 rounds to 99 and is rejected.
            var suma = _lista.Select(f => f.Porcentaje).Sum();
            Int32 sumaConvert = Convert.ToInt32(suma);

            if (sumaConvert != 100)
            {
                CajaAlerta.Mostrar("Lo indicado no suma el 100%, reparta el porcentaje entre los usuario.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar,
                    (s, a) =>
                    {
                        return;
                    });
                return;
            }
            callback(true, new EventArgs());
        }

        private void grdMovimientos_FinEdicionCelda(object sender, EventArgs e)
        {
            // The grid sends an object array as sender, and its second element is the index of the
            // column whose edit ended.
            Int32 columna = Convert.ToInt32(((object[]) sender)[1]);
            Core.ComisionLineaUsuario item = (Core.ComisionLineaUsuario) grdMovimientos.ItemSeleccionado;
            Decimal valorTemporalPorcentaje = new Decimal(0);
            Decimal valorTemporalPorcentajeImporte = new Decimal(0);

            CajaTexto cajaPorcentaje = (CajaTexto) grdMovimientos.ObtenerControlColumna(ColumnaPorcentaje);
            CajaTexto cajaPorcentajeImporte = (CajaTexto) grdMovimientos.ObtenerControlColumna(ColumnaPorcentajeImporte);
            ComboText cmbUsuario = (ComboText) grdMovimientos.ObtenerControlColumna(ColumnaUsuario);

            if (columna == ColumnaPorcentaje)
            {
                if (Decimal.TryParse(cajaPorcentaje.Text, out valorTemporalPorcentaje))
                {
                    item.Porcentaje = valorTemporalPorcentaje;                    
                }

                // Example: with an importe of 500 and a percentage of 10, 500 / 100 * 10 = 50,
                // stored and shown as 50.00 after rounding through the "0.00" format.
                if (item.Porcentaje > Convert.ToDecimal("0.00"))
                {
                    item.PorcentajeImporte = Convert.ToDecimal((_importe / 100 * item.Porcentaje).ToString("0.00"));
                    cajaPorcentajeImporte.Text = item.PorcentajeImporte.ToString("0.00");                    
                }
            }

            if (columna == ColumnaPorcentajeImporte)
            {
                // The percentage box is read again here so that a value typed earlier in the same
                // row is kept in the item.
                if (Decimal.TryParse(cajaPorcentaje.Text, out valorTemporalPorcentaje))
                {
                    item.Porcentaje = valorTemporalPorcentaje;
                }

                if (Decimal.TryParse(cajaPorcentajeImporte.Text, out valorTemporalPorcentajeImporte))
                {
                    item.PorcentajeImporte = valorTemporalPorcentajeImporte;
                }
                if (item.PorcentajeImporte > Convert.ToDecimal("0.00"))
                {
                    var porcentaje = item.Porcentaje;

                    // The percentage is derived only while it is still zero, so a percentage
                    // already entered is never overwritten; with an importe of 500 and an amount
                    // of 125 it becomes 25.00.
                    if (porcentaje.ToString("0.00") == "0.00")
                    {
                        item.Porcentaje = Convert.ToDecimal((item.PorcentajeImporte * 100 / _importe).ToString("0.00"));
                        cajaPorcentaje.Text = item.Porcentaje.ToString("0.00");                        
                    }
                }
            }

            if (columna == ColumnaUsuario)
            {
                // A new Usuario is built from the combo's selection; Clave and Nombre are read
                // dynamically, so the selected item must expose them at runtime.
                item.Usuario = new SuperADMINISTRADOR.UI.Core.Usuario
                {
                    Id = cmbUsuario.SelectedId,
                    Clave = Convert.ToInt32(((dynamic)cmbUsuario.SelectedItem).Clave),
                    Nombre = ((dynamic)cmbUsuario.SelectedItem).Nombre
                };
            }
  
        }

        /// <summary>
        /// Example: with an importe of 1000 and one row at 60% and 600, the remainders are 40 and
        /// 400.
        /// </summary>
        private void CalcularTotales()
        {
            Core.ListaComisionLineaUsuario lista = grdMovimientos.ObtenerListaDatos();            
            Decimal suma = lista.Select(f => f.Porcentaje).Sum();
            Decimal sumaPorcentaje = lista.Select(f => f.PorcentajeImporte).Sum();
            _porcentajeRestante = Convert.ToDecimal("100.00") - suma;
            _porcentajeImporteRestante = _importe - sumaPorcentaje;
        }

        private void grdMovimientos_InicioEdicion(object sender, EventArgs e)
        {
            Core.ComisionLineaUsuario item = (Core.ComisionLineaUsuario)grdMovimientos.ItemSeleccionado;
            CajaTexto cajaPorcentaje = (CajaTexto)grdMovimientos.ObtenerControlColumna(ColumnaPorcentaje);
            CajaTexto cajaPorcentajeImporte = (CajaTexto)grdMovimientos.ObtenerControlColumna(ColumnaPorcentajeImporte);
            ComboText cmbUsuario = (ComboText)grdMovimientos.ObtenerControlColumna(ColumnaUsuario);
            CalcularTotales();
            // When no amount is left and this row has no percentage, the edit is cancelled and
            // focus moves to Aceptar, so no extra empty row is started.
            if (_porcentajeImporteRestante <= Convert.ToDecimal("0.00") && string.IsNullOrEmpty(cajaPorcentaje.Text))
            {
                grdMovimientos.TerminarEdicion(false);                
                btnAceptarUsuario.Foco(100);
                return;
            }

            // Pre-filling happens only when the amount box is empty, so a row that already has
            // values keeps them.
            if (string.IsNullOrEmpty(cajaPorcentajeImporte.Text))
            {
                item.Porcentaje = _porcentajeRestante;
                item.PorcentajeImporte = _porcentajeImporteRestante;
                cajaPorcentaje.Text = item.Porcentaje.ToString("0.00");
                cajaPorcentajeImporte.Text = item.PorcentajeImporte.ToString("#,##0.00");
            }            
        }
        #endregion
    }
}
