/*
 * Data contract for a PostProduccion record. It holds Id, EmpresaDTO and SucursalDTO, Fecha and
 * Hora, Folio, Trazabilidad text, a ProduccionTurno, and two ConceptoEntradaSalida references. It
 * also holds the applied state with its date, time and user, the cancellation date, time and user,
 * remarks, and RazonesNoAplicada. Every property is a plain get/set marked DataMember, so all of
 * them travel in the serialized form. The class holds no rules: Aplicada, the timestamps and the
 * users are separate values, and nothing sets one when another changes.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
	public class PostProduccion
	{
		/// <summary>
		/// Id and Folio are Int32 here, and nothing checks that Folio is positive or unique.
		/// </summary>
		private Int32 _id;
		private EmpresaDTO _empresa;
		private SucursalDTO _sucursal;
		/// <summary>
		/// Fecha and Hora are non-nullable, so an unset value is DateTime.MinValue. The applied and
		/// cancelled dates and times are nullable and stay null until assigned.
		/// </summary>
		private DateTime _fecha;
		private DateTime _hora;
		private Int32 _folio;
		private String _trazabilidad;
		private ProduccionTurno _turno;
		private Boolean _aplicada;
		private DateTime? _fechaAplicada;
		private DateTime? _horaAplicada;
		private ConceptoEntradaSalida _conceptoESEntradas;
		private ConceptoEntradaSalida _conceptoESSalidas;
		private DateTime? _fechaCancelada;
		private DateTime? _horaCancelada;
		private String _observaciones;
        private UsuarioDTO _jefedeTurno;
        private UsuarioDTO _usuarioElabora;
        private UsuarioDTO _usuarioAplico;
        private UsuarioDTO _usuarioCancela;
        private String _razonesNoAplicada;

        /// <summary>
        /// The constructor is empty and assigns nothing, so reference fields start null, numbers
        /// start at zero and Aplicada starts false.
        /// </summary>
        public PostProduccion()
        {
        }
		[DataMember]
        public Int32 Id 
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
        public EmpresaDTO Empresa 
        { 
            get 
            { 
                return _empresa; 
            } 
            set 
            {  
				_empresa = value;
            } 
        }
		[DataMember]
        public SucursalDTO Sucursal 
        { 
            get 
            { 
                return _sucursal; 
            } 
            set 
            {  
				_sucursal = value;
            } 
        }
		[DataMember]
        public DateTime Fecha 
        { 
            get 
            { 
                return _fecha; 
            } 
            set 
            {  
				_fecha = value;
            } 
        }
		[DataMember]
        public DateTime Hora 
        { 
            get 
            { 
                return _hora; 
            } 
            set 
            {  
				_hora = value;
            } 
        }
		[DataMember]
        public Int32 Folio 
        { 
            get 
            { 
                return _folio; 
            } 
            set 
            {  
				_folio = value;
            } 
        }
		[DataMember]
        public String Trazabilidad 
        { 
            get 
            { 
                return _trazabilidad; 
            } 
            set 
            {  
				_trazabilidad = value;
            } 
        }
		[DataMember]
        public ProduccionTurno Turno 
        { 
            get 
            { 
                return _turno; 
            } 
            set 
            {  
				_turno = value;
            } 
        }
		/// <summary>
		/// Aplicada is a separate flag. Setting it to true does not fill FechaAplicada,
		/// HoraAplicada or UsuarioAplico, and leaving them null does not clear it.
		/// </summary>
		[DataMember]
        public Boolean Aplicada 
        { 
            get 
            { 
                return _aplicada; 
            } 
            set 
            {  
				_aplicada = value;
            } 
        }
		[DataMember]
        public DateTime? FechaAplicada 
        { 
            get 
            { 
                return _fechaAplicada; 
            } 
            set 
            {  
				_fechaAplicada = value;
            } 
        }
		[DataMember]
        public DateTime? HoraAplicada 
        { 
            get 
            { 
                return _horaAplicada; 
            } 
            set 
            {  
				_horaAplicada = value;
            } 
        }
		/// <summary>
		/// ConceptoESEntradas and ConceptoESSalidas share the ConceptoEntradaSalida type but are
		/// independent references. They may point to the same object or to different ones, and
		/// nothing here compares them.
		/// </summary>
		[DataMember]
        public ConceptoEntradaSalida ConceptoESEntradas 
        { 
            get 
            { 
                return _conceptoESEntradas; 
            } 
            set 
            {  
				_conceptoESEntradas = value;
            } 
        }
		[DataMember]
        public ConceptoEntradaSalida ConceptoESSalidas 
        { 
            get 
            { 
                return _conceptoESSalidas; 
            } 
            set 
            {  
				_conceptoESSalidas = value;
            } 
        }
		/// <summary>
		/// FechaCancelada and HoraCancelada are independent of each other and of Aplicada. Nothing
		/// here compares them with the applied date and time.
		/// </summary>
		[DataMember]
        public DateTime? FechaCancelada 
        { 
            get 
            { 
                return _fechaCancelada; 
            } 
            set 
            {  
				_fechaCancelada = value;
            } 
        }
		[DataMember]
        public DateTime? HoraCancelada 
        { 
            get 
            { 
                return _horaCancelada; 
            } 
            set 
            {  
				_horaCancelada = value;
            } 
        }
		[DataMember]
        public String Observaciones 
        { 
            get 
            { 
                return _observaciones; 
            } 
            set 
            {  
				_observaciones = value;
            } 
        }
        /// <summary>
        /// JefedeTurno, UsuarioElabora, UsuarioAplico and UsuarioCancela are four separately stored
        /// UsuarioDTO slots, and one user object may be assigned to several of them.
        /// </summary>
        [DataMember]
        public UsuarioDTO JefedeTurno
        {
            get
            {
                return _jefedeTurno;
            }
            set
            {
                _jefedeTurno = value;
            }
        }
        [DataMember]
        public UsuarioDTO UsuarioElabora
        {
            get
            {
                return _usuarioElabora;
            }
            set
            {
                _usuarioElabora = value;
            }
        }
        [DataMember]
        public UsuarioDTO UsuarioAplico
        {
            get
            {
                return _usuarioAplico;
            }
            set
            {
                _usuarioAplico = value;
            }
        }
        [DataMember]
        public UsuarioDTO UsuarioCancela
        {
            get
            {
                return _usuarioCancela;
            }
            set
            {
                _usuarioCancela = value;
            }
        }
        /// <summary>
        /// RazonesNoAplicada is plain text not tied to Aplicada, so it is kept even after Aplicada
        /// becomes true.
        /// </summary>
        [DataMember]
        public String RazonesNoAplicada
        {
            get
            {
                return _razonesNoAplicada;
            }
            set
            {
                _razonesNoAplicada = value;
            }
        }
	}
}
