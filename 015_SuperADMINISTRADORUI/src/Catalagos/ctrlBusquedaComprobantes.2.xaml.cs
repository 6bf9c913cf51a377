/*
 * Filters and acts on a grid of Comprobante records. The two show-only routines work as toggles
 * that swap the grid's data source between the full _listaComprobantes and a filtered list, and
 * they reset the other cached lists so one filter is active at a time. Grid hyperlink clicks print
 * or show XML depending on the column. The validate button hands the ticked rows to
 * ValidarEstadoComprobante behind a busy flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.UI.UI.Controles;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Interfaces;

using System.ServiceModel;
using SuperADMINISTRADOR.UI.Core.Helpers;
using Lite.Core.Busquedas;
using Lite.Core;
using Lite.Core.Resultados;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using System.Windows.Controls.Primitives;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlBusquedaComprobantes : VelleLio.Silverlight.Controls.PaginaBase
    {

        #region utilerías

        /// <summary>
        /// Toggles on whether asignados is empty: an empty list means the filter is off, so it is
        /// built and shown; a non-empty list means it is on, so it is emptied and the full list
        /// restored.
        /// </summary>
        void MostrarSoloAsignados()
        {

            if (asignados.Count == 0)
            {
                // Resetting the other lists makes the next MostrarSoloSeleccionados call filter
                // again instead of turning its filter off.
                seleccionados = new ListaComprobante();
                sinAsignar = new ListaComprobante();

                foreach (Comprobante c in _listaComprobantes)
                {
                    // A record counts as assigned only when IdUsuarioReposicion is positive.
                    if (c.IdUsuarioReposicion > 0)
                        asignados.Add(c);
                }

                if (asignados.Count > 0)
                {
                    chkAsignados.IsChecked = true;
                    gridComprobantes.FuenteDatos = asignados;
                    chkNoAsignados.IsChecked = false;
                    chkSoloSeleccionados.IsChecked = false;

                }
                else
                {
                    // With nothing found, asignados stays empty, so the next call retries the
                    // filter rather than restoring the grid.
                    chkAsignados.IsChecked = false;
                    CajaAlerta.Mostrar("No se encontraron Comprobantes asignados.", enumTipoAlerta.Informacion);
                }

            }
            else
            {
                chkAsignados.IsChecked = false;
                asignados = new ListaComprobante();
                gridComprobantes.FuenteDatos = _listaComprobantes;

            }
        }



        /// <summary>
        /// Same toggle pattern as MostrarSoloAsignados, driven by each row's SeleccionadoGrid flag.
        /// </summary>
        void MostrarSoloSeleccionados(bool esTecla = true)
        {
            if (seleccionados.Count == 0)
            {
                sinAsignar = new ListaComprobante();
                asignados = new ListaComprobante();
                chkNoAsignados.IsChecked = false;
                chkAsignados.IsChecked = false;

                //busca los que estén seleecionados 
                foreach (Comprobante c in _listaComprobantes)
                {
                    if (c.SeleccionadoGrid)
                        seleccionados.Add(c);
                }


                if (seleccionados.Count > 0)
                {
                    chkSoloSeleccionados.IsChecked = true;
                    gridComprobantes.FuenteDatos = seleccionados;

                }
                else
                {
                    chkSoloSeleccionados.IsChecked = false;
                    CajaAlerta.Mostrar("No ha seleccionado ningún Comprobante.", enumTipoAlerta.Informacion);
                }

            }
            else
            {
                chkSoloSeleccionados.IsChecked = false;
                seleccionados = new ListaComprobante();
                gridComprobantes.FuenteDatos = _listaComprobantes;
            }
        }

        #endregion

        #region eventos
        private void gridComprobantes_HipervinculoCeldaClic(object sender, EventArgs e)
        {

            // The sender is an object array holding the clicked row index, then the column index.
            int renglon = (int)((object[])sender)[0];
            int columna = (int)((object[])sender)[1];

            // Selecting the row first makes ItemSeleccionado return the clicked record.
            gridComprobantes.SeleccionarRenglon(renglon, false, false, false, false, true);
            Comprobante c = (Comprobante)gridComprobantes.ItemSeleccionado;

            // Payroll receipts are detected by searching the stored XML text for a Nomina element
            // under either the nomina12 or the nomina prefix.
            bool esNomina = c.ArchivoXML.IndexOf("<nomina12:Nomina") != -1 ||
                                         c.ArchivoXML.IndexOf("<nomina:Nomina") != -1;

            // Column 1 prints and column 2 shows the XML by record id; any other column does
            // nothing.
            switch (columna)
            {
                case 1:
                    {
                        funcionImprimir(true, esNomina, gridComprobantes);
                        break;
                    }
                case 2:
                    {
                        funcionVerXml(c.Id);
                        break;
                    }
            }
        }



        private void btnValidarCancelado_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ValidarCancelado();
        }


        void ValidarCancelado()
        {
            // Blocks re-entry while validating. The flag is cleared here only on the
            // empty-selection path and stays set once ValidarEstadoComprobante is called.
            if (_validandoEstado)
                return;

            _validandoEstado = true;
            // Reloads the list from the grid so the selection test reads the rows the grid
            // currently holds.
            _listaComprobantes = gridComprobantes.ObtenerListaDatos();
            IList<Comprobante> resultado = _listaComprobantes.Where(c => c.SeleccionadoGrid).Cast<Comprobante>().ToList();

            if (resultado.Count == 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar por lo menos un Comprobante.", enumTipoAlerta.Exclamacion);
                _validandoEstado = false;
                return;
            }

            //y ahora ejecuta el procedimiento
            ValidarEstadoComprobante(resultado);
        }
        #endregion

        private void chkSinSerie_Click(object sender, EventArgs e)
        {
            if (chkSinSerie.IsChecked)
            {
                // Without a series, the box is cleared and locked so no old series value remains.
                txtSerie.IsEnabled = false;
                txtSerie.Text = string.Empty;
            }
            else
                txtSerie.IsEnabled = true;
        }

        private void ctrlBusquedaComprobantes_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            OcultarMenu();
        }
    }
}
