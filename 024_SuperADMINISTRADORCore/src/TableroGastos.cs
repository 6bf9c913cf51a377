/*
 * Gathers the Gastos figures for one summary view: yearly and monthly amounts, budgets, completion
 * percentages, a monthly forecast and a list of AcumuladoGastosSucursal rows. Every value is
 * stored as set, and no member derives a percentage or forecast from the amounts. The code that
 * fills the object owns those calculations and must keep them consistent.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class TableroGastos
    {
        /// <summary>
        /// The yearly group (current year, full previous year, annual budget and percentage) shares
        /// no computation with the other members. For example, raising GastosAnioActual leaves
        /// PorcentajeCumplidoAnioActual unchanged.
        /// </summary>
        private decimal _gastosAnioActual;
        private decimal _gastosAnioAnteriorCompleto;
        private decimal _presuPuestoAnual;
        private decimal _porcentajeCumplidoAnioActual;

        /// <summary>
        /// The monthly group works the same way. PorcentajeCumplidoMensual and PronosticoMensual
        /// stay at 0 unless set, even when GastosMesActual and PresupuestoMensual hold values.
        /// </summary>
        private decimal _gastosMesActual;
        private decimal _gastosAnioAnterior;
        private decimal _gastosMesAnterior;
        private decimal _presupuestoMensual;
        private decimal _porcentajeCumplidoMensual;
        private decimal _pronosticoMensual;

        /// <summary>
        /// GastosSucursales is null until assigned, since there is no constructor. The getter
        /// returns the stored list itself, so edits made through it change this object, and the
        /// per-row totals are not checked against the figures above.
        /// </summary>
        private IList<AcumuladoGastosSucursal> _gastosSucursales;

        public decimal GastosAnioActual
        {
            get { return _gastosAnioActual; }
            set { _gastosAnioActual = value; }
        }

        public decimal GastosAnioAnteriorCompleto
        {
            get { return _gastosAnioAnteriorCompleto; }
            set { _gastosAnioAnteriorCompleto = value; }
        }

        public decimal PresuPuestoAnual
        {
            get { return _presuPuestoAnual; }
            set { _presuPuestoAnual = value; }
        }

        public decimal PorcentajeCumplidoAnioActual
        {
            get { return _porcentajeCumplidoAnioActual; }
            set { _porcentajeCumplidoAnioActual = value; }
        }

        public decimal GastosMesActual
        {
            get { return _gastosMesActual; }
            set { _gastosMesActual = value; }
        }

        public decimal GastosAnioAnterior
        {
            get { return _gastosAnioAnterior; }
            set { _gastosAnioAnterior = value; }
        }

        public decimal GastosMesAnterior
        {
            get { return _gastosMesAnterior; }
            set { _gastosMesAnterior = value; }
        }

        public decimal PresupuestoMensual
        {
            get { return _presupuestoMensual; }
            set { _presupuestoMensual = value; }
        }

        public decimal PorcentajeCumplidoMensual
        {
            get { return _porcentajeCumplidoMensual; }
            set { _porcentajeCumplidoMensual = value; }
        }

        public decimal PronosticoMensual
        {
            get { return _pronosticoMensual; }
            set { _pronosticoMensual = value; }
        }

        public IList<AcumuladoGastosSucursal> GastosSucursales
        {
            get { return _gastosSucursales; }
            set { _gastosSucursales = value; }
        }
    }
}
