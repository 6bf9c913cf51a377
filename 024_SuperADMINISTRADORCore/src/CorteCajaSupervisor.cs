/*
 * Holds the figures of one CorteCajaSupervisor record: an Id, two child lists and a set of decimal
 * amounts, each kept in a private field behind a plain get/set property. Nothing here computes,
 * validates or totals anything; callers fill every amount and both lists, and the class only
 * carries them. The lists hold CorteCajaSupervisorVentaContado and
 * CorteCajaSupervisorOtrosPendientes rows, which are separate objects. Unlike those row types,
 * this class has no DataContract or DataMember attributes.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class CorteCajaSupervisor
    {
        #region Declaraciones de variables
        private long _id;
        /// <summary>
        /// Null until a caller assigns it, because no constructor creates an empty list, so readers
        /// must check for null before iterating. Its rows point back through their CorteCaja
        /// property to a CorteCajaGeneralSupervisor, not to an instance of this class.
        /// </summary>
        private IList<CorteCajaSupervisorVentaContado> _ventasContado;
        /// <summary>
        /// Each decimal below starts at 0 and stays there until set. None is derived from the two
        /// lists, so changing a row in VentasContado or OtrosPendientes updates none of these
        /// amounts.
        /// </summary>
        private decimal _pendienteCXC;
        private decimal _totalCobranzas;
        private decimal _anticiposRecibidos;
        private decimal _anticiposAplicados;
        private decimal _traspasosContadoCredito;
        private decimal _traspasosDoctosPorCobrar;
        private decimal _funcionarios;
        /// <summary>
        /// Otros1 and Otros2 are two independent amounts; the class neither adds them nor links
        /// them to OtrosPendientes.
        /// </summary>
        private decimal _otros1;
        private decimal _otros2;
        private decimal _gastosCajaChica;
        /// <summary>
        /// Also null until assigned. Rows here have a CorteCajaSupervisor back-reference, but this
        /// setter does not fill it, so a caller that needs the link must set it on each row.
        /// </summary>
        private IList<CorteCajaSupervisorOtrosPendientes> _otrosPendientes;
        private decimal _depositoPendDepositar;
        private decimal _diasAnteriores;
        private decimal _importeCheques;
        private decimal _efectivo;
        private decimal _efectivoFeria;
        private decimal _gastosPendientes;
        private decimal _fichasDepositoPorAplicar;
        private decimal _depositoPendiente;
        #endregion

        #region Propiedades

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The setter stores the caller's list reference itself, so later changes to that list show
        /// through this property.
        /// </summary>
        public IList<CorteCajaSupervisorVentaContado> VentasContado
        {
            get { return _ventasContado; }
            set { _ventasContado = value; }
        }

        public decimal PendienteCXC
        {
            get { return _pendienteCXC; }
            set { _pendienteCXC = value; }
        }

        public decimal TotalCobranzas
        {
            get { return _totalCobranzas; }
            set { _totalCobranzas = value; }
        }

        public decimal AnticiposRecibidos
        {
            get { return _anticiposRecibidos; }
            set { _anticiposRecibidos = value; }
        }

        public decimal AnticiposAplicados
        {
            get { return _anticiposAplicados; }
            set { _anticiposAplicados = value; }
        }

        public decimal TraspasosContadoCredito
        {
            get { return _traspasosContadoCredito; }
            set { _traspasosContadoCredito = value; }
        }

        public decimal TraspasosDoctosPorCobrar
        {
            get { return _traspasosDoctosPorCobrar; }
            set { _traspasosDoctosPorCobrar = value; }
        }

        public decimal Funcionarios
        {
            get { return _funcionarios; }
            set { _funcionarios = value; }
        }

        public decimal Otros1
        {
            get { return _otros1; }
            set { _otros1 = value; }
        }

        public decimal Otros2
        {
            get { return _otros2; }
            set { _otros2 = value; }
        }

        public decimal GastosCajaChica
        {
            get { return _gastosCajaChica; }
            set { _gastosCajaChica = value; }
        }

        public IList<CorteCajaSupervisorOtrosPendientes> OtrosPendientes
        {
            get { return _otrosPendientes; }
            set { _otrosPendientes = value; }
        }

        public decimal DepositoPendDepositar
        {
            get { return _depositoPendDepositar; }
            set { _depositoPendDepositar = value; }
        }

        public decimal DiasAnteriores
        {
            get { return _diasAnteriores; }
            set { _diasAnteriores = value; }
        }

        public decimal ImporteCheques
        {
            get { return _importeCheques; }
            set { _importeCheques = value; }
        }

        public decimal Efectivo
        {
            get { return _efectivo; }
            set { _efectivo = value; }
        }

        public decimal EfectivoFeria
        {
            get { return _efectivoFeria; }
            set { _efectivoFeria = value; }
        }

        public decimal GastosPendientes
        {
            get { return _gastosPendientes; }
            set { _gastosPendientes = value; }
        }

        public decimal FichasDepositoPorAplicar
        {
            get { return _fichasDepositoPorAplicar; }
            set { _fichasDepositoPorAplicar = value; }
        }

        public decimal DepositoPendiente
        {
            get { return _depositoPendiente; }
            set { _depositoPendiente = value; }
        }

        #endregion
    }
}
