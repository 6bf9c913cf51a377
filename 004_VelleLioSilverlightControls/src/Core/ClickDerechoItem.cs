/*
 * Plain data holder for one right-click menu entry: caption, name, icon, tooltip and enabled flag.
 * `ListaClickDerechoItem` groups entries in an observable collection so bound views see additions
 * and removals.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace VelleLio.Silverlight.Controls.Core
{
    public class ClickDerechoItem
    {
        private string _texto;
        private string _nombre;
        private Image _icono;
        private string _toolTip;
        /// <summary>
        /// Entries start enabled unless a caller sets this to false.
        /// </summary>
        private bool _habilitado = true;

        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; }
        }


        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        public Image Icono
        {
            get { return _icono; }
            set { _icono = value; }
        }

        public string Texto
        {
            get { return _texto; }
            set { _texto = value; }
        }

        public bool Habilitado
        {
            get { return _habilitado; }
            set { _habilitado = value; }
        }

    }

    public class ListaClickDerechoItem : ObservableCollection<ClickDerechoItem> { }
}
