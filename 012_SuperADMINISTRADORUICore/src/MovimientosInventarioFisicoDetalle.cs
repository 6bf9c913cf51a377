/*
 * Represents one line of a physical inventory count: the item counted, its inventory account and
 * movement concept, the system stock against the physical count and their differences, cost and
 * unit conversion data, and who recorded the line and when. Most setters store the value and raise
 * a change notification under the property's name. The three list properties, MarcarRojo and
 * ObservacionesRenglon store values without notifying. The Render properties format the decimal
 * fields into display text on each read. ListaMovimientosInventarioFisicoDetalle holds these lines
 * in an observable collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core
{
	public class MovimientosInventarioFisicoDetalle : PropertyChange
	{
		#region Campos

        long _id;
        bool _marcarRojo;
		MovimientosInventarioFisicoDTO _movimientosInventarioFisico;
		CuentaInventarioDTO _cuentaInventario;
		ArticuloDTO _articuloServicio;
		ConceptoEntradaSalida _conceptoEntradaSalida;
		int _orden, _marbete;
		decimal _existenciaSistema, _costo;
		string _nombreUnidad;
		/// <summary>
		/// _diferencia, _diferenciaParcial and _pendienteporSurtir are stored as given. Nothing
		/// here computes them from ExistenciaSistema or ConteoFisico, so they change only when
		/// their setters are called.
		/// </summary>
		decimal _conteoFisico, _diferenciaParcial, _pendienteporSurtir, _diferencia;
		/// <summary>
		/// _factorConversion starts at 0 and is not applied to any other value in this class.
		/// </summary>
		decimal _factorConversion;
        ListaLotesdeInventario _listaLotesdeInventario;
        ListaArticuloIdentificado _listaArticulosIdentificados;
        ListaInformacionAduanera _listaInformacionAduanera;
        UsuarioDTO _usuario;
		DateTime _fecha, _hora;
		bool _actualizado;
		DateTime? _fechaCancelado;
        string _conversion;
        string  _observacionesRenglon;
		#endregion Campos

		#region Propiedades

		/// <summary>
		/// Every field is still null when the constructor runs, so each check succeeds and the five
		/// related objects are always replaced by new empty instances, each assignment raising its
		/// notification. The three lists are not created here and stay null until assigned, so
		/// callers must check them before use.
		/// </summary>
		public MovimientosInventarioFisicoDetalle()
		{
			if (CuentaInventario == null) { CuentaInventario = new CuentaInventarioDTO(); }
			if (ArticuloServicio == null) { ArticuloServicio = new ArticuloDTO(); }
			if (ConceptoEntradaSalida == null) { ConceptoEntradaSalida = new ConceptoEntradaSalida(); }
			if (MovimientosInventarioFisico == null) { MovimientosInventarioFisico = new MovimientosInventarioFisicoDTO(); }
            if (Usuario == null) { Usuario = new UsuarioDTO(); }
		}

		public long Id
		{
			get { return _id; }
			set { _id = value; RaisePropertyChange("Id"); }
		}

        /// <summary>
        /// Stored without any change notification, so a bound view does not see later changes
        /// unless it reads the property again.
        /// </summary>
        public bool MarcarRojo
        {
            get { return _marcarRojo; }
            set { _marcarRojo = value; }
        }        

		public MovimientosInventarioFisicoDTO MovimientosInventarioFisico
		{
			get { return _movimientosInventarioFisico; }
			set { _movimientosInventarioFisico = value; RaisePropertyChange("MovimientosInventarioFisico"); }
		}

		public CuentaInventarioDTO CuentaInventario
		{
			get { return _cuentaInventario; }
			set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
		}

		public ArticuloDTO ArticuloServicio
		{
			get { return _articuloServicio; }
			set { _articuloServicio = value; RaisePropertyChange("ArticuloServicio"); }
		}

		public ConceptoEntradaSalida ConceptoEntradaSalida
		{
			get { return _conceptoEntradaSalida; }
			set { _conceptoEntradaSalida = value; RaisePropertyChange("ConceptoEntradaSalida"); }
		}

		public int Orden
		{
			get { return _orden; }
			set { _orden = value; RaisePropertyChange("Orden"); }
		}

		public int Marbete
		{
			get { return _marbete; }
			set { _marbete = value; RaisePropertyChange("Marbete"); }
		}

		public decimal ExistenciaSistema
		{
			get { return _existenciaSistema; }
			set { _existenciaSistema = value; RaisePropertyChange("ExistenciaSistema"); }
		}
        
		public decimal Costo
		{
            get { return _costo; }
            set { _costo = value; RaisePropertyChange("Costo"); }
		}
        
		public string NombreUnidad
		{
            get { return _nombreUnidad; }
            set { _nombreUnidad = value; RaisePropertyChange("NombreUnidad"); }
		}

		public decimal ConteoFisico
		{
			get { return _conteoFisico; }
			set { _conteoFisico = value; RaisePropertyChange("ConteoFisico"); }
		}

		public decimal DiferenciaParcial
		{
			get { return _diferenciaParcial; }
			set { _diferenciaParcial = value; RaisePropertyChange("DiferenciaParcial"); }
		}

		public decimal PendienteporSurtir
		{
			get { return _pendienteporSurtir; }
			set { _pendienteporSurtir = value; RaisePropertyChange("PendienteporSurtir"); }
		}     
        
		public decimal Diferencia
		{
			get { return _diferencia; }
			set { _diferencia = value; RaisePropertyChange("Diferencia"); }
		}

		public decimal FactorConversion
		{
			get { return _factorConversion; }
            set { _factorConversion = value; RaisePropertyChange("FactorConversion"); }
		}

        /// <summary>
        /// The setter replaces the list reference without raising a notification.
        /// </summary>
        public ListaLotesdeInventario ListaLotesdeInventario
		{
			get { return _listaLotesdeInventario; }
			set { _listaLotesdeInventario = value; }
		}

        public ListaArticuloIdentificado ListaArticulosIdentificados
		{
			get { return _listaArticulosIdentificados; }
			set { _listaArticulosIdentificados = value; }
		}

        public ListaInformacionAduanera ListaInformacionAduanera
		{
			get { return _listaInformacionAduanera; }
			set { _listaInformacionAduanera = value; }
		}

        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }

        /// <summary>
        /// Fecha and Hora are kept as two separate DateTime values. Both start at
        /// DateTime.MinValue, since the constructor does not set them.
        /// </summary>
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; RaisePropertyChange("Fecha"); }
        }

        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; RaisePropertyChange("Hora"); }
        }

        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; RaisePropertyChange("Actualizado"); }
        }

        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; RaisePropertyChange("FechaCancelado"); }
        }

        public string Conversion
        {
            get { return _conversion; }
            set { _conversion = value; RaisePropertyChange("ArticuloServicio"); }
        }
                
        [DataMember]
        public string ObservacionesRenglon
        {
            get { return _observacionesRenglon; }
            set { _observacionesRenglon = value; }
        }

        /// <summary>
        /// Formats with group separators and at least two, at most eight decimals, using the
        /// current culture's symbols. For example, 1234.5 gives "1,234.50" and 0.123456789 rounds
        /// to "0.12345679".
        /// </summary>
        public string ExistenciaSistemaRender
        {
            get { return _existenciaSistema.ToString("#,###,##0.00######"); }
        }

        /// <summary>
        /// Always shows exactly two decimals, so 1234.567 is shown as "1,234.57".
        /// </summary>
        public string CostoRender
        {
            get { return _costo.ToString("#,###,##0.00"); }
        }
        public string ConteoFisicoRender
        {
            get { return _conteoFisico.ToString("#,###,##0.00######"); }
        }

        public string PendientePorSurtirRender
        {
            get { return _pendienteporSurtir.ToString("#,###,##0.00######"); }
        }

        /// <summary>
        /// Allows up to nine decimals, one more than the stock and count formats, so 0.123456789 is
        /// shown in full as "0.123456789".
        /// </summary>
        public string DiferenciaParcialRender
        {
            get { return _diferenciaParcial.ToString("#,###,##0.00#######"); }
        }
        
        public string DiferenciaRender
        {
            get { return _diferencia.ToString("#,###,##0.00#######"); }
        }

		#endregion Propiedades
	}

	public class ListaMovimientosInventarioFisicoDetalle : ObservableCollection<MovimientosInventarioFisicoDetalle> { }
}
