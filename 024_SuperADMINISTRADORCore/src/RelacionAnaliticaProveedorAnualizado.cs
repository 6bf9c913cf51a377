/*
 * Gathers one supplier's balance figures for a report. It holds references to the company, branch,
 * account and supplier objects, their keys as strings, an opening and a current balance, three
 * decimal arrays and twelve numbered balance properties. Every member is a plain get/set with no
 * logic, so the caller fills the arrays and scalars and keeps them in step. Nothing here sums
 * charges and credits into balances, and arrays stay null and decimals stay 0 until assigned.
 */
using System;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    public class RelacionAnaliticaProveedorAnualizado
    {
        private EmpresaDTO _empresa;

        private SucursalDTO _sucursal;

        private CuentaDeCuentaPorPagar _cuenta;

        private ProveedorDTO _proveedor;

        /// <summary>
        /// Stored only and never combined with the arrays, so SaldoActual is not computed from it
        /// plus charges minus credits.
        /// </summary>
        private decimal _saldoAnterior;

        /// <summary>
        /// The keys are strings and sit beside the Empresa, Sucursal and Cuenta objects. Setting an
        /// object does not fill its key, or the other way round, so both may be needed and they may
        /// disagree.
        /// </summary>
        private String _empresaClave;

        private String _sucursalClave;

        private String _cuentaClave;

        private Decimal _saldoActual;

        /// <summary>
        /// No length is fixed or checked, so Cargos, Abonos and Saldo may differ in length or be
        /// null. A reader that indexes them by a shared position must first confirm each array is
        /// long enough.
        /// </summary>
        private Decimal[] _cargos;

        private Decimal[] _abonos;

        private Decimal[] _saldo;

        /// <summary>
        /// Twelve separate scalars, unlike the Saldo array. Assigning Saldo[0] does not change
        /// Saldo1, and setting Saldo1 does not write into the array, so a caller that fills one
        /// form must copy values to the other itself.
        /// </summary>
        private Decimal _saldo1;

        private Decimal _saldo2;

        private Decimal _saldo3;

        private Decimal _saldo4;

        private Decimal _saldo5;

        private Decimal _saldo6;

        private Decimal _saldo7;

        private Decimal _saldo8;

        private Decimal _saldo9;

        private Decimal _saldo10;

        private Decimal _saldo11;

        private Decimal _saldo12;

        public EmpresaDTO Empresa
        {
            get
            {
                return this._empresa;
            }

            set
            {
                this._empresa = value;
            }
        }

        public SucursalDTO Sucursal
        {
            get
            {
                return this._sucursal;
            }

            set
            {
                this._sucursal = value;
            }
        }

        /// <summary>
        /// Holds a CuentaDeCuentaPorPagar reference as given. CuentaClave is a separate string that
        /// this property leaves untouched.
        /// </summary>
        public CuentaDeCuentaPorPagar Cuenta
        {
            get
            {
                return this._cuenta;
            }

            set
            {
                this._cuenta = value;
            }
        }

        public ProveedorDTO Proveedor
        {
            get
            {
                return this._proveedor;
            }

            set
            {
                this._proveedor = value;
            }
        }

        public decimal SaldoAnterior
        {
            get
            {
                return this._saldoAnterior;
            }

            set
            {
                this._saldoAnterior = value;
            }
        }

        public String EmpresaClave
        {
            get
            {
                return this._empresaClave;
            }

            set
            {
                this._empresaClave = value;
            }
        }

        public String SucursalClave
        {
            get
            {
                return this._sucursalClave;
            }

            set
            {
                this._sucursalClave = value;
            }
        }

        public String CuentaClave
        {
            get
            {
                return this._cuentaClave;
            }

            set
            {
                this._cuentaClave = value;
            }
        }
        //PROPIEDADES UTILIZADAS PARA EL REPORTE

        public Decimal SaldoActual
        {
            get
            {
                return this._saldoActual;
            }

            set
            {
                this._saldoActual = value;
            }
        }

        /// <summary>
        /// The getter hands back the stored array itself. A caller that writes Cargos[2] = 50
        /// changes this object's figures without calling the setter.
        /// </summary>
        public Decimal[] Cargos
        {
            get
            {
                return this._cargos;
            }

            set
            {
                this._cargos = value;
            }
        }

        public Decimal[] Abonos
        {
            get
            {
                return this._abonos;
            }

            set
            {
                this._abonos = value;
            }
        }

        /// <summary>
        /// Assigning a new array replaces the reference. Assigning null is accepted, and later
        /// reads return null.
        /// </summary>
        public Decimal[] Saldo
        {
            get
            {
                return this._saldo;
            }

            set
            {
                this._saldo = value;
            }
        }

        /// <summary>
        /// Each numbered balance is independent of the others; nothing carries Saldo1 forward into
        /// Saldo2.
        /// </summary>
        public Decimal Saldo1
        {
            get
            {
                return this._saldo1;
            }

            set
            {
                this._saldo1 = value;
            }
        }

        public Decimal Saldo2
        {
            get
            {
                return this._saldo2;
            }

            set
            {
                this._saldo2 = value;
            }
        }

        public Decimal Saldo3
        {
            get
            {
                return this._saldo3;
            }

            set
            {
                this._saldo3 = value;
            }
        }

        public Decimal Saldo4
        {
            get
            {
                return this._saldo4;
            }

            set
            {
                this._saldo4 = value;
            }
        }

        public Decimal Saldo5
        {
            get
            {
                return this._saldo5;
            }

            set
            {
                this._saldo5 = value;
            }
        }

        public Decimal Saldo6
        {
            get
            {
                return this._saldo6;
            }

            set
            {
                this._saldo6 = value;
            }
        }

        public Decimal Saldo7
        {
            get
            {
                return this._saldo7;
            }

            set
            {
                this._saldo7 = value;
            }
        }

        public Decimal Saldo8
        {
            get
            {
                return this._saldo8;
            }

            set
            {
                this._saldo8 = value;
            }
        }

        public Decimal Saldo9
        {
            get
            {
                return this._saldo9;
            }

            set
            {
                this._saldo9 = value;
            }
        }

        public Decimal Saldo10
        {
            get
            {
                return this._saldo10;
            }

            set
            {
                this._saldo10 = value;
            }
        }

        public Decimal Saldo11
        {
            get
            {
                return this._saldo11;
            }

            set
            {
                this._saldo11 = value;
            }
        }

        /// <summary>
        /// The last of the twelve scalars; there is no thirteenth one and no index-based access to
        /// them.
        /// </summary>
        public Decimal Saldo12
        {
            get
            {
                return this._saldo12;
            }

            set
            {
                this._saldo12 = value;
            }
        }
    }
}
