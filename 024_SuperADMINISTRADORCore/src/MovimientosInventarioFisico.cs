/*
 * Defines the data contract for a physical-inventory movement header, plus a DTO that carries only
 * its Id. The header refers to company, branch and inventory account both as objects and as
 * integer keys. It holds its detail lines in a list and records dates for creation, cancellation
 * and application. The DataContract and DataMember attributes let DataContractSerializer write and
 * read the listed properties; the class does nothing beyond storing values.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Every public property carries DataMember, so all of them round-trip through data-contract
    /// serialization. The empty constructor leaves references null, numbers 0 and flags false.
    /// </summary>
    [DataContract]
    public class MovimientosInventarioFisico
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        /// <summary>
        /// Fecha and Hora are two separate DateTime values. The date part of Hora and the time part
        /// of Fecha are whatever the caller supplied, and nothing combines them.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private Int32 _folio;
        private Int32 _anio;
        private Int32 _mes;
        /// <summary>
        /// The constructor does not create the detail list, so it is null on a new instance and
        /// must be assigned before lines are added.
        /// </summary>
        private IList<MovimientosInventarioFisicoDetalle> _movimientosInventarioFisicoDetalle;
        /// <summary>
        /// Cancellation and application times are nullable, so they can stay unset. Fecha and Hora
        /// instead default to DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaCancelado;
        private String _observaciones;
        private Boolean _aplicado;
        private DateTime? _fechaAplicado;
        private DateTime? _horaAplicado;
        /// <summary>
        /// Separate entrada and salida concepts are stored. Each is an independent reference and
        /// either may be null.
        /// </summary>
        private ConceptoEntradaSalida _conceptoESEntradas;
        private ConceptoEntradaSalida _conceptoESSalidas;
        /// <summary>
        /// These integer keys sit alongside the Empresa, Sucursal and CuentaInventario references.
        /// Setting one does not update the other, so callers must keep them in agreement.
        /// </summary>
        private Int32 _empresaClave;
        private Int32 _sucursalClave;
        private Int32 _cuentaInventarioClave;
        private Boolean _esParaAplicacionGlobal;
        private Boolean _esAutomaticoGlobal;
        /// <summary>
        /// The value is stored as given; nothing in this class increments it.
        /// </summary>
        private Int32 _contadordeLlamadas;
        private Moneda _moneda;
        /// <summary>
        /// TipodeCambio is a plain decimal next to Moneda. There is no check that it is positive or
        /// that it is set when a currency is chosen.
        /// </summary>
        private Decimal _tipodeCambio;

        public MovimientosInventarioFisico()
        {
        }

        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }

        [DataMember]
        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }

        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }

        [DataMember]
        public IList<MovimientosInventarioFisicoDetalle> MovimientosInventarioFisicoDetalle
        {
            get { return _movimientosInventarioFisicoDetalle; }
            set { _movimientosInventarioFisicoDetalle = value; }
        }

        [DataMember]
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public bool Aplicado
        {
            get { return _aplicado; }
            set { _aplicado = value; }
        }

        [DataMember]
        public DateTime? FechaAplicado
        {
            get { return _fechaAplicado; }
            set { _fechaAplicado = value; }
        }

        [DataMember]
        public DateTime? HoraAplicado
        {
            get { return _horaAplicado; }
            set { _horaAplicado = value; }
        }

        [DataMember]
        public ConceptoEntradaSalida ConceptoESEntradas
        {
            get { return _conceptoESEntradas; }
            set { _conceptoESEntradas = value; }
        }

        [DataMember]
        public ConceptoEntradaSalida ConceptoESSalidas
        {
            get { return _conceptoESSalidas; }
            set { _conceptoESSalidas = value; }
        }

        [DataMember]
        public Int32 EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public Int32 SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public Int32 CuentaInventarioClave
        {
            get { return _cuentaInventarioClave; }
            set { _cuentaInventarioClave = value; }
        }

        [DataMember]
        public Boolean EsParaAplicacionGlobal
        {
            get { return _esParaAplicacionGlobal; }
            set { _esParaAplicacionGlobal = value; }
        }

        [DataMember]
        public Boolean EsAutomaticoGlobal
        {
            get { return _esAutomaticoGlobal; }
            set { _esAutomaticoGlobal = value; }
        }

        [DataMember]
        public Int32 ContadordeLlamadas
        {
            get { return _contadordeLlamadas; }
            set { _contadordeLlamadas = value; }
        }

        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember]
        public Decimal TipodeCambio
        {
            get { return _tipodeCambio; }
            set { _tipodeCambio = value; }
        }
    }

    /// <summary>
    /// Carries only the Id across a data contract. Serializing it sends none of the header's other
    /// fields or detail lines.
    /// </summary>
    [DataContract]
    public class MovimientosInventarioFisicoDTO
    {
        private long _id;
        public MovimientosInventarioFisicoDTO()
        {
        }

        [DataMember]
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
