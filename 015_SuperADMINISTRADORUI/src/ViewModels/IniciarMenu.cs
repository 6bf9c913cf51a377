/*
 * Builds the main toolbar menu tree once in the constructor and exposes it for binding through
 * MenuRoot, which raises PropertyChanged when the tree is replaced. The root holds four top
 * entries, and the first of them holds six database maintenance items. Passing 1 as esDemo
 * disables the create, delete and modify items and the SQL analyzer, leaving printing and cache
 * clearing enabled.
 */
using System.ComponentModel;
using VelleLio.ToolBar;

namespace SuperADMINISTRADOR.UI.ViewModels
{
    public class IniciarMenu : INotifyPropertyChanged
    {
        /// <summary>
        /// Assigned directly in the constructor, so building the initial tree raises no change
        /// notification.
        /// </summary>
        private MenuItem menuRoot = null;

        public IniciarMenu (int esDemo)
        {
            menuRoot = new MenuItem();
            var m0 = new MenuItem()
            {
                Name = "mnuMantenimiento",
                Text = "Mantenimiento",
                ToolTip = "Mantenimiento Bases de Datos",
                Width = 380
            };
            var m11 = new MenuItem()
                {
                    Name = "mnuAlta",
                    Text = "ALTA: Nueva Base de Datos (Tecla Insertar)"
                };
            var m12 = new MenuItem()
                {
                    Name = "mnuBaja",
                    Text = "BAJA: Eliminar Base de Datos (Tecla Suprimir)"
                };
            var m13 = new MenuItem()
                {
                    Name = "mnuCambio",
                    Text = "CAMBIO: Modificar Base de Datos"
                };
            var m14 = new MenuItem()
                {
                    Name = "mnuImprimir",
                    Text = "IMPRESIÓN: Relación de Bases de Datos (Tecla Control P)"
                };
            var m15 = new MenuItem()
                {
                    Name = "mnuSql",
                    Text = "Analizador de Consultas SQL"
                };
            var m16 = new MenuItem()
            {
                Name = "mnuCache",
                Text = "Limpiar memoría caché de navegador"
            };
            // Only the exact value 1 turns on demo mode; any other value leaves every item
            // enabled.
            if (esDemo == 1)
            {
                m11.IsEnabled = false;
                m12.IsEnabled = false;
                m13.IsEnabled = false;
                m15.IsEnabled = false;
            }
            m0.Add(m11);
            m0.Add(m12);
            m0.Add(m13);
            m0.Add(m14);
            m0.Add(m15);
            m0.Add(m16);
            // Vistas, the about entry and Salir are created with no child items here.
            var m2 = new MenuItem()
            {
                Name = "mnuVista",
                Text = "Vistas",
                ToolTip = "Cambiar las formas de visualizar las bases de datos"
            };
            var m3 = new MenuItem()
                {
                    Name = "mnuAcercaDe",
                    Text = "Compromiso total",
                    ToolTip = "Información general acerca de SuperADMINISTRADOR y VELLELIO LormeRa"
                };
            var m4 = new MenuItem()
                {
                    Name = "mnuSalir",
                    Text = "Salir",
                    ToolTip = "Salir del sistema"
                };

            menuRoot.Add(m0);
            menuRoot.Add(m2);
            menuRoot.Add(m3);
            menuRoot.Add(m4);
        }

        public MenuItem MenuRoot
        {
            get
            {
                return menuRoot;
            }
            // Replacing the whole tree notifies bindings by the property's name, so a bound
            // toolbar can pick up the new root.
            set
            {
                menuRoot = value;
                OnPropertyChanged("MenuRoot");
            }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged (string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged (this, new PropertyChangedEventArgs (propertyName));
            }
        }
    }
}
