using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase que representa los datos necesarios para la entidad CuentaProyecto
    /// </summary>
    [DataContract]
    public class CuentaProyecto
    {
        #region Propiedades
        /// <summary>
        /// The shape matches CuentaBancaria's basic identity fields without the bank-specific data.
        /// Id and Clave are separate integers, and nothing here ties one to the other.
        /// </summary>
        private int _id;
        private int _clave;
        private string _nombre;
        private CuentaProyectoTipo _cuentaTipo;
        private InformacionGenerica _informacionGenerica;
        #endregion Propiedades

        #region Constructor
        /// <summary>
        /// Metodo constructor, con este metodo se inicializan propiedades significativas para la entidad
        /// </summary>
        public CuentaProyecto()
        {
        }
        #endregion Constructor

        #region Getter Setter
        /// <summary>
        /// Clase que representa el dato de Id
        /// </summary>
        [DataMember]
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// Clase que representa la clave.
        /// </summary>
        [DataMember]
        public int Clave
        {
            set { _clave = value; }
            get { return _clave; }
        }
        /// <summary>
        /// Clase que representa el Nombre.
        /// </summary>
        [DataMember]
        public string Nombre
        {
            set { _nombre = value; }
            get { return _nombre; }
        }
        /// <summary>
        /// Clase que representa el cuentatipo .
        /// </summary>
        [DataMember]
        public CuentaProyectoTipo CuentaTipo
        {
            set { _cuentaTipo = value; }
            get { return _cuentaTipo; }
        }
        /// <summary>
        /// Clase que representa la informaciongenerica .
        /// </summary>
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            set { _informacionGenerica = value; }
            get { return _informacionGenerica; }
        }
        #endregion Setter Getter

    }
}
