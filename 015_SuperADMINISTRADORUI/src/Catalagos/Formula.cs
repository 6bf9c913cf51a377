/*
 * Carries four decimal values, Grosor, Ancho, Largo and Piezas, as plain read/write properties.
 * None of the setters validate anything, so any value is stored as given, including negative ones
 * and zero.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using VelleLio.Silverlight;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.MonthPicker;
using VelleLio.Silverlight.Controls.EditorHTML;
using Microsoft.Maps.MapControl;
using VelleLio.Silverlight.Controls.Kibosh;
using System.Windows.Controls.DataVisualization;
using System.Windows.Controls.DataVisualization.Charting;
using VelleLio;
using Lite;
using VelleLio.Silverlight.Controls.Notificador;
using Lite.Pruebas;
using Lite.ModuloGeneral.ActivosFijos;
using VelleLio.Silverlight.Controls.PIVOTSILVERLIGHT;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public class Formula
    {
        /// <summary>
        /// All four backing fields start at zero, so a new Formula reports 0 for every property
        /// until a caller assigns it.
        /// </summary>
        private decimal _grosor=0, _ancho=0, _largo=0, _piezas=0;

        public decimal Grosor
        {
            get { return _grosor; }
            set { _grosor = value; }
        }
        public decimal Ancho
        {
            get { return _ancho; }
            set { _ancho = value; }
        }
        public decimal Largo
        {
            get { return _largo; }
            set { _largo = value; }
        }
        public decimal Piezas
        {
            get { return _piezas; }
            set { _piezas = value; }
        }
    }
}
