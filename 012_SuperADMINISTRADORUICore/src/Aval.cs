/*
 * Describes an entry of ListaAval with Id, Clave, Nombre, RFC, a Direccion and a person type.
 * Setters store the value and then pass the property name to RaisePropertyChange from the
 * PropertyChange base. DirecconCompleta is computed from Direccion on each read, and ImagenRender
 * returns a fixed relative icon path.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.FX;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Aval : PropertyChange
    {
        public Aval()
        {
            _actualizado = false;
        }

        /// <summary>
        /// Assigns through the Id property rather than the field, so constructing with an id also
        /// raises the Id notification.
        /// </summary>
        public Aval(int id)
        {
            this.Id = id;
            _actualizado = false;
        }

        /// <summary>
        /// Writes the field directly, so no notification fires here; Actualizado is still false
        /// because a bool field defaults to false.
        /// </summary>
        public Aval(enumTipoPersonaPagare tipoPersona)
        {
            _tipoPersona = tipoPersona;
        }

        private int _id;

        /// <summary>
        /// Virtual, so a subclass can replace the getter or setter; an override that skips
        /// RaisePropertyChange stops the Id notification.
        /// </summary>
        public virtual int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private int _clave;

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        private string _rfc;

        public string RFC
        {
            get { return _rfc; }
            set
            {
                _rfc = value;
                RaisePropertyChange("RFC");
            }
        }

        public string ImagenRender
        {
            get
            {
                return "Content/css/iconos/equis.png";
            }
        }

        private Direccion _direccion;
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                _direccion = value;
                RaisePropertyChange("Direccion");
            }
        }

        private enumTipoPersonaPagare _tipoPersona;
        public enumTipoPersonaPagare TipoPersona
        {
            get { return _tipoPersona; }
            set
            {
                _tipoPersona = value;
                RaisePropertyChange("TipoPersona");
            }
        }

        private bool _actualizado;
        public bool Actualizado
        {
            get { return _actualizado; }
            set
            {
                _actualizado = value;
                RaisePropertyChange("Actualizado");
            }
        }

        private string _direcconCompleta;

        /// <summary>
        /// The getter derives its text from Direccion each time instead of reading
        /// _direcconCompleta. A null Direccion gives "". A DireccionFormatoReporte of exactly
        /// "C.P." followed by four spaces also gives "". Any other value is returned unchanged.
        /// </summary>
        public string DirecconCompleta
        {
            get
            {
                if (Direccion != null)
                {
                    // String == is an exact ordinal comparison, so a different count of trailing
                    // spaces does not match, and that text is returned as is.
                    if (Direccion.DireccionFormatoReporte == "C.P.    ")
                    {
                        return "";
                    }
                    else
                    {
                        return Direccion.DireccionFormatoReporte;
                    }
                }
                else
                {
                    return "";
                }
            }
            set { _direcconCompleta = value; RaisePropertyChange("DirecconCompleta"); }
        }
        
    }

    public class ListaAval : ObservableCollection<Aval>
    {
        public ListaAval()
        {
        }
    }
}
