/*
 * Gathers the Ventas figures for one summary view: yearly and monthly amounts, budgets, completion
 * percentages, a monthly forecast, and two breakdown lists of AcumuladoVentasVendedor and
 * AcumuladoVentasSucursal rows. Every value is stored as set, and no member derives a percentage
 * or forecast from the amounts. The code that fills the object owns those calculations and must
 * keep them consistent.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class TableroVentas
    {
        //Incia Ventas
        private decimal _ventasAnioActual;
        /// <summary>
        /// The yearly group (current year, full previous year, annual budget and percentage) shares
        /// no computation with the other members. For example, raising VentasAnioActual leaves
        /// PorcentajeCumplidoAnioActual unchanged.
        /// </summary>
        private decimal _ventasAnioAnteriorCompleto;
        private decimal _presuPuestoAnual;
        private decimal _porcentajeCumplidoAnioActual;

        /// <summary>
        /// The monthly group works the same way. PorcentajeCumplidoMensual and PronosticoMensual
        /// stay at 0 unless set, even when VentasMesActual and PresupuestoMensual hold values.
        /// </summary>
        private decimal _ventasMesActual;
        private decimal _ventasAnioAnterior;
        private decimal _ventasMesAnterior;
        private decimal _presupuestoMensual;
        private decimal _porcentajeCumplidoMensual;
        private decimal _pronosticoMensual;

        /// <summary>
        /// Both lists are null until assigned, since there is no constructor. Nothing checks that
        /// the per-Vendedor rows and the per-Sucursal rows agree with each other or with the totals
        /// above. The getters return the stored instances, so edits made through them change this
        /// object.
        /// </summary>
        private IList<AcumuladoVentasVendedor> _ventasVendedores;
        private IList<AcumuladoVentasSucursal> _ventasSucursales;

        public decimal VentasAnioActual
        {
            get { return _ventasAnioActual; }
            set { _ventasAnioActual = value; }
        }

        public decimal VentasAnioAnteriorCompleto
        {
            get { return _ventasAnioAnteriorCompleto; }
            set { _ventasAnioAnteriorCompleto = value; }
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

        public decimal VentasMesActual
        {
            get { return _ventasMesActual; }
            set { _ventasMesActual = value; }
        }

        public decimal VentasAnioAnterior
        {
            get { return _ventasAnioAnterior; }
            set { _ventasAnioAnterior = value; }
        }

        public decimal VentasMesAnterior
        {
            get { return _ventasMesAnterior; }
            set { _ventasMesAnterior = value; }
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

        public IList<AcumuladoVentasVendedor> VentasVendedores
        {
            get { return _ventasVendedores; }
            set { _ventasVendedores = value; }
        }

        public IList<AcumuladoVentasSucursal> VentasSucursales
        {
            get { return _ventasSucursales; }
            set { _ventasSucursales = value; }
        }

        //Termina Ventas

    }
}
