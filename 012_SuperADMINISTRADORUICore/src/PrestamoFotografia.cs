/*
 * Bindable header for a loan snapshot, holding company, branch and loan keys with their names, the
 * loan id and the list of detail lines. Each setter stores the value and then calls
 * RaisePropertyChange with the property's name.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PrestamoFotografia : PropertyChange
    {
        private int _empresaClave;
        private String   _empresaNombre;
        private int _sucursalClave;
        private String   _sucursalNombre;
        private int _prestamoClave;
        private String   _prestamoNombre;
        private int _idPrestamo;

        /// <summary>
        /// The detail list is held by reference. Replacing the whole list raises a notice through
        /// the property setter, while adding to or removing from the list is reported by the
        /// collection itself.
        /// </summary>
        private ListaPrestamoDetalleFotografia _prestamoDetalleFotografia;

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value;
            RaisePropertyChange("EmpresaClave");
            }
        }

        public String EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value;
            RaisePropertyChange("EmpresaNombre");
            }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value;
            RaisePropertyChange("SucursalClave");
            }
        }

        public String SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value;
            RaisePropertyChange("SucursalNombre");
            }
        }

        public int PrestamoClave
        {
            get { return _prestamoClave; }
            set { _prestamoClave = value;
            RaisePropertyChange("PrestamoClave");
            }
        }

        public String PrestamoNombre
        {
            get { return _prestamoNombre; }
            set { _prestamoNombre = value;
            RaisePropertyChange("PrestamoNombre");
            }
        }

        public int IdPrestamo
        {
            get { return _idPrestamo; }
            set { _idPrestamo = value;
            RaisePropertyChange("IdPrestamo");
            }
        }

        /// <summary>
        /// Setting null is accepted here, so readers must allow for a missing detail list.
        /// </summary>
        public ListaPrestamoDetalleFotografia PrestamoDetalleFotografia
        {
            get { return _prestamoDetalleFotografia; }
            set { _prestamoDetalleFotografia = value;
            RaisePropertyChange("PrestamoDetalleFotografia");
            }
        }


    }

    /// <summary>
    /// Bindable list of loan snapshots.
    /// </summary>
    public class ListaPrestamoFotografia : ObservableCollection<PrestamoFotografia>
    {
        public ListaPrestamoFotografia()
        {
        }
    }
}
