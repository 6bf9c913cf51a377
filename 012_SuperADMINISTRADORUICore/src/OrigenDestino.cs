/*
 * Describes an OrigenDestino entry: its key, name, accounting code, cost centre and notes, a
 * numeric type, and links to OrigenDestinoTipoCentro, ActividadesPorMovimiento and Vehiculo. It
 * also stores selection, hiding and quantity values, and ListaOrigenDestino keeps entries in an
 * ObservableCollection. Stored properties assign and then pass their own name to
 * RaisePropertyChange. The ...Render texts and TipoOrigenDestinoNombre are recomputed from the
 * fields on every read. They turn codes, flags and links into strings and fall back to an empty
 * string when there is nothing to show.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class OrigenDestino : PropertyChange
    {
        #region Atributos
        /// <summary>
        /// Id and Clave are separate integers, and nothing here ties one to the other or requires
        /// either to be unique.
        /// </summary>
        int _id;
        int _clave;
        string _nombre;
        string _codigoContable;
        string _centrodeCosto;
        string _observaciones;
        /// <summary>
        /// Only 1, 2 and 3 have a name in TipoOrigenDestinoNombre; any other value, including the
        /// default 0, renders as an empty string.
        /// </summary>
        int _tipoOrigenDestino;
        OrigenDestinoTipoCentro _origenDestinoTipoCentro;
        ActividadesPorMovimiento _actividad;
        bool _noMostrar;
        decimal _cantidadAsociada;
        Vehiculo _unidadVehiculo;
        bool _seleccionado;

        #endregion

        #region Constructores
        public OrigenDestino()
        {}
        #endregion

        #region Set y Gets Propiedades
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                // Each setter assigns and then calls RaisePropertyChange without checking for an
                // unchanged value, so assigning the same value again still makes the call.
                RaisePropertyChange("Id");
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
                RaisePropertyChange("Clave");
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
                RaisePropertyChange("Nombre");
            }
        }

        public string CodigoContable
        {
            get
            {
                return this._codigoContable;
            }
            set
            {
                this._codigoContable = value;
                RaisePropertyChange("CodigoContable");
            }
        }

        public string CentrodeCosto
        {
            get
            {
                return this._centrodeCosto;
            }
            set
            {
                this._centrodeCosto = value;
                RaisePropertyChange("CentrodeCosto");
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
                RaisePropertyChange("Observaciones");
            }
        }

        public int TipoOrigenDestino
        {
            get
            {
                return this._tipoOrigenDestino;
            }
            set
            {
                this._tipoOrigenDestino = value;
                RaisePropertyChange("TipoOrigenDestino");
            }
        }

        public string TipoOrigenDestinoNombre
        {
            get
            {
                // Reads the backing field directly: 2 gives "Destino", and 0 or 4 gives an empty
                // string.
                switch (this._tipoOrigenDestino)
                {
                    case 1:
                        return "Origen";
                    case 2:
                        return "Destino";
                    case 3:
                        return "Ambos";
                    default:
                        return "";
                }
            }
            set
            {
                RaisePropertyChange("TipoOrigenDestinoNombre");
            }
        }

        public OrigenDestinoTipoCentro OrigenDestinoTipoCentro
        {
            get
            {
                return this._origenDestinoTipoCentro;
            }
            set
            {
                this._origenDestinoTipoCentro = value;
                RaisePropertyChange("OrigenDestinoTipoCentro");
            }
        }

        public ActividadesPorMovimiento Actividad
        {
            get
            {
                return this._actividad;
            }
            set
            {
                this._actividad = value;
                RaisePropertyChange("Actividad");
            }
        }
        
        public bool NoMostrar
        {
            get
            {
                return this._noMostrar;
            }
            set
            {
                this._noMostrar = value;
                RaisePropertyChange("NoMostrar");
            }
        }

        public decimal CantidadAsociada
        {
            get
            {
                return this._cantidadAsociada;
            }
            set
            {
                this._cantidadAsociada = value;
                RaisePropertyChange("CantidadAsociada");
            }
        }

        public Vehiculo UnidadVehiculo
        {
            get
            {
                return this._unidadVehiculo;
            }
            set
            {
                this._unidadVehiculo = value;
                RaisePropertyChange("UnidadVehiculo");
            }
        }


        public string OrigenDestinoTipoCentroRender
        {
            get
            {
                string centro = "";
                // A missing OrigenDestinoTipoCentro yields an empty string. Otherwise its Nombre
                // is returned as it is, so a null name comes back as null.
                if (this.OrigenDestinoTipoCentro != null)
                {
                    centro = this.OrigenDestinoTipoCentro.Nombre;
                }
                return centro;
            }
            set
            {
             
            }
        }

        public string ActividadRender
        {
            get
            {
                string activi = "";
                // Follows the same pattern as OrigenDestinoTipoCentroRender for the linked
                // ActividadesPorMovimiento.
                if (Actividad != null)
                {
                    activi = this.Actividad.Nombre;
                }
                return activi;
            }
            set
            {
                
            }
        }

        public bool Seleccionado
        {
            get
            {
                return this._seleccionado;
            }
            set
            {
                this._seleccionado = value;
                RaisePropertyChange("Seleccionado");
            }
        }

        public string SeleccionadoRender
        {
            get
            {
                string ren = "";

                // A selected entry shows "Si" and an unselected one shows an empty string.
                if (this._seleccionado)
                {
                    ren = "Si";
                }
                else
                {
                    ren = "";
                }

                return ren;
            }
        }

        public string NoMostrarRender
        {
            get
            {
                string ren = "";

                // Produces the same two results as SeleccionadoRender, but based on _noMostrar.
                if (this._noMostrar)
                {
                    ren = "Si";
                }
                else
                {
                    ren = "";
                }

                return ren;
            }
        }

        public string CantidadAsociadaRender
        {
            get
            {
                string ren = "";

                // Zero and negative quantities both render as an empty string, so a negative value
                // never appears in this text.
                if (this._cantidadAsociada > 0)
                {
                    // Uses digit grouping with two to four decimals: 2.5 gives 2.50, and
                    // 1234.56789 gives 1,234.5679 where the comma groups thousands.
                    ren = this._cantidadAsociada.ToString("##,###,#0.00##");
                }
                else
                {
                    ren = "";
                }

                return ren;
            }
        }
        #endregion
    }

    #region Lista
    public class ListaOrigenDestino : ObservableCollection<OrigenDestino>
    { }
    #endregion
}
