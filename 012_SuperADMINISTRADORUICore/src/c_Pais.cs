/*
 * Holds one country catalog row: Id, Clave and Nombre, plus FormatoCodigoPostal,
 * FormatoRegistroIdentidadTributaria, ValidacionRegistroIdentidadTributaria and Agrupaciones as
 * strings. Each setter stores the value and then calls RaisePropertyChange with the property's
 * name. Listac_Pais gathers rows in an ObservableCollection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class c_Pais : PropertyChange
    {
        #region Declaraciones

        private int _id;
        /// <summary>
        /// Clave is a string kept apart from the int Id; the two are not linked or checked against
        /// each other.
        /// </summary>
        private string _clave;
        private string _nombre;
        /// <summary>
        /// The format and validation strings are only stored. Nothing in this class applies them to
        /// a postal code or a tax id, so whatever reads them decides how they are interpreted.
        /// </summary>
        private string _formatoCodigoPostal;
        private string _formatoRegistroIdentidadTributaria;
        private string _validacionRegistroIdentidadTributaria;
        /// <summary>
        /// Agrupaciones is a single string; any splitting into separate groups happens outside this
        /// class.
        /// </summary>
        private string _agrupaciones;
        #endregion

        #region Propiedades

        /// <summary>
        /// Every string starts null and Id starts at 0; nothing is loaded here.
        /// </summary>
        public c_Pais()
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
        /// Propiedad FormatoCodigoPostal
        /// </summary>
        public string FormatoCodigoPostal
        {
            get
            {
                return this._formatoCodigoPostal;
            }
            set
            {
                this._formatoCodigoPostal = value;
                RaisePropertyChange("FormatoCodigoPostal");
            }
        }

        /// <summary>
        /// Propiedad FormatoRegistroIdentidadTributaria
        /// </summary>
        public string FormatoRegistroIdentidadTributaria
        {
            get
            {
                return this._formatoRegistroIdentidadTributaria;
            }
            set
            {
                this._formatoRegistroIdentidadTributaria = value;
                RaisePropertyChange("FormatoRegistroIdentidadTributaria");
            }
        }

        /// <summary>
        /// Propiedad ValidacionRegistroIdentidadTributaria
        /// </summary>
        public string ValidacionRegistroIdentidadTributaria
        {
            get
            {
                return this._validacionRegistroIdentidadTributaria;
            }
            set
            {
                this._validacionRegistroIdentidadTributaria = value;
                RaisePropertyChange("ValidacionRegistroIdentidadTributaria");
            }
        }

        /// <summary>
        /// Propiedad Agrupaciones
        /// </summary>
        public string Agrupaciones
        {
            get
            {
                return this._agrupaciones;
            }
            set
            {
                this._agrupaciones = value;
                RaisePropertyChange("Agrupaciones");
            }
        }


        #endregion

    }

    /// <summary>
    /// Adding or removing a country raises CollectionChanged. A change to a property of a country
    /// already in the list is reported only through that country's own RaisePropertyChange call.
    /// </summary>
    public class Listac_Pais : ObservableCollection<c_Pais>
    {

        public Listac_Pais()
            : base()
        { }

    }
}
