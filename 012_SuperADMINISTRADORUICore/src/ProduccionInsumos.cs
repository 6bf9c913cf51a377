/*
 * Describes one production input: an article or service, a key, name, notes, order, inventory
 * account and product type. Each setter stores the value and calls RaisePropertyChange with its
 * property name, except TipoProductoProduccion, which only stores it. CuentaInventarioRender
 * derives a display key from the inventory account each time it is read.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ProduccionInsumos : PropertyChange
    {
        private int _id;
        /// <summary>
        /// Article or service held as a DTO; nothing here reads its members.
        /// </summary>
        private ArticuloDTO _articuloServicio;
        private int _clave;
        private string _nombre;
        private string _observaciones;
        /// <summary>
        /// Ordering value stored as given; no uniqueness or range is enforced.
        /// </summary>
        private int _orden;
        private CuentaInventario _cuentaInventario;       
        private enumTipoProductoProduccion _tipoProductoProduccion;

        /// <summary>
        /// Leaves every reference null, including ArticuloServicio and CuentaInventario, and the
        /// enum at its default value.
        /// </summary>
        public ProduccionInsumos()
        {
        }

        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                this.RaisePropertyChange("Id");
            }
        }

        public ArticuloDTO ArticuloServicio
        {
            get
            {
                return _articuloServicio;
            }
            set
            {
                _articuloServicio = value;
                this.RaisePropertyChange("ArticuloServicio");
            }
        }

        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                this.RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return this._nombre;
            }
            set
            {
                this._nombre = value;
                this.RaisePropertyChange("Nombre");
            }
        }

        public string Observaciones
        {
            get
            {
                return this._observaciones;
            }
            set
            {
                this._observaciones = value;
                this.RaisePropertyChange("Observaciones");
            }
        }

        public int Orden
        {
            get
            {
                return this._orden;
            }
            set
            {
                this._orden = value;
                this.RaisePropertyChange("Orden");
            }
        }

        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        public enumTipoProductoProduccion TipoProductoProduccion
        {
            get { return _tipoProductoProduccion; }
            // Only stores the value; unlike the other setters, this one does not call
            // RaisePropertyChange.
            set
            {
                _tipoProductoProduccion = value;
            }
        }

        /// <summary>
        /// Returns the account's Clave through ToString when an account is set, and "" otherwise.
        /// It is get-only, and setting CuentaInventario raises only "CuentaInventario".
        /// </summary>
        public String CuentaInventarioRender
        {
            get
            {
                if (_cuentaInventario != null)
                {
                    return _cuentaInventario.Clave.ToString();
                }
                return "";
            }
        }
    }

    public class ListaProduccionInsumos : ObservableCollection<ProduccionInsumos>
    {
        public ListaProduccionInsumos() : base() { }
    }
}
