/*
 * Mutable holder for purchase and commission figures, keyed by company, branch, grouper and up to
 * five line levels, together with document data such as series, folio, policy number and date. It
 * performs no calculation: each property reads and writes its backing field directly. Whoever
 * fills it must keep amounts, percentages and accumulated values consistent with each other. It
 * carries no DataContract attribute, unlike the other records alongside it.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class CompraNeta
    {
        /// <summary>
        /// Per-document amounts. ImporteComision is not derived from ImporteCompras and
        /// PorcentajeComision here, so changing one does not update the others.
        /// </summary>
        private decimal _importeMovimiento;

        private decimal _importeCompras;

        private decimal _porcentajeComision;

        private decimal _importeComisionTrabajador;

        private decimal _importeComision;

        /// <summary>
        /// The accumulated totals are independent fields; nothing here adds ImporteComision into
        /// them.
        /// </summary>
        private decimal _importeComisionAcumulado;

        private decimal _importeComisionAcumuladoTrabajador;

        /// <summary>
        /// Period figures are kept apart from the per-document NumeroCompras and ImporteCompras;
        /// the class never sums one into the other.
        /// </summary>
        private decimal _importeComprasPeriodo;

        private decimal _porcentajeComisionPeriodo;

        private decimal _sumatoriaComisionesPeriodo;

        /// <summary>
        /// Just a flag. The commission properties can be read and written whatever its value.
        /// </summary>
        private bool _usaComision;

        private int _numeroCompras;
        /// <summary>
        /// Backed by _lineaImpresion, which is declared further down. Field order inside a C# class
        /// does not affect access.
        /// </summary>
        public string LineaImpresion
        {
            get { return _lineaImpresion; }
            set { _lineaImpresion = value; }
        }

        private int _docuNumero;
        public int DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; }
        }

        private int _numeroComprasPeriodo;

        /// <summary>
        /// The grouper is kept as an int key, with its display name in _nombreAgrupador; the two
        /// are not linked by code.
        /// </summary>
        private int _agrupador;

        private int _idEmpresa;

        private int _idSucursal;

        private int _claveEmpresa;

        private int _claveSucursal;

        private string _nombreEmpresa;

        private string _nombreSucursal;

        /// <summary>
        /// The five line slots pair a name field with a value field, such as _nombreLinea2 with
        /// _linea2.
        /// </summary>
        private string _nombreAgrupador;

        private string _nombreLinea;

        private string _nombreLinea2;

        private string _nombreLinea3;

        private string _nombreLinea4;

        private string _nombreLinea5;

        private string _linea;

        private string _linea2;

        private string _linea3;

        private string _linea4;

        private string _linea5;

        /// <summary>
        /// IdLinea and NivelLinea are independent ints; nothing ties them to which of the five line
        /// slots are filled.
        /// </summary>
        private int _idLinea;

        /// <summary>
        /// Backs NombreConcepto.
        /// </summary>
        private string _nombreConepto;

        /// <summary>
        /// A string here, while AsignacionPolizaDetalle.NumeroPoliza is an int, so moving values
        /// between them needs a conversion that can fail on non-numeric text.
        /// </summary>
        private string _numeroPoliza;

        private int _tipoDocumento;

        private int _nivelLinea;

        public decimal SumatoriaComisionesPeriodo
        {
            get { return _sumatoriaComisionesPeriodo; }
            set { _sumatoriaComisionesPeriodo = value; }
        }

        /// <summary>
        /// An unset FechaPoliza is DateTime.MinValue, not null.
        /// </summary>
        private DateTime _fechaPoliza;
        public DateTime FechaPoliza
        {
            get { return _fechaPoliza; }
            set { _fechaPoliza = value; }
        }

        /// <summary>
        /// TipoComprobante and TipoDocumento are plain ints with no enum or range check here.
        /// </summary>
        private int _tipoComprobante;
        public int TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        private int _folio;
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public bool UsaComision
        {
            get { return _usaComision; }
            set { _usaComision = value; }
        }

        private bool _estado;
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Only the supplier key is kept, not a ProveedorDTO as in CompraCXPDetalle.
        /// </summary>
        private int _claveProveedor;
        public int ClaveProveedor
        {
            get { return _claveProveedor; }
            set { _claveProveedor = value; }
        }

        private string _lineaImpresion;

        public string NombreConcepto
        {
            get { return _nombreConepto; }
            set { _nombreConepto = value; }
        }

        public int NumeroCompras
        {
            get { return _numeroCompras; }
            set { _numeroCompras = value; }
        }

        public decimal ImporteMovimiento
        {
            get { return _importeMovimiento; }
            set { _importeMovimiento = value; }
        }

        public decimal ImporteCompras
        {
            get { return _importeCompras; }
            set { _importeCompras = value; }
        }

        public decimal ImporteComision
        {
            get { return _importeComision; }
            set { _importeComision = value; }
        }

        public decimal ImporteComisionAcumulado
        {
            get { return _importeComisionAcumulado; }
            set { _importeComisionAcumulado = value; }
        }

        public decimal ImporteComisionAcumuladoTrabajador
        {
            get { return _importeComisionAcumuladoTrabajador; }
            set { _importeComisionAcumuladoTrabajador = value; }
        }

        /// <summary>
        /// Stored as given, with no scale enforced, so 16 and 0.16 are equally accepted. Callers
        /// must agree on the convention before multiplying by ImporteCompras.
        /// </summary>
        public decimal PorcentajeComision
        {
            get { return _porcentajeComision; }
            set { _porcentajeComision = value; }
        }

        public decimal ImporteComisionTrabajador
        {
            get { return _importeComisionTrabajador; }
            set { _importeComisionTrabajador = value; }
        }


        public int NumeroComprasPeriodo
        {
            get { return _numeroComprasPeriodo; }
            set { _numeroComprasPeriodo = value; }
        }

        public decimal ImporteComprasPeriodo
        {
            get { return _importeComprasPeriodo; }
            set { _importeComprasPeriodo = value; }
        }

        public decimal PorcentajeComisionPeriodo
        {
            get { return _porcentajeComisionPeriodo; }
            set { _porcentajeComisionPeriodo = value; }
        }

    

        public int Agrupador
        {
            get { return _agrupador; }
            set { _agrupador = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public int ClaveEmpresa
        {
            get { return _claveEmpresa; }
            set { _claveEmpresa = value; }
        }

        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }

        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }

        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }

        public string NombreAgrupador
        {
            get { return _nombreAgrupador; }
            set { _nombreAgrupador = value; }
        }

        public string NombreLinea
        {
            get { return _nombreLinea; }
            set { _nombreLinea = value; }
        }

        public string NombreLinea2
        {
            get { return _nombreLinea2; }
            set { _nombreLinea2 = value; }
        }

        public string NombreLinea3
        {
            get { return _nombreLinea3; }
            set { _nombreLinea3 = value; }
        }

        public string NombreLinea4
        {
            get { return _nombreLinea4; }
            set { _nombreLinea4 = value; }
        }

        public string NombreLinea5
        {
            get { return _nombreLinea5; }
            set { _nombreLinea5 = value; }
        }

        public string Linea
        {
            get { return _linea; }
            set { _linea = value; }
        }

        public string Linea2
        {
            get { return _linea2; }
            set { _linea2 = value; }
        }

        public string Linea3
        {
            get { return _linea3; }
            set { _linea3 = value; }
        }

        public string Linea4
        {
            get { return _linea4; }
            set { _linea4 = value; }
        }

        public string Linea5
        {
            get { return _linea5; }
            set { _linea5 = value; }
        }

        public int IdLinea
        {
            get { return _idLinea; }
            set { _idLinea = value; }
        }

        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        public int TipoDocumento
        {
            get { return _tipoDocumento; }
            set { _tipoDocumento = value; }
        }



        public int NivelLinea
        {
            get { return _nivelLinea; }
            set { _nivelLinea = value; }
        }

    }
}
