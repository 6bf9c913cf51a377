/*
 * Holds one currency record as a bindable object: each stored property's setter writes its backing
 * field and then calls RaisePropertyChange with the property's exact name, so views bound to a
 * Moneda see edits. Three read-only properties, IdiomaNombre, NumeroDecimalesRedondearRender and
 * EtiquetaCombo, compute display text from the stored values on every read and raise no
 * notification of their own. Both constructors make sure InformacionGenerica and TipoMoneda hold
 * objects, which IdiomaNombre relies on. ListaMoneda gathers these records in an observable
 * collection for list binding.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    public class Moneda : PropertyChange
    {
        private InformacionGenerica _informacionGenerica;
        private int _id;
        private int _clave;
        private string _nombre;
        private TipoMoneda _tipoMoneda;
        private int _idioma;
        private string _nombreSingular;
        private string _nombrePlural;
        private string _leyendaCentavos;
        private string _claveEstandarMoneda;
        private int _numeroDecimalesRedondear;
        private bool _noManejarEnVentas;
        private MonedaSAT _monedaSAT;

        public bool NoManejarEnVentas
        {
            get { return _noManejarEnVentas; }
            set
            {
                _noManejarEnVentas = value;
                RaisePropertyChange("NoManejarEnVentas");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set
            {
                _informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public TipoMoneda TipoMoneda
        {
            get { return _tipoMoneda; }
            set
            {
                _tipoMoneda = value;
                RaisePropertyChange("TipoMoneda");
            }
        }

        public int Idioma
        {
            get { return _idioma; }
            set
            {
                _idioma = value;
                RaisePropertyChange("Idioma");
            }
       }

        /// <summary>
        /// Computes the language label on each read. When TipoMoneda.Id is 1 it returns an empty
        /// string whatever Idioma holds. Otherwise Idioma 1 gives "Español", and any other value, 0
        /// included, gives "Ingles". It reads TipoMoneda.Id directly, so it relies on the
        /// constructors' non-null default staying in place. No notification is raised for this
        /// property when Idioma or TipoMoneda change.
        /// </summary>
        public string IdiomaNombre
        {
            get 
            {
                if (this.TipoMoneda.Id == 1) 
                {  
                    return "";
                }
                if (Idioma == 1)
                {
                    return "Español";
                }
                else
                    return "Ingles";
            }
        }

        public string NombreSingular
        {
            get { return _nombreSingular; }
            set
            {
                _nombreSingular = value;
                RaisePropertyChange("NombreSingular");
            }
        }

        public string NombrePlural
        {
            get { return _nombrePlural; }
            set
            {
                _nombrePlural = value;
                RaisePropertyChange("NombrePlural");
            }
        }

        public string LeyendaCentavos
        {
            get { return _leyendaCentavos; }
            set
            {
                _leyendaCentavos = value;
                RaisePropertyChange("LeyendaCentavos");
            }
        }

        public string ClaveEstandarMoneda
        {
            get { return _claveEstandarMoneda; }
            set
            {
                _claveEstandarMoneda = value;
                RaisePropertyChange("ClaveEstandarMoneda");
            }
        }

        public int NumeroDecimalesRedondear
        {
            get { return _numeroDecimalesRedondear; }
            set
            {
                _numeroDecimalesRedondear = value;
                RaisePropertyChange("NumeroDecimalesRedondear");
            }
        }

        /// <summary>
        /// Display form of the rounding digit count. A value of 0 shows as an empty cell rather
        /// than "0", and any other value, e.g. 2, is shown as "2" through ToString.
        /// </summary>
        public string NumeroDecimalesRedondearRender
        {
            get
            {
                if (this.NumeroDecimalesRedondear == 0)
                {

                    return "";
                }
                else
                {
                    return this.NumeroDecimalesRedondear.ToString();
                }
            }
        }

        /// <summary>
        /// Combo text built from the backing fields as clave, a space, then nombre. Clave 10 and
        /// Nombre "Peso" give "10 Peso", and a null Nombre leaves "10 " because string.Format
        /// writes null as empty.
        /// </summary>
        public string EtiquetaCombo
        {
            get
            {
                return string.Format("{0} {1}", this._clave, this._nombre);
            }
        }

        public MonedaSAT MonedaSAT
        {
            get { return _monedaSAT; }
            set
            {
                _monedaSAT = value;
                RaisePropertyChange("MonedaSAT");
            }
        }

        /// <summary>
        /// Gives InformacionGenerica and TipoMoneda fresh objects, so a new record can be bound and
        /// IdiomaNombre can read TipoMoneda.Id without a null check.
        /// </summary>
        public Moneda()
		{
			if(this.InformacionGenerica == null)
			{
				this.InformacionGenerica = new InformacionGenerica();		
			}
            if(this.TipoMoneda == null)
            {
                this.TipoMoneda = new TipoMoneda();
            }
		}

        /// <summary>
        /// Same defaults as the parameterless constructor, with Id assigned first through its
        /// notifying setter.
        /// </summary>
        public Moneda(int id)
        {
            this.Id = id;
            if (this.InformacionGenerica == null)
            {
                this.InformacionGenerica = new InformacionGenerica();
            }
            if (this.TipoMoneda == null)
            {
                this.TipoMoneda = new TipoMoneda();
            }
        } 
    }
    /// <summary>
    /// Observable list of currencies, so adding or removing items raises collection-change events
    /// for bound lists.
    /// </summary>
    public class ListaMoneda : ObservableCollection<Moneda>
    { public ListaMoneda() { }}
}
