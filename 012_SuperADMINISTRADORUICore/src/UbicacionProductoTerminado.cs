/*
 * Describes a finished-product location: id, Clave, name, description, linked inventory account
 * and article, each setter raising a notification under its own name. CuentaInventarioRender turns
 * the linked account into its Clave as text for display, with a fixed fallback when no account is
 * linked. ListaUbicacionProductoTerminado holds them in an observable list.
 */
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class UbicacionProductoTerminado : PropertyChange
    {
        private int _id;
        public int Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        private int _clave;
        public int Clave {
            get {
                return this._clave;
            }
            set {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre {
            get {
                return this._nombre;
            }
            set {
                this._nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        private string _descripcion;
        public string Descripcion {
            get {
                return this._descripcion;
            }
            set {
                this._descripcion = value;
                RaisePropertyChange("Descripcion");
            }
        }

        /// <summary>
        /// Replacing the account raises only "CuentaInventario"; CuentaInventarioRender has no
        /// notification of its own and is recomputed whenever it is read.
        /// </summary>
        private CuentaInventario _cuentaInventario;
        public CuentaInventario CuentaInventario {
            get {
                return this._cuentaInventario;
            }
            set {
                this._cuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        private ArticuloServicio _articulo;
        public ArticuloServicio Articulo {
            get {
                return this._articulo;
            }
            set {
                this._articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        /// <summary>
        /// The backing field only caches the last computed text; every read overwrites it, and
        /// nothing else in the class reads it.
        /// </summary>
        private string _cuentaInventarioRender;
        public string CuentaInventarioRender
        {
            get
            {
                // With a linked account whose Clave is 105 the result is "105"; with no account it
                // is the literal "1111" written in the code.
                if (this._cuentaInventario != null) {
                    this._cuentaInventarioRender = this._cuentaInventario.Clave.ToString();
                }
                else {
                    this._cuentaInventarioRender = "1111";
                }
                return this._cuentaInventarioRender;
            }
        }


    }

    public class ListaUbicacionProductoTerminado: ObservableCollection<UbicacionProductoTerminado>
    {
    }
}
