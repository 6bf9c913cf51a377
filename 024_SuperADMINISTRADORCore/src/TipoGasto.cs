/*
 * Describes an expense type as a data contract: Id, Clave, Nombre, and two strings for a ledger
 * account and a cost center. ListaTipoGasto is an observable list of these items.
 */
using System.ComponentModel;
using SuperADMINISTRADOR.Core;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class TipoGasto
    {
        #region [ variables ]

        private int _id;
        private int _clave;
        private string _nombre;
        private string _cuentaContable;
        private string _centroCosto;

        #endregion

        #region [ propiedades ]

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
        /// The Description text pairs a label with a number, separated by a pipe. Code that reads
        /// it through System.ComponentModel gets the raw string and must split it itself.
        /// </summary>
        [DataMember]
        [Description("Clave|2")]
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
        [Description("Nombre|60")]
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

        /// <summary>
        /// The account and cost center are plain strings stored as given, with no format check.
        /// </summary>
        [DataMember]
        public string CuentaContable
        {
            get
            {
                return _cuentaContable;
            }
            set
            {
                _cuentaContable = value;
            }
        }

        [DataMember]
        public string CentroCosto
        {
            get
            {
                return _centroCosto;
            }
            set
            {
                _centroCosto = value;
            }
        }

        #endregion
    }

    public class ListaTipoGasto : System.Collections.ObjectModel.ObservableCollection<TipoGasto>
    {
    }
}
