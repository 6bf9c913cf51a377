/*
 * Payee record holding an id, key, name, RFC, address, person type, print format and logo. Each
 * setter raises a change notification under its own name. Every constructor makes sure Direccion
 * is not null by creating an empty Direccion, so callers can bind to or write address fields
 * straight away.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Beneficiario : PropertyChange
    {
        #region Variables
        
        private int                     _id;
        private string                  _nombre;
        private string                  _rfc;
        private Direccion               _direccion;
        /// <summary>
        /// The third constructor is the only one that sets this person type.
        /// </summary>
        private enumTipoPersonaPagare   _tipoPersona;
        /// <summary>
        /// The key is a string here, unlike the integer keys of the bank and bonus catalogues.
        /// </summary>
        private string                  _clave;
        /// <summary>
        /// Print format and logo are plain strings; nothing here checks their content.
        /// </summary>
        private string                  _formatoImpresion;
        private string                  _logotipo;

        
        #endregion
        #region Propiedades
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        public string Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public string Rfc
        {
            get
            {
                return _rfc;
            }
            set
            {
                _rfc = value;
                RaisePropertyChange("Rfc");
            }
        }

        public Direccion Direccion
        {
            get
            {
                return _direccion;
            }
            set
            {
                _direccion = value;
                RaisePropertyChange("Direccion");
            }
        }

        public enumTipoPersonaPagare TipoPersona
        {
            get
            {
                return _tipoPersona;
            }
            set
            {
                _tipoPersona = value;
                RaisePropertyChange("TipoPersona");
            }
        }

        public string FormatoImpresion
        {
            get
            {
                return _formatoImpresion;
            }
            set
            {
                _formatoImpresion = value;
                RaisePropertyChange("FormatoImpresion");
            }
        }

        public string Logotipo
        {
            get
            {
                return _logotipo;
            }
            set
            {
                _logotipo = value;
                RaisePropertyChange("Logotipo");
            }
        }
	    #endregion

        #region Constructores

        public Beneficiario()
        {
            // The field is still null at this point, so the check always passes. Assigning through
            // the property also raises "Direccion".
            if (Direccion == null)
                Direccion = new Direccion();
        }
        public Beneficiario(int id)
        {
            // Goes through the setter, so "Id" is raised during construction.
            Id = id;
            if (Direccion == null)
                Direccion = new Direccion();
        }
        public Beneficiario(enumTipoPersonaPagare tipoPersona)
        {
            // Writes the field directly, so no "TipoPersona" notification is raised, unlike Id in
            // the constructor above.
            _tipoPersona = tipoPersona;
            if (Direccion == null)
                Direccion = new Direccion();
        }
        #endregion

    }
    /// <summary>
    /// Observable list of payees for binding.
    /// </summary>
    public class ListaBeneficiario : ObservableCollection<Beneficiario>
    {
        public ListaBeneficiario()
        {
        }
    }
}
