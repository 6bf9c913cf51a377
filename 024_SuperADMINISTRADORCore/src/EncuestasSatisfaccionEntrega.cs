/*
 * Records one answer to a delivery satisfaction survey. It holds the date, company, branch,
 * customer and the user in PersonaEntrega, and identifies the delivery document by id, serie and
 * folio. It also holds who received the goods, the question, and the answer, held as the
 * Califica110 integer or the CalificaSiNo flag plus a free-text reason. Every stored field is a
 * DataMember, so the whole record goes through data-contract serialization. The read-only Custom
 * properties are not serialized; they read plain values out of the related objects on each call.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class EncuestasSatisfaccionEntrega
    {
        #region Members

        int _id;
        int _clave;
        DateTime _fecha;
        EmpresaDTO _empresa;
        SucursalDTO _sucursal;
        ClienteDTO _cliente;
        UsuarioDTO _personaEntrega;
        long _idDocumentoEntrega;
        string _serieDocumentoEntrega;
        long _folioDocumentoEntrega;
        string _personaRecibe;
        PreguntaEncuestaSatisfaccionEntrega _preguntaEncuesta;
        int _califica110;
        bool _calificaSiNo;
        string _porqueCalificaAsi;

        #endregion
        #region Properties

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public int Clave { get { return _clave; } set { _clave = value; } }

        [DataMember]
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }

        [DataMember]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }

        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }

        [DataMember]
        public ClienteDTO Cliente { get { return _cliente; } set { _cliente = value; } }

        [DataMember]
        public UsuarioDTO PersonaEntrega { get { return _personaEntrega; } set { _personaEntrega = value; } }

        [DataMember]
        public long IdDocumentoEntrega { get { return _idDocumentoEntrega; } set { _idDocumentoEntrega = value; } }

        [DataMember]
        public string SerieDocumentoEntrega { get { return _serieDocumentoEntrega; } set { _serieDocumentoEntrega = value; } }

        [DataMember]
        public long FolioDocumentoEntrega { get { return _folioDocumentoEntrega; } set { _folioDocumentoEntrega = value; } }

        [DataMember]
        public string PersonaRecibe { get { return _personaRecibe; } set { _personaRecibe = value; } }

        [DataMember]
        public PreguntaEncuestaSatisfaccionEntrega PreguntaEncuesta { get { return _preguntaEncuesta; } set { _preguntaEncuesta = value; } }

        [DataMember]
        public int Califica110 { get { return _califica110; } set { _califica110 = value; } }

        [DataMember]
        public bool CalificaSiNo { get { return _calificaSiNo; } set { _calificaSiNo = value; } }

        [DataMember]
        public string PorqueCalificaAsi { get { return _porqueCalificaAsi; } set { _porqueCalificaAsi = value; } }

        #endregion

        #region Custom
        /// <summary>
        /// Reads Clave from the referenced EmpresaDTO, so it throws NullReferenceException when
        /// Empresa is null. ClaveSucursal, ClaveCliente, ClaveChofer and ClavePregunta follow the
        /// same rule for their own references.
        /// </summary>
        public int ClaveEmpresa { get { return _empresa.Clave; } }

        public int ClaveSucursal { get { return _sucursal.Clave; } }

        public int ClaveCliente { get { return _cliente.Clave; } }
        
        /// <summary>
        /// Despite its name, this returns the Clave of the UsuarioDTO held in PersonaEntrega.
        /// </summary>
        public int ClaveChofer { get { return _personaEntrega.Clave; } }

        public int ClavePregunta { get { return _preguntaEncuesta.Clave; } }

        /// <summary>
        /// Joins the serie and the folio's default ToString with no separator. For example, serie
        /// "A" and folio 125 give "A125". A null serie adds nothing, giving "125".
        /// </summary>
        public string SerieFolioDocuemntoEntrega { get { return _serieDocumentoEntrega + FolioDocumentoEntrega.ToString(); } }

        #endregion
    }
}
