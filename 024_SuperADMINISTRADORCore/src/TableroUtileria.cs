/*
 * Describes a dashboard utility through a data contract: an Id, a key, a name, three display flags
 * and five detail lists. The constructor gives each list an empty List, so a newly built instance
 * can be added to at once. An instance created by deserialization gets its lists only from the
 * incoming data.
 */
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract] 
    public class TableroUtileria
    {
        #region Miembros
        private int _id; 
        private int _clave; 
        private string _nombre;
        private bool _tieneRangoFechas;
        private bool _tieneSaltoEmpresaSucursal;
        private bool _horizontal;

        /// <summary>
        /// The five detail collections are typed as IList, so any implementation may be assigned,
        /// including an array, which throws on Add.
        /// </summary>
        private IList<IPPublicaDetalle> _ipPublicaDetalle;
        private IList<ContenidoDetalle> _contenidoDetalle;
        private IList<OrdenadoPrimeroDetalle> _ordenadoPrimeroDetalle;
        private IList<DespuesPorDetalle> _despuesPorDetalle;
        private IList<FiltrosDetalle> _filtrosDetalle;
        #endregion


        #region Constructor y destructor
        /// <summary>
        /// The fields start null, so each check below is true and all five lists are created empty;
        /// the assignments go through the property setters.
        /// </summary>
        public TableroUtileria()
        {
            if (this.IPPublicaDetalle == null)
                this.IPPublicaDetalle = new List<IPPublicaDetalle>();

            if (this.ContenidoDetalle == null)
                this.ContenidoDetalle = new List<ContenidoDetalle>();

            if (this.OrdenadoPrimeroDetalle == null)
                this.OrdenadoPrimeroDetalle = new List<OrdenadoPrimeroDetalle>();

            if (this.DespuesPorDetalle == null)
                this.DespuesPorDetalle = new List<DespuesPorDetalle>();

            if (this.FiltrosDetalle == null)
                this.FiltrosDetalle = new List<FiltrosDetalle>();
        }
        #endregion


        #region Propiedades
        /// <summary>
        /// Only [DataMember]-tagged properties are part of the contract. Each property below is
        /// tagged, and its name is used as the serialized name.
        /// </summary>
        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public int Clave { get { return _clave; } set { _clave = value; } }

        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }

        [DataMember]
        public bool TieneRangoFechas { get { return _tieneRangoFechas; } set { _tieneRangoFechas = value; } }

        [DataMember]
        public bool TieneSaltoEmpresaSucursal { get { return _tieneSaltoEmpresaSucursal; } set { _tieneSaltoEmpresaSucursal = value; } }

        [DataMember]
        public bool Horizontal { get { return _horizontal; } set { _horizontal = value; } }

        /// <summary>
        /// DataContractSerializer does not run the constructor when reading, so a list missing from
        /// the incoming data stays null despite the initialisation above.
        /// </summary>
        [DataMember]
        public IList<IPPublicaDetalle> IPPublicaDetalle { get { return _ipPublicaDetalle; } set { _ipPublicaDetalle = value; } }

        [DataMember]
        public IList<ContenidoDetalle> ContenidoDetalle { get { return _contenidoDetalle; } set { _contenidoDetalle = value; } }

        [DataMember]
        public IList<OrdenadoPrimeroDetalle> OrdenadoPrimeroDetalle { get { return _ordenadoPrimeroDetalle; } set { _ordenadoPrimeroDetalle = value; } }

        [DataMember]
        public IList<DespuesPorDetalle> DespuesPorDetalle { get { return _despuesPorDetalle; } set { _despuesPorDetalle = value; } }

        [DataMember]
        public IList<FiltrosDetalle> FiltrosDetalle { get { return _filtrosDetalle; } set { _filtrosDetalle = value; } }
        #endregion
    }
}
