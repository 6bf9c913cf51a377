/*
 * Records one answer to a delivery satisfaction survey: who delivered and who received, which
 * document the delivery belongs to, which question was asked and the ratings given, plus an
 * observable list of such answers. Properties are plain get/set with no base class and no change
 * notifications.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class EncuestasSatisfaccionEntrega
    {
        private Int32 _id;
        private Int32 _clave;
        /// <summary>
        /// Fecha is non-nullable, so an unset record carries DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _fecha;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ClienteDTO _cliente;
        private UsuarioDTO _personaEntrega;
        /// <summary>
        /// Three values together identify the delivery document: a 64-bit id, a series string and a
        /// 64-bit folio. Nothing here keeps them consistent with each other.
        /// </summary>
        private Int64 _idDocumentoEntrega;
        private string _serieDocumentoEntrega;
        private Int64 _folioDocumentoEntrega;
        private String _personaRecibe;
        private PreguntaEncuestaSatisfaccionEntrega _preguntaEncuesta;
        /// <summary>
        /// Califica110 is a plain Int32 with no range check and CalificaSiNo is a Boolean; both are
        /// stored whatever the question type, and PorqueCalificaAsi is free text.
        /// </summary>
        private Int32 _califica110;
        private Boolean _calificaSiNo;
        private String _porqueCalificaAsi;

        public Int32 Id { get { return _id; } set { _id = value; } }
        public Int32 Clave { get { return _clave; } set { _clave = value; } }
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        public ClienteDTO Cliente { get { return _cliente; } set { _cliente = value; } }
        public UsuarioDTO PersonaEntrega { get { return _personaEntrega; } set { _personaEntrega = value; } }
        public Int64 IdDocumentoEntrega { get { return _idDocumentoEntrega; } set { _idDocumentoEntrega = value; } }
        public string SerieDocumentoEntrega { get { return _serieDocumentoEntrega; } set { _serieDocumentoEntrega = value; } }
        public Int64 FolioDocumentoEntrega { get { return _folioDocumentoEntrega; } set { _folioDocumentoEntrega = value; } }
        public String PersonaRecibe { get { return _personaRecibe; } set { _personaRecibe = value; } }
        public PreguntaEncuestaSatisfaccionEntrega PreguntaEncuesta { get { return _preguntaEncuesta; } set { _preguntaEncuesta = value; } }
        public Int32 Califica110 { get { return _califica110; } set { _califica110 = value; } }
        public Boolean CalificaSiNo { get { return _calificaSiNo; } set { _calificaSiNo = value; } }
        public String PorqueCalificaAsi { get { return _porqueCalificaAsi; } set { _porqueCalificaAsi = value; } }
    }

    public class ListaEncuestasSatisfaccionEntrega : System.Collections.ObjectModel.ObservableCollection<EncuestasSatisfaccionEntrega> { }
}
