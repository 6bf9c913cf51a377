/*
 * Consignee record holding a key, name and address, plus tax identifiers (RFC, CURP and a foreign
 * tax registration). It also keeps the person type both as ints and as a SAT type object, a short
 * name, an RFC-valid flag, contacts, zone, region, accounting code, cost center and a separate
 * address for carta porte use. Several properties carry Description attributes with encoded
 * strings that reflection-based code can read through TypeDescriptor. ConsignadoDTO is a reduced
 * copy with only id, key, name, address and zone, and it has no serialization attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConsignadoA
    {

        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private Direccion _direccion;
        private String _rfc;
        private String _curp;
        /// <summary>
        /// Tipo and Persona are ints kept apart from TipoSAT; nothing here derives any of them from
        /// the others.
        /// </summary>
        private int _tipo;
        private TipoPersonaSAT _tipoSAT;
        private int _persona;
        private string _nombreCorto;
        /// <summary>
        /// Only a stored flag: no RFC check happens in this class, so it reflects whatever the
        /// caller set.
        /// </summary>
        private bool _rfcValido;
        private IList<Contacto> _contactos;
        /// <summary>
        /// A count the caller stores on the record; nothing here computes it.
        /// </summary>
        private int _totalRegistros;
        private string _registroFiscalPaisResidencia;
        /// <summary>
        /// Separate from Direccion, so a consignee can have a distinct address in SAT form for
        /// carta porte; the two are not synchronized.
        /// </summary>
        private DireccionSAT _direccionCartaPorte;
        /// <summary>
        /// Zone and region are independent object references, and either may be null.
        /// </summary>
        private ClienteZona _zona;
        private string _codigoContable;
        private string _centroCosto;
        private Region _region;

        [DataMember]
        public ClienteZona Zona
        {
            get { return _zona; }
            set { _zona = value; }
        }
        [DataMember]
        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }
        [DataMember]
        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }
        [DataMember]
        public DireccionSAT DireccionCartaPorte
        {
            get { return _direccionCartaPorte; }
            set { _direccionCartaPorte = value; }
        }
        [DataMember]
        public string RegistroFiscalPaisResidencia
        {
            get { return _registroFiscalPaisResidencia; }
            set { _registroFiscalPaisResidencia = value; }
        }

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The Description strings are metadata only. Changing one alters what reflection-based
        /// readers of these attributes receive, not how the property behaves.
        /// </summary>
        [Description("Clave@3@true@0|6")]
        [DataMember]
        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        [Description("Nombre@0@false@1|17")]
        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [Description("Direccion@0@false@2|15|Nombre")]
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }
        [Description("CURP@0@false@3|17")]
        [DataMember]
        public String CURP
        {
            get { return _curp; }
            set { _curp = value; }
        }
        [Description("RFC@0@false@4|12")]
        [DataMember]
        public String RFC
        {
            get { return _rfc; }
            set { _rfc = value; }
        }
        [DataMember]
        [Description("Tipo@0@false@5|8")]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }

        }
        [DataMember]
        public int Persona
        {
            get { return _persona; }
            set { _persona = value; }
        }
        [DataMember]
        [Description("TipoSAT@0@false@9|15|Nombre")]
        public TipoPersonaSAT TipoSAT
        {
            get { return _tipoSAT; }
            set { _tipoSAT = value; }
        }
        [Description("Nombre Corto@0@false@10|10")]
        [DataMember]
        public string NombreCorto
        {
            get { return _nombreCorto; }
            set { _nombreCorto = value; }
        }
        [DataMember]
        public bool RfcValido
        {
            get { return _rfcValido; }
            set { _rfcValido = value; }
        }

        /// <summary>
        /// Null until assigned; no constructor creates the list.
        /// </summary>
        [DataMember]
        public IList<Contacto> Contactos
        {
            get { return _contactos; }
            set { _contactos = value; }
        }

        [DataMember]
        public int TotalRegistros
        {
            get { return _totalRegistros; }
            set { _totalRegistros = value; }
        }

        [DataMember]
        public Region Region
        {
            get { return _region; }
            set { _region = value; }
        }
    }
    /// <summary>
    /// A plain class with no DataContract or Description attributes; copying values between it and
    /// ConsignadoA is left to the caller.
    /// </summary>
    public class ConsignadoDTO
    {
        private Int32 _id;
        private Int32 _clave;
        private String _nombre;
        private Direccion _direccion;
        private ClienteZona _zona;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public String Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }
        public ClienteZona Zona
        {
            get { return _zona; }
            set { _zona = value; }
        }
    }
}
