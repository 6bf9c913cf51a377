/*
 * A popup that lists the modification history of a global sales cut in a grid, with unlock entries
 * highlighted. Those entries are hidden from users without unlock permission. The constructor
 * stores the list and flag and hooks the cell-drawing event. On Loaded, a one-shot timer sets the
 * grid's data source to FiltrarHistorico's result. AntesDibujarCelda styles each cell as it is
 * drawn.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Configuracion;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Configuracion;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class CorteGlobalHistorico : Popup
    {
        private ListaCorteGlobalModificacion _lista;
        private bool _puedeDesbloquear;
        public CorteGlobalHistorico(ListaCorteGlobalModificacion lista, bool puedeDesbloquear)
        {
            InitializeComponent();
            gridDetalle.TipoEntidadCaptura = typeof(CorteGlobalModificacion);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaCorteGlobalModificacion);
            gridDetalle.AntesDibujarCelda += new EventHandler(gridDetalle_AntesDibujarCelda);
            _puedeDesbloquear = puedeDesbloquear;

            _lista = lista;

            this.Loaded += new RoutedEventHandler(CorteGlobalHistorico_Loaded);
        }

        private void gridDetalle_AntesDibujarCelda(object sender, EventArgs e)
        {
            // sender is an object array: index 0 is the column, 1 the row, 3 the cell's TextBlock
            // and 4 the row's CorteGlobalModificacion.
            int col = (int)((object[])sender)[0];
            int fila = (int)((object[])sender)[1];
            TextBlock textBlock = (TextBlock)((object[])sender)[3];
            CorteGlobalModificacion dataContext = (CorteGlobalModificacion)((object[])sender)[4];
            // Both branches set weight and colour, so every cell gets an explicit style: unlock
            // rows are bold red and all others are normal black.
            if (dataContext.TipoModificacion == "Desbloqueo de corte")
            {
                textBlock.FontWeight = FontWeights.Bold;
                textBlock.Foreground = new SolidColorBrush(Colors.Red);
            }
            else
            {
                textBlock.FontWeight = FontWeights.Normal;
                textBlock.Foreground = new SolidColorBrush(Colors.Black);
            }
        }

        private void CorteGlobalHistorico_Loaded(object sender, RoutedEventArgs e)
        {
            // The data source is set once, from a timer given 1500, rather than directly in the
            // Loaded handler.
            Tools.TimerUnaSolaVez(1500, (s, a) =>
            {
                gridDetalle.FuenteDatos = FiltrarHistorico();
            });
        }

        private ListaCorteGlobalModificacion FiltrarHistorico()
        {
            // Users who may unlock get the same list instance. Others get a new list without
            // unlock entries, so three entries with one unlock show two rows.
            if (_puedeDesbloquear)
                return _lista;
            
            ListaCorteGlobalModificacion _listaCorteGlobalModificacion = new ListaCorteGlobalModificacion();
            foreach (var corteGlobalModificacion in _lista)
            {
                if (corteGlobalModificacion.TipoModificacion != "Desbloqueo de corte")
                    _listaCorteGlobalModificacion.Add(corteGlobalModificacion);
            }
            return _listaCorteGlobalModificacion;
        }
    }
}
