/*
 * Holds one global cash cut for an Empresa on a Fecha as a serializable data record. It gathers
 * the per-branch rows in Detalle, the change log in Historico, and five typed lists of balances,
 * partial deliveries, deposits and pending items. Alongside these it keeps a flat set of decimal
 * totals. The class does no arithmetic: every total is stored exactly as assigned, so the code
 * that loads or builds the cut must keep the totals consistent with the lists. Child records can
 * point back to their cut, but those back-links stay out of the data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The DataContractSerializer only writes members marked DataMember. Every property here is
    /// marked, so a serialized cut carries all of its lists, detail rows and history together with
    /// the totals.
    /// </summary>
    [DataContract]
    public class CorteGlobal
    {
        /// <summary>
        /// Starts at zero until assigned; nothing here generates or checks identifiers.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        /// <summary>
        /// A non-nullable DateTime, so an unassigned cut reports DateTime.MinValue, not null.
        /// </summary>
        private DateTime _fecha;
        /// <summary>
        /// Only a stored flag: none of the setters in this class read it, so the object itself
        /// never refuses a change while it is set.
        /// </summary>
        private bool _estaBloqueado;
        /// <summary>
        /// All the list fields start as null because there is no constructor to create them.
        /// Callers must assign a list before adding to it or enumerating it.
        /// </summary>
        private IList<SaldoAnteriorCorteGlobal> _listaSaldoAnteriorCajaGeneral;
        private IList<DetalleEntregasParcialesaCajaGeneral> _listadoEntregasParcialesaCajaGeneral;
        private IList<DetalleDepositosDiasAnterioresCajaGeneral> _listaDepositosDiasAnterioresCajaGeneral;
        private IList<DetallePorComprobarCajaGeneralDiasAnteriores> _listaPorComprobarCajaGeneralDiasAnteriores;
        private IList<DetalleSaldoActualCajera> _listaSaldoActualcajera;
        /// <summary>
        /// The decimals from here on are independent stored values. No property sums
        /// ListaSaldoAnteriorCajaGeneral, Detalle or any other list into them.
        /// </summary>
        private decimal _saldoAnteriorSucursales;
        private decimal _saldoAnteriorCajaGeneral;
        private decimal _ventasDelDia;
        private decimal _totalIngreso;
        private decimal _facturasPorLiquidarDelDia;
        private decimal _facturasPorLiquidarDiasAnteriores;
        private decimal _dineroEnCajaSucursales;
        private decimal _totalPendienteSucursales;
        private decimal _depositosDeLaVentaDelDia;
        private decimal _depositosFacturasDiasAnteriores;
        /// <summary>
        /// The plain, Desglosado and Efectivo variants of the partial deliveries are three separate
        /// fields. The class keeps no relation between them.
        /// </summary>
        private decimal _entregasParcialesaCajaGeneral;
        private decimal _entregasParcialesaCajaGeneralDesglosado;
        private decimal _efectivoEntregasParcialesaCajaGeneral;
        private decimal _porComprobarCajaGeneralDiasAnteriores;
        private decimal _depositosDiasAnterioresCajaGeneral;
        /// <summary>
        /// TotalComprobacion and Diferencia are not derived from each other or from the other
        /// totals here. Each keeps whatever value was last set.
        /// </summary>
        private decimal _totalComprobacion;
        private decimal _diferencia;
        private decimal _saldoActualCajera;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// Each CorteGlobalDetalle has a CorteGlobal property that is not a DataMember.
        /// Serialization therefore follows this list from parent to child only and never loops back
        /// to the cut.
        /// </summary>
        private IList<CorteGlobalDetalle> _detalle;
        /// <summary>
        /// The history entries also link back through a non-serialized CorteGlobal property, so
        /// writing Historico does not recurse into this object.
        /// </summary>
        private IList<CorteGlobalModificacion> _historico;

        #region [ PUBLIC PROPIERTIES ]
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// May be null until set; no member here reads Empresa, so a null value causes no failure
        /// within this class.
        /// </summary>
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        /// <summary>
        /// Serialized like the totals, so the lock state travels with the cut to any client that
        /// reads it.
        /// </summary>
        [DataMember]
        public bool EstaBloqueado
        {
            get { return _estaBloqueado; }
            set { _estaBloqueado = value; }
        }

        [DataMember]
        public IList<SaldoAnteriorCorteGlobal> ListaSaldoAnteriorCajaGeneral
        {
            get { return _listaSaldoAnteriorCajaGeneral; }
            set { _listaSaldoAnteriorCajaGeneral = value; }
        }

        [DataMember]
        public IList<DetalleEntregasParcialesaCajaGeneral> ListadoEntregasParcialesaCajaGeneral
        {
            get { return _listadoEntregasParcialesaCajaGeneral; }
            set { _listadoEntregasParcialesaCajaGeneral = value; }
        }

        [DataMember]
        public IList<DetalleDepositosDiasAnterioresCajaGeneral> ListaDepositosDiasAnterioresCajaGeneral
        {
            get { return _listaDepositosDiasAnterioresCajaGeneral; }
            set { _listaDepositosDiasAnterioresCajaGeneral = value; }
        }

        [DataMember]
        public IList<DetallePorComprobarCajaGeneralDiasAnteriores> ListaPorComprobarCajaGeneralDiasAnteriores
        {
            get { return _listaPorComprobarCajaGeneralDiasAnteriores; }
            set { _listaPorComprobarCajaGeneralDiasAnteriores = value; }
        }

        [DataMember]
        public IList<DetalleSaldoActualCajera> ListaSaldoActualcajera
        {
            get { return _listaSaldoActualcajera; }
            set { _listaSaldoActualcajera = value; }
        }

        [DataMember]
        public decimal SaldoAnteriorSucursales
        {
            get { return _saldoAnteriorSucursales; }
            set { _saldoAnteriorSucursales = value; }
        }

        [DataMember]
        public decimal SaldoAnteriorCajaGeneral
        {
            get { return _saldoAnteriorCajaGeneral; }
            set { _saldoAnteriorCajaGeneral = value; }
        }

        [DataMember]
        public decimal VentasDelDia
        {
            get { return _ventasDelDia; }
            set { _ventasDelDia = value; }
        }

        [DataMember]
        public decimal TotalIngreso
        {
            get { return _totalIngreso; }
            set { _totalIngreso = value; }
        }

        [DataMember]
        public decimal FacturasPorLiquidarDelDia
        {
            get { return _facturasPorLiquidarDelDia; }
            set { _facturasPorLiquidarDelDia = value; }
        }

        [DataMember]
        public decimal FacturasPorLiquidarDiasAnteriores
        {
            get { return _facturasPorLiquidarDiasAnteriores; }
            set { _facturasPorLiquidarDiasAnteriores = value; }
        }

        [DataMember]
        public decimal DineroEnCajaSucursales
        {
            get { return _dineroEnCajaSucursales; }
            set { _dineroEnCajaSucursales = value; }
        }

        [DataMember]
        public decimal TotalPendienteSucursales
        {
            get { return _totalPendienteSucursales; }
            set { _totalPendienteSucursales = value; }
        }

        [DataMember]
        public decimal DepositosDeLaVentaDelDia
        {
            get { return _depositosDeLaVentaDelDia; }
            set { _depositosDeLaVentaDelDia = value; }
        }

        [DataMember]
        public decimal DepositosFacturasDiasAnteriores
        {
            get { return _depositosFacturasDiasAnteriores; }
            set { _depositosFacturasDiasAnteriores = value; }
        }

        [DataMember]
        public decimal EntregasParcialesaCajaGeneral
        {
            get { return _entregasParcialesaCajaGeneral; }
            set { _entregasParcialesaCajaGeneral = value; }
        }

        [DataMember]
        public decimal EntregasParcialesaCajaGeneralDesglosado
        {
            get { return _entregasParcialesaCajaGeneralDesglosado; }
            set { _entregasParcialesaCajaGeneralDesglosado = value; }
        }

        [DataMember]
        public decimal EfectivoEntregasParcialesaCajaGeneral
        {
            get { return _efectivoEntregasParcialesaCajaGeneral; }
            set { _efectivoEntregasParcialesaCajaGeneral = value; }
        }

        [DataMember]
        public decimal PorComprobarCajaGeneralDiasAnteriores
        {
            get { return _porComprobarCajaGeneralDiasAnteriores; }
            set { _porComprobarCajaGeneralDiasAnteriores = value; }
        }

        [DataMember]
        public decimal DepositosDiasAnterioresCajaGeneral
        {
            get { return _depositosDiasAnterioresCajaGeneral; }
            set { _depositosDiasAnterioresCajaGeneral = value; }
        }

        [DataMember]
        public decimal TotalComprobacion
        {
            get { return _totalComprobacion; }
            set { _totalComprobacion = value; }
        }

        [DataMember]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        [DataMember]
        public decimal SaldoActualCajera
        {
            get { return _saldoActualCajera; }
            set { _saldoActualCajera = value; }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        [DataMember]
        public IList<CorteGlobalDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        [DataMember]
        public IList<CorteGlobalModificacion> Historico
        {
            get { return _historico; }
            set { _historico = value; }
        }
        #endregion
    }
}
