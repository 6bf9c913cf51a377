/*
 * Holds one tax catalog row: Id, Clave, Nombre, the Retencion and Traslado ints, and the
 * LocalFederal and EntidadAplica strings. Each setter stores the value and then calls
 * RaisePropertyChange with the property's name, and Listac_Impuesto collects rows in an
 * ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class c_Impuesto : PropertyChange
    {
        #region Declaraciones

        private int _id;
        /// <summary>
        /// Clave is a string separate from the int Id, and nothing here checks either one for
        /// duplicates across rows.
        /// </summary>
        private string _clave;
        private string _nombre;
        /// <summary>
        /// Retencion and Traslado are ints, not bools, so any integer is accepted; the class gives
        /// no meaning to particular values.
        /// </summary>
        private int _retencion;
        private int _traslado;
        /// <summary>
        /// LocalFederal and EntidadAplica are free strings with no check against a set of allowed
        /// values.
        /// </summary>
        private string _localFederal;
        private string _entidadAplica;
        #endregion

        #region Propiedades

        /// <summary>
        /// Leaves the ints at 0 and the strings null.
        /// </summary>
        public c_Impuesto()
        { }

        /// <summary>
        /// Propiedad Id
        /// </summary>
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Propiedad Clave
        /// </summary>
        public string Clave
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

        /// <summary>
        /// Propiedad Nombre
        /// </summary>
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

        /// <summary>
        /// Propiedad Retencion
        /// </summary>
        public int Retencion
        {
            get
            {
                return this._retencion;
            }
            set
            {
                this._retencion = value;
                RaisePropertyChange("Retencion");
            }
        }

        /// <summary>
        /// Propiedad Traslado
        /// </summary>
        public int Traslado
        {
            get
            {
                return this._traslado;
            }
            set
            {
                this._traslado = value;
                RaisePropertyChange("Traslado");
            }
        }

        /// <summary>
        /// Propiedad LocalFederal
        /// </summary>
        public string LocalFederal
        {
            get
            {
                return this._localFederal;
            }
            set
            {
                this._localFederal = value;
                RaisePropertyChange("LocalFederal");
            }
        }

        /// <summary>
        /// Propiedad EntidadAplica
        /// </summary>
        public string EntidadAplica
        {
            get
            {
                return this._entidadAplica;
            }
            set
            {
                this._entidadAplica = value;
                RaisePropertyChange("EntidadAplica");
            }
        }


        #endregion

    }

    /// <summary>
    /// Raises CollectionChanged when rows are added or removed; it does not check for a repeated Id
    /// or Clave.
    /// </summary>
    public class Listac_Impuesto : ObservableCollection<c_Impuesto>
    {

        public Listac_Impuesto()
            : base()
        { }

    }
}
