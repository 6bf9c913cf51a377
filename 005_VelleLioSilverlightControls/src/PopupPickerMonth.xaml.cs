/*
 * Shows a month grid with a year caption: the left and right buttons step the year, and clicking a
 * month's Border picks it. Each month Border's name encodes its month. The click handler reads the
 * month from that name, and AsignarFecha rebuilds the name to find the Border to highlight. The
 * pick is reported through SeleccionoMes, with the first-of-month DateTime as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;

namespace VelleLio.Silverlight.Controls
{
    public partial class PopupPickerMonth : UserControl
    {
        private int _anio;
        private int _mes;

        public event EventHandler SeleccionoMes;

        public PopupPickerMonth(int anio, int mes)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupPickerMonth_Loaded);
            
            // Year 0, the caller's "not set", opens on the current year. Month 0 highlights no
            // month.
            _anio = (anio == 0 ? DateTime.Now.Year : anio);
            _mes = mes;

            btnLeft.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            // Each year step calls AsignarFecha to refresh the caption. The highlighted month
            // stays the same.
            btnLeft.MouseLeftButtonUp += (s, a) => { _anio--; AsignarFecha(); };
            btnRight.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnRight.MouseLeftButtonUp += (s, a) => { _anio++; AsignarFecha(); };
        }

        private void PopupPickerMonth_Loaded(object sender, RoutedEventArgs e)
        {
            AsignarFecha();
        }

        #region Eventos

        private void B_MouseEnter(object sender, MouseEventArgs e)
        {
            Border b = (Border)sender;
            TextBlock txtBorder = (TextBlock)b.Child;
            b.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#DBEDF3"));
            txtBorder.FontSize += 2;
            txtBorder.FontWeight = FontWeights.Bold;
        }

        private void B_MouseLeave(object sender, MouseEventArgs e)
        {
            Border b = (Border)sender;
            TextBlock txtBorder = (TextBlock)b.Child;
            b.Background = new SolidColorBrush(Colors.White);
            txtBorder.FontSize -= 2;
            txtBorder.FontWeight = FontWeights.Normal;
            // Repaints the selected month's highlight, which the white background above overwrites
            // when the pointer leaves that month.
            AsignarFecha();
        }

        private void B_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Border b = (Border)sender;
            TextBlock txtBorder = (TextBlock)b.Child;
        }

        private void B_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Border b = (Border)sender;
            TextBlock txtBorder = (TextBlock)b.Child;
            // The Border name is "B" followed by the month, so "B07" becomes "07" and then 7.
            _mes = Convert.ToInt32(b.Name.Replace("B", ""));
            DateTime _fecha = new DateTime(_anio, _mes, 1);
            // The date travels as the sender, so a subscriber must cast sender to DateTime.
            if (SeleccionoMes != null) { SeleccionoMes(_fecha, new EventArgs()); }
        }

        #endregion

        #region Propiedades

        /// <summary>
        /// Setting Anio or Mes doesn't refresh the display; only loading, the arrow buttons and
        /// mouse leave call AsignarFecha.
        /// </summary>
        public int Anio
        {
            get
            {
                return _anio;
            }
            set
            {
                _anio = value;
            }
        }

        public int Mes
        {
            get
            {
                return _mes;
            }
            set
            {
                _mes = value;
            }
        }

        #endregion

        private void AsignarFecha()
        {
            if (_mes > 0)
            {
                // The name is built with two digits to match the Border names, so month 3 looks up
                // "B03".
                Border B = (Border)LayoutRoot.FindName(string.Format("B{0}", _mes.ToString("0#")));
                TextBlock txtBorder = (TextBlock)B.Child;
                B.BorderThickness = new Thickness(1);
                B.BorderBrush = new SolidColorBrush(Tools.ObtenerColorPorHexa("#6DBDD1"));
                B.Background = new SolidColorBrush(Tools.ObtenerColorPorHexa("#AAAAAA"));
            }
            // The caption is rewritten every time, so year steps show immediately.
            txtAnio.Text = _anio.ToString();
        }
    }
}
