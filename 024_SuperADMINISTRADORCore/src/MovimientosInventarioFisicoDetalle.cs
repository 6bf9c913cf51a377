/*
 * Represents one line of a MovimientosInventarioFisico, whose parent it keeps as a back-reference,
 * as a data contract. A line holds the CuentaInventarioDTO and ArticuloDTO, a
 * ConceptoEntradaSalida, Orden and Marbete numbers, ExistenciaSistema, Costo, unit and conversion
 * data, ConteoFisico and the differences, the UsuarioDTO with Fecha and Hora, two flags, an
 * optional FechaCancelado, and lists of lots, identified articles and customs information. Every
 * property is a plain get/set over its backing field, and the class computes and checks nothing,
 * so consistency between counts, differences and flags rests on the code that fills it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientosInventarioFisicoDetalle
    {
        private long _id;
		private MovimientosInventarioFisico _movimientosInventarioFisico;
		private CuentaInventarioDTO _cuentaInventario;
		private ArticuloDTO _articuloServicio;
		private ConceptoEntradaSalida _conceptoEntradaSalida;
		private Int32 _orden;
		private Int32 _marbete;
		private decimal _existenciaSistema;
		private decimal _costo;
		private String _nombreUnidad;
		private String _conversion;
		private String _codigoProveedor;
		private decimal _conteoFisico;
		private decimal _diferenciaParcial;
		private decimal _pendienteporSurtir;
		private decimal _diferencia;
		private decimal _factorConversion;
		private UsuarioDTO _usuario;
		private DateTime _fecha;
		private DateTime _hora;
		private Boolean _actualizado;
		private Boolean _aplicar;
		private DateTime? _fechaCancelado;
		/// <summary>
		/// The three collections start null because the constructor does not create them. Code must
		/// assign a list before adding lots, identified articles or customs entries.
		/// </summary>
		private IList<LotesdeInventarioFisico> _listaLotesdeInventario;
		private ListaArticuloIdentificado _listaArticulosIdentificados;
		private ListaInformacionAduanera _listaInformacionAduanera;
		private String _observacionesRenglon;
		
		
		/// <summary>
		/// The constructor is empty. DataContract deserialization does not call it, and no field
		/// has an initializer, so a deserialized instance and a new one start with the same
		/// defaults.
		/// </summary>
		public MovimientosInventarioFisicoDetalle()
        {
        }
		[DataMember]
        public long Id 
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
		/// The only property without DataMember, so the link back to the parent movement is not
		/// serialized. It is null after deserialization until reassigned.
		/// </summary>
		public MovimientosInventarioFisico MovimientosInventarioFisico 
        { 
            get 
            { 
                return _movimientosInventarioFisico; 
            } 
            set 
            {  
				_movimientosInventarioFisico = value;
            } 
        }
		[DataMember]
        public CuentaInventarioDTO CuentaInventario 
        { 
            get 
            { 
                return _cuentaInventario; 
            } 
            set 
            {  
				_cuentaInventario = value;
            } 
        }
		[DataMember]
        public ArticuloDTO ArticuloServicio 
        { 
            get 
            { 
                return _articuloServicio; 
            } 
            set 
            {  
				_articuloServicio = value;
            } 
        }
		[DataMember]
        public ConceptoEntradaSalida ConceptoEntradaSalida 
        { 
            get 
            { 
                return _conceptoEntradaSalida; 
            } 
            set 
            {  
				_conceptoEntradaSalida = value;
            } 
        }
		/// <summary>
		/// Orden and Marbete are Int32 values stored as given. Nothing here checks uniqueness or
		/// range, so zero or duplicate numbers are accepted.
		/// </summary>
		[DataMember]
        public Int32 Orden 
        { 
            get 
            { 
                return _orden; 
            } 
            set 
            {  
				_orden = value;
            } 
        }
		[DataMember]
        public Int32 Marbete 
        { 
            get 
            { 
                return _marbete; 
            } 
            set 
            {  
				_marbete = value;
            } 
        }
		/// <summary>
		/// ExistenciaSistema and the other quantity fields are decimal, so fractional quantities
		/// are kept in base ten rather than rounded to integers.
		/// </summary>
		[DataMember]
        public decimal ExistenciaSistema 
        { 
            get 
            { 
                return _existenciaSistema; 
            } 
            set 
            {  
				_existenciaSistema = value;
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
        public String NombreUnidad 
        { 
            get 
            { 
                return _nombreUnidad; 
            } 
            set 
            {  
				_nombreUnidad = value;
            } 
        }
		/// <summary>
		/// Conversion is free text, while FactorConversion below is a decimal. Neither is parsed
		/// from or written to the other.
		/// </summary>
		[DataMember]
        public String Conversion 
        { 
            get 
            { 
                return _conversion; 
            } 
            set 
            {  
				_conversion = value;
            } 
        }
		[DataMember]
        public String CodigoProveedor 
        { 
            get 
            { 
                return _codigoProveedor; 
            } 
            set 
            {  
				_codigoProveedor = value;
            } 
        }
		[DataMember]
        public decimal ConteoFisico 
        { 
            get 
            { 
                return _conteoFisico; 
            } 
            set 
            {  
				_conteoFisico = value;
            } 
        }
		/// <summary>
		/// DiferenciaParcial, PendienteporSurtir and Diferencia are stored, not derived, so
		/// changing ExistenciaSistema or ConteoFisico does not update them. For example, setting
		/// ConteoFisico to 8 against an ExistenciaSistema of 10 leaves Diferencia at whatever it
		/// held.
		/// </summary>
		[DataMember]
        public decimal DiferenciaParcial 
        { 
            get 
            { 
                return _diferenciaParcial; 
            } 
            set 
            {  
				_diferenciaParcial = value;
            } 
        }
		[DataMember]
        public decimal PendienteporSurtir 
        { 
            get 
            { 
                return _pendienteporSurtir; 
            } 
            set 
            {  
				_pendienteporSurtir = value;
            } 
        }
		[DataMember]
        public decimal Diferencia 
        { 
            get 
            { 
                return _diferencia; 
            } 
            set 
            {  
				_diferencia = value;
            } 
        }
		[DataMember]
        public decimal FactorConversion 
        { 
            get 
            { 
                return _factorConversion; 
            } 
            set 
            {  
				_factorConversion = value;
            } 
        }
		[DataMember]
        public UsuarioDTO Usuario 
        { 
            get 
            { 
                return _usuario; 
            } 
            set 
            {  
				_usuario = value;
            } 
        }
		/// <summary>
		/// Fecha and Hora are two separate DateTime values. The class does not merge them, so each
		/// keeps its own date and time parts exactly as assigned.
		/// </summary>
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
		/// <summary>
		/// Actualizado and Aplicar default to false and are independent of each other and of
		/// FechaCancelado.
		/// </summary>
		[DataMember]
        public Boolean Actualizado 
        { 
            get 
            { 
                return _actualizado; 
            } 
            set 
            {  
				_actualizado = value;
            } 
        }
		[DataMember]
        public Boolean Aplicar 
        { 
            get 
            { 
                return _aplicar; 
            } 
            set 
            {  
				_aplicar = value;
            } 
        }
		/// <summary>
		/// Nullable, so an unset FechaCancelado is null rather than DateTime.MinValue.
		/// </summary>
		[DataMember]
        public DateTime? FechaCancelado 
        { 
            get 
            { 
                return _fechaCancelado; 
            } 
            set 
            {  
				_fechaCancelado = value;
            } 
        }
		/// <summary>
		/// Typed as the IList interface, so any list implementation may be assigned. The other two
		/// lists use their own concrete types.
		/// </summary>
		[DataMember]
        public IList<LotesdeInventarioFisico> ListaLotesdeInventario 
        { 
            get 
            { 
                return _listaLotesdeInventario; 
            } 
            set 
            {  
				_listaLotesdeInventario = value;
            } 
        }
		[DataMember]
        public ListaArticuloIdentificado ListaArticulosIdentificados 
        { 
            get 
            { 
                return _listaArticulosIdentificados; 
            } 
            set 
            {  
				_listaArticulosIdentificados = value;
            } 
        }
		[DataMember]
        public ListaInformacionAduanera ListaInformacionAduanera 
        { 
            get 
            { 
                return _listaInformacionAduanera; 
            } 
            set 
            {  
				_listaInformacionAduanera = value;
            } 
        }
		[DataMember]
        public String ObservacionesRenglon 
        { 
            get 
            { 
                return _observacionesRenglon; 
            } 
            set 
            {  
				_observacionesRenglon = value;
            } 
        }
    }
}
