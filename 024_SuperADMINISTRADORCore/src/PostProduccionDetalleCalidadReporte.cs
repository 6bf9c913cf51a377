/*
 * Carries one row of a post-production quality report. A row holds the record's id, folio and
 * dates; the article, shift, raw material, inventory account and unit of measure as key/name
 * pairs; produced and equivalent quantities with a balance; one quality parameter with its value
 * and date; notes; and a lot identifier. All members are plain read/write properties with no
 * checks or derived values. ListaPostProduccionDetalleCalidadReporte is an ObservableCollection of
 * these rows: adding or removing rows raises CollectionChanged, but editing a row raises nothing,
 * since the row class implements no change-notification interface.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    // Helper class para devolver la información necesaria para ver el reporte
    public class PostProduccionDetalleCalidadReporte
    {
        /// <summary>
        /// Leaves all fields at their defaults: zero numbers, null strings, DateTime.MinValue for
        /// Fecha and null for the two nullable dates.
        /// </summary>
        public PostProduccionDetalleCalidadReporte()
        { }

        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _folio;
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        /// <summary>
        /// Nullable, so null can stand for no date, which Fecha cannot express because it falls
        /// back to DateTime.MinValue.
        /// </summary>
        private Nullable<DateTime> _fechaAplicada;
        public Nullable<DateTime> FechaAplicada
        {
            get { return _fechaAplicada; }
            set { _fechaAplicada = value; }
        }

        private string _observacionesProduccion;
        public string ObservacionesProduccion
        {
            get { return _observacionesProduccion; }
            set { _observacionesProduccion = value; }
        }       

        private string _trazabilidadDetalle;
        public string TrazabilidadDetalle
        {
            get { return _trazabilidadDetalle; }
            set { _trazabilidadDetalle = value; }
        }

        private string _claveArticulo;
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }

        private string _nombreArticulo;
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }

        /// <summary>
        /// Each key/name pair is stored independently: setting TurnoClave does not update
        /// TurnoNombre, so both must be set.
        /// </summary>
        private int _turnoClave;
        public int TurnoClave
        {
            get { return _turnoClave; }
            set { _turnoClave = value; }
        }

        private string _turnoNombre;
        public string TurnoNombre
        {
            get { return _turnoNombre; }
            set { _turnoNombre = value; }
        }

        private int _materiaPrimaClave;
        public int MateriaPrimaClave
        {
            get { return _materiaPrimaClave; }
            set { _materiaPrimaClave = value; }
        }

        private string _materiaPrimaNombre;
        public string MateriaPrimaNombre
        {
            get { return _materiaPrimaNombre; }
            set { _materiaPrimaNombre = value; }
        }

        private int _cuentaInventarioClave;
        public int CuentaInventarioClave
        {
            get { return _cuentaInventarioClave; }
            set { _cuentaInventarioClave = value; }
        }

        private string _cuentaInventarioNombre;
        public string CuentaInventarioNombre
        {
            get { return _cuentaInventarioNombre; }
            set { _cuentaInventarioNombre = value; }
        }

        private int _unidadMedidaClave;
        public int UnidadMedidaClave
        {
            get { return _unidadMedidaClave; }
            set { _unidadMedidaClave = value; }
        }

        private string _unidadMedidaNombre;
        public string UnidadMedidaNombre
        {
            get { return _unidadMedidaNombre; }
            set { _unidadMedidaNombre = value; }
        }

        /// <summary>
        /// Quantities are stored as given; CantidadEquivalente and Saldo are not derived from
        /// CantidadProducida here.
        /// </summary>
        private decimal _cantidadProducida;
        public decimal CantidadProducida
        {
            get { return _cantidadProducida; }
            set { _cantidadProducida = value; }
        }

        private decimal _cantidadEquivalente;
        public decimal CantidadEquivalente
        {
            get { return _cantidadEquivalente; }
            set { _cantidadEquivalente = value; }
        }

        private decimal _saldo;
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }

        /// <summary>
        /// A row holds a single quality parameter, so several parameters for the same production
        /// detail take several rows.
        /// </summary>
        private int _parametroCalidadClave;
        public int ParametroCalidadClave
        {
            get { return _parametroCalidadClave; }
            set { _parametroCalidadClave = value; }
        }

        private string _parametroCalidadNombre;
        public string ParametroCalidadNombre
        {
            get { return _parametroCalidadNombre; }
            set { _parametroCalidadNombre = value; }
        }

        /// <summary>
        /// Independent of Fecha and FechaAplicada; it may be null even when both of those are set.
        /// </summary>
        private Nullable<DateTime> fechaCalidad;
        public Nullable<DateTime> FechaCalidad
        {
            get { return fechaCalidad; }
            set { fechaCalidad = value; }
        }        

        private decimal _parametroCalidadValor;
        public decimal ParametroCalidadValor
        {
            get { return _parametroCalidadValor; }
            set { _parametroCalidadValor = value; }
        }

        private string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        /// <summary>
        /// A plain string; nothing here checks that it is unique across rows.
        /// </summary>
        private string _identificadorLoteProduccionUnico;
        public string IdentificadorLoteProduccionUnico
        {
            get { return _identificadorLoteProduccionUnico; }
            set { _identificadorLoteProduccionUnico = value; }
        }
    }

    /// <summary>
    /// Adds no members and serves only as a named type for the row collection.
    /// </summary>
    public class ListaPostProduccionDetalleCalidadReporte : ObservableCollection<PostProduccionDetalleCalidadReporte>
    { }
}
