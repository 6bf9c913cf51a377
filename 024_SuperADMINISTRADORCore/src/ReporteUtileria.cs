/*
 * Defines a report as a data contract: id, key, name, three boolean layout flags and four detail
 * lists (ContenidoDetalle, OrdenadoPrimeroDetalle, DespuesPorDetalle, FiltrosDetalle). The
 * constructor creates each list, so callers can Add to a new instance without a null check.
 * DataContractSerializer does not call constructors, so a deserialized instance keeps any list
 * that is missing from the payload as null. ListaReporteUtileria is an ObservableCollection of
 * these definitions.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    #region ReporteUtileria
    [DataContract]
    public class ReporteUtileria
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        bool _tieneRangoFechas;
        bool _tieneSaltoEmpresaSucursal;
        bool _horizontal;
        IList<ContenidoDetalle> _contenidoDetalle;
        IList<OrdenadoPrimeroDetalle> _ordenadoPrimeroDetalle;
        IList<DespuesPorDetalle> _despuesPorDetalle;
        IList<FiltrosDetalle> _filtrosDetalle;
        #endregion
        #region Constructor
        /// <summary>
        /// On a new object every backing field is still null, so each check succeeds and all four
        /// lists start empty. The checks and assignments go through the properties, so any logic
        /// added to those setters runs here too.
        /// </summary>
        public ReporteUtileria()
        {
            if (this.ContenidoDetalle == null)
            {
                this.ContenidoDetalle = new List<ContenidoDetalle>();
            }

            if (this.OrdenadoPrimeroDetalle == null)
            {
                this.OrdenadoPrimeroDetalle = new List<OrdenadoPrimeroDetalle>();
            }

            if (this.DespuesPorDetalle == null)
            {
                this.DespuesPorDetalle = new List<DespuesPorDetalle>();
            }

            if (this.FiltrosDetalle == null)
            {
                this.FiltrosDetalle = new List<FiltrosDetalle>();
            }
        }
        #endregion
        #region Propiedades

        [DataMember]
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [DataMember]
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }

        [DataMember]
        public bool TieneRangoFechas
        {
            get
            {
                return _tieneRangoFechas;
            }
            set
            {
                _tieneRangoFechas = value;
            }
        }

        [DataMember]
        public bool TieneSaltoEmpresaSucursal
        {
            get
            {
                return _tieneSaltoEmpresaSucursal;
            }
            set
            {
                _tieneSaltoEmpresaSucursal = value;
            }
        }

        [DataMember]
        public bool Horizontal
        {
            get
            {
                return _horizontal;
            }
            set
            {
                _horizontal = value;
            }
        }

        /// <summary>
        /// The setter accepts null, which replaces the empty list from the constructor; a later Add
        /// on it then throws NullReferenceException. The other three list setters behave the same
        /// way.
        /// </summary>
        [DataMember]
        public IList<ContenidoDetalle> ContenidoDetalle
        {
            get
            {
                return _contenidoDetalle;
            }
            set
            {
                _contenidoDetalle = value;
            }
        }

        [DataMember]
        public IList<OrdenadoPrimeroDetalle> OrdenadoPrimeroDetalle
        {
            get
            {
                return _ordenadoPrimeroDetalle;
            }
            set
            {
                _ordenadoPrimeroDetalle = value;
            }
        }

        [DataMember]
        public IList<DespuesPorDetalle> DespuesPorDetalle
        {
            get
            {
                return _despuesPorDetalle;
            }
            set
            {
                _despuesPorDetalle = value;
            }
        }

        /// <summary>
        /// Adding a FiltrosDetalle here does not set that item's ReporteUtileria. Code that needs
        /// the back-link sets it on the item.
        /// </summary>
        [DataMember]
        public IList<FiltrosDetalle> FiltrosDetalle
        {
            get
            {
                return _filtrosDetalle;
            }
            set
            {
                _filtrosDetalle = value;
            }
        }
        #endregion
    }
    #endregion
    #region ListaReporteUtileria
    /// <summary>
    /// Named ObservableCollection of report definitions. It adds no members.
    /// </summary>
    public class ListaReporteUtileria : System.Collections.ObjectModel.ObservableCollection<ReporteUtileria>
    { }
    #endregion
}
