/*
 * One row of an item cost change history: when the cost changed, the supplier, cost list, item,
 * new cost, user and kind of change. ListarptHistoricoCostosEnt is its observable list. It is a
 * data contract, but ProveedorClave, ProveedorNombre and ClaveListaDeCosto lack [DataMember].
 * Those three are therefore lost in serialization and read 0 or null after a round trip. The class
 * performs no validation or computation.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class rptHistoricoCostosEnt
    {

        #region Propiedades
        private int _id;
        private DateTime _fechaModificacion;
        private int _proveedorClave; 
        private string _proveedorNombre;
        private int _claveListaDeCosto;
        private string _articuloClave;
        private string _articuloNombre;
        private decimal _costo;
        private int _usuarioClave;
        private string _usuarioNombre;
        private string _tipoModificacion;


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

        /// <summary>
        /// No [DataMember] on this or the next two properties, so supplier and cost-list data exist
        /// only in the local instance.
        /// </summary>
        public int ProveedorClave
        {
            get
            {
                return _proveedorClave;
            }
            set
            {
                _proveedorClave = value;
            }
        }

        public string ProveedorNombre
        {
            get
            {
                return _proveedorNombre;
            }
            set
            {
                _proveedorNombre = value;
            }
        }

        public int ClaveListaDeCosto
        {
            get
            {
                return _claveListaDeCosto;
            }
            set
            {
                _claveListaDeCosto = value;
            }
        }
        [DataMember]
        public DateTime FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
            set
            {
                _fechaModificacion = value;
            }
        }
        [DataMember]
        public decimal Costo
        {
            get
            {
                return _costo;
            }
            set
            {
                _costo = value;
            }
        }
        [DataMember]
        public int UsuarioClave
        {
            get
            {
                return _usuarioClave;
            }
            set
            {
                _usuarioClave = value;
            }
        }
        [DataMember]
        public string UsuarioNombre
        {
            get
            {
                return _usuarioNombre;
            }
            set
            {
                _usuarioNombre = value;
            }
        }
        [DataMember]
        public string TipoModificacion
        {
            get
            {
                return _tipoModificacion;
            }
            set
            {
                _tipoModificacion = value;
            }
        }

        [DataMember]
        public string ArticuloClave
        {
            get
            {
                return _articuloClave;
            }
            set
            {
                _articuloClave = value;
            }
        }

        [DataMember]
        public string ArticuloNombre
        {
            get
            {
                return _articuloNombre;
            }
            set
            {
                _articuloNombre = value;
            }
        }

        #endregion

        /// <summary>
        /// Declaring the id constructor removes the compiler's implicit parameterless one. This
        /// empty constructor keeps plain new rptHistoricoCostosEnt() available.
        /// </summary>
        public rptHistoricoCostosEnt() { }
        /// <summary>
        /// Sets only Id, through the property. Every other member keeps its default: 0, null or
        /// DateTime.MinValue.
        /// </summary>
        public rptHistoricoCostosEnt(int id)
        {
            Id = id;
        }


    }

    /// <summary>
    /// Observable list of history rows. Collection changes raise events, but edits to a row do not.
    /// </summary>
    public class ListarptHistoricoCostosEnt : ObservableCollection<rptHistoricoCostosEnt> { }
}
