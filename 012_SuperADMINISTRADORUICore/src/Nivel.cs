/*
 * Abstract base for CuentaContable and CuentaContableCombo. It holds an id, integer key, level
 * number, name, print line, a length value and an InformacionGenerica object, each stored through
 * a setter that calls RaisePropertyChange with the property's name. Both derived classes reach the
 * parameterless constructor, which gives every instance a non-null InformacionGenerica.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public abstract class Nivel : PropertyChange
    {
        private int _id;
        private int _clave;
        private int _numeroNivel;
        private string _nombre;
        private string _lineaImpresion;
        private int _length;
        private InformacionGenerica _informacionGenerica;

        #region Propiedades
        public int Length
        {
            get { return _length; }
            set
            {
                _length = value;
                RaisePropertyChange("Length");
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

        public int NumeroNivel
        {
            get { return _numeroNivel; }
            set
            {
                _numeroNivel = value;
                RaisePropertyChange("NumeroNivel");
            }
        }

        /// <summary>
        /// Clave is an int, so text built from it, such as CuentaContableCombo.ClaveNombre, shows
        /// no leading zeros: a key entered as 0101 prints as 101.
        /// </summary>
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

        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set
            {
                _lineaImpresion = value;
                RaisePropertyChange("LineaImpresion");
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
        #endregion Propiedades
        #region Constructores
        /// <summary>
        /// Constructor de la clase base de los niveles
        /// </summary>
        public Nivel()
        {
            // The field has no initializer, so it is null here. A new InformacionGenerica is then
            // assigned through the property, which also calls RaisePropertyChange during
            // construction.
            if (this.InformacionGenerica == null)
                this.InformacionGenerica = new InformacionGenerica();
        }
            

        /// <summary>
        /// Sets Id first and then creates InformacionGenerica; the derived constructors shown reach
        /// the parameterless overload instead.
        /// </summary>
        public Nivel(int id)
        {
            this.Id = id;
            if (this.InformacionGenerica == null)
                this.InformacionGenerica = new InformacionGenerica();
        }
        #endregion Constructores
    }
}
