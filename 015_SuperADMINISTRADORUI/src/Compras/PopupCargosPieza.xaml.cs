/*
 * Shows a grid with one editable freight-charge row per selected purchase line and returns the
 * rows as JSON when the user accepts. The Loaded handler builds a row for each index in the
 * position list, copying the article, description and first quantity, with zero amounts. Editing a
 * cell multiplies pieces by the typed charge, divides by 1000, and stores the result as the row's
 * amount. On close after Accept, the handler adds up the row totals into the running fields and
 * raises CerrarCargoPieza with the serialized list as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupCargosPieza : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Set by whichever button closes the popup, so the Closed handler can tell Accept from
        /// Cancel.
        /// </summary>
        private bool _esAceptar = false;
        private SuperADMINISTRADOR.UI.Core.ListaCompraDetalle _compras;
        private SuperADMINISTRADOR.UI.Core.OtroCargoCompra _cargo;
        private List<int> _posiciones;
        /// <summary>
        /// Running total, added to both in Loaded and on an accepted close.
        /// </summary>
        private decimal _impTon = 0;
        /// <summary>
        /// Starts from the constructor value; an accepted close adds each row's ImportePorKilo
        /// times Piezas.
        /// </summary>
        private decimal _unidades = 0;
        public event EventHandler CerrarCargoPieza;

        public PopupCargosPieza(List<int> posiciones, SuperADMINISTRADOR.UI.Core.ListaCompraDetalle compras, SuperADMINISTRADOR.UI.Core.OtroCargoCompra cargo, decimal unidades, bool UM = false)
        {
            InitializeComponent();

            _compras = compras;
            _posiciones = posiciones;
            _cargo = cargo;
            _unidades = unidades;

            // Only the headers of columns 1 and 2 change; the calculations read the same columns
            // either way.
            if (UM)
            {
                gridArticuloPieza.Columnas[1].Encabezado = "Metro";                
                gridArticuloPieza.Columnas[2].Encabezado = "Mto/Kilo";
            }

            this.Loaded += new RoutedEventHandler(PopupCargosPieza_Loaded);
            btnCancelar.Boton_Click += (s, a) => { _esAceptar = false;  Close(); };
            btnAceptar.Boton_Click  += (s, a) => { _esAceptar = true;   Close(); };
            this.Closed += new EventHandler(PopupComprobantePagos_Closed);

            gridArticuloPieza.FinEdicionCelda += new EventHandler(gridPagos_FinEdicionCelda);            
            gridArticuloPieza.InicioEdicion += new EventHandler(gridPagos_InicioEdicion);
            gridArticuloPieza.FinEdicionRenglon += new EventHandler(gridArticuloPieza_FinEdicionRenglon);
        }

        private void gridArticuloPieza_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Moves focus to Accept once the selected index equals the number of rows.
            if (((SuperADMINISTRADOR.UI.Core.ListaCargoFletePorPieza)gridArticuloPieza.FuenteDatos).Count == gridArticuloPieza.IndiceSeleccionado)
            {
                btnAceptar.Foco();
            }
        }

        private void gridPagos_InicioEdicion(object sender, EventArgs e)
        {
            ((VelleLio.Silverlight.Controls.CajaTexto)gridArticuloPieza.ObtenerControlColumna(2)).Foco();            
        }

        void gridPagos_FinEdicionCelda(object sender, EventArgs e)
        {
            // Parses column 1 (pieces) and column 2 (charge); decimal.Parse throws if either text
            // is empty or not numeric. For example, 500 pieces at 12 gives 500 * 12 / 1000 = 6.
            gridArticuloPieza.CancelarEdicion = true;
            decimal piezas = decimal.Parse(((VelleLio.Silverlight.Controls.Etiqueta)gridArticuloPieza.ObtenerControlColumna(1)).Text);
            decimal cargo = decimal.Parse(((VelleLio.Silverlight.Controls.CajaTexto)gridArticuloPieza.ObtenerControlColumna(2)).Text);
            decimal ot = (piezas * cargo) / 1000;

            ((SuperADMINISTRADOR.UI.Core.CargoFletePorPieza)gridArticuloPieza.ItemSeleccionado).Importe = ot;

            // Writes the computed amount back by closing the row edit after the selected item is
            // updated.
            gridArticuloPieza.FinalizarEdicionRenglon(true);            
        }

        private void PopupComprobantePagos_Closed(object sender, EventArgs e)
        {
            if (_esAceptar)
            {
                // With no subscriber, nothing is summed or serialized, even after Accept.
                if (CerrarCargoPieza != null)
                {
                    SuperADMINISTRADOR.UI.Core.ListaCargoFletePorPieza lJson = (SuperADMINISTRADOR.UI.Core.ListaCargoFletePorPieza)(gridArticuloPieza.FuenteDatos);

                    for (int i = 0; i < lJson.Count; i++)
                    {
                        _impTon += lJson[i].Importe;
                        _unidades += lJson[i].ImportePorKilo * lJson[i].Piezas;
                    }

                    CerrarCargoPieza(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(lJson), new EventArgs());                 
                }
            }
        }

        private void PopupCargosPieza_Loaded(object sender, RoutedEventArgs e)
        {
            gridArticuloPieza.TipoEntidadCaptura = typeof(SuperADMINISTRADOR.UI.Core.CargoFletePorPieza);
            gridArticuloPieza.TipoEntidadCapturaLista = typeof(SuperADMINISTRADOR.UI.Core.ListaCargoFletePorPieza);

            SuperADMINISTRADOR.UI.Core.ListaCargoFletePorPieza pJson = new SuperADMINISTRADOR.UI.Core.ListaCargoFletePorPieza();
            
            for (int i = 0; i < _posiciones.Count; i++)
            {
                SuperADMINISTRADOR.UI.Core.CargoFletePorPieza gg = new SuperADMINISTRADOR.UI.Core.CargoFletePorPieza();

                // Indexes into the purchase list by each stored position, so every position must
                // be a valid index there.
                gg.Articulo = _compras[_posiciones[i]].Articulo;                
                gg.Articulo.Nombre = _compras[_posiciones[i]].Descripcion;
                gg.Piezas = _compras[_posiciones[i]].Cantidad1;
                gg.ImportePorKilo = 0;
                gg.Importe = 0;

                pJson.Add(gg);
            }

            gridArticuloPieza.FuenteDatos = pJson;

            int indice = 0;
                        
            // Runs only when fewer positions were chosen than the purchase count minus one.
            if (_posiciones.Count < _compras.Count - 1)
            {
                for (int i = 0; i < _compras.Count; i++)
                {
                    if (indice < _posiciones.Count)
                    {
                        // Positions and line indexes are compared as strings. On a mismatch, the
                        // line's first quantity divided by 1000 times the cargo amount is added,
                        // and then indice advances. For example, 2500 at a charge of 40 adds 100.
                        if (_posiciones[indice].ToString() != i.ToString())
                        {
                            _impTon += ((_compras[i].Cantidad1 / 1000) * _cargo.ImporteCargo);
                            ++indice;
                        }
                    }
                }
            }

            // After a one-second delay, selects grid row 1, giving the grid time to load its data.
            VelleLio.Silverlight.Base.Tools.TimerUnaSolaVez(1000,
                (s, a) =>
                {
                    gridArticuloPieza.SeleccionarRenglon(1);
                });
        }
    }
}
