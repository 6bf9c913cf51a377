/*
 * Holds expense figures as plain data. TableroGastos keeps yearly and monthly Gastos, Presupuesto,
 * PorcentajeCumplido and PronosticoMensual, plus a ListaAcumuladoGastosSucursal of per-Sucursal
 * rows. Neither class inherits PropertyChange, and their setters only store, so nothing is
 * reported on change and no figure is computed from another. AcumuladoGastosSucursal adds
 * read-only Render properties that format its decimals as text on every read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TableroGastos
    {
        /// <summary>
        /// Each figure is stored as given. PorcentajeCumplidoAnioActual, for example, is not
        /// derived here from GastosAnioActual and PresuPuestoAnual.
        /// </summary>
        decimal _gastosAnioActual;
        decimal _gastosAnioAnteriorCompleto;
        decimal _presuPuestoAnual;
        decimal _porcentajeCumplidoAnioActual;
        decimal _gastosMesActual;
        decimal _gastosAnioAnterior;
        decimal _gastosMesAnterior;
        decimal _presupuestoMensual;
        decimal _porcentajeCumplidoMensual;
        decimal _pronosticoMensual;
        /// <summary>
        /// The list starts null. A caller must assign a ListaAcumuladoGastosSucursal before adding
        /// rows through GastosSucursales.
        /// </summary>
        ListaAcumuladoGastosSucursal _gastosSucursales;
        
        public decimal GastosAnioActual
        {
            set { _gastosAnioActual = value; }
            get { return _gastosAnioActual; }
        }

        public decimal GastosAnioAnteriorCompleto
        {
            set { _gastosAnioAnteriorCompleto = value; }
            get { return _gastosAnioAnteriorCompleto; }
        }

        public decimal PresuPuestoAnual
        {
            set { _presuPuestoAnual = value; }
            get { return _presuPuestoAnual; }
        }

        public decimal PorcentajeCumplidoAnioActual
        {
            set { _porcentajeCumplidoAnioActual = value; }
            get { return _porcentajeCumplidoAnioActual; }
        }

        public decimal GastosMesActual
        {
            set { _gastosMesActual = value; }
            get { return _gastosMesActual; }
        }

        public decimal GastosAnioAnterior
        {
            set { _gastosAnioAnterior = value; }
            get { return _gastosAnioAnterior; }
        }

        public decimal GastosMesAnterior
        {
            set { _gastosMesAnterior = value; }
            get { return _gastosMesAnterior; }
        }

        public decimal PresupuestoMensual
        {
            set { _presupuestoMensual = value; }
            get { return _presupuestoMensual; }
        }

        public decimal PorcentajeCumplidoMensual
        {
            set { _porcentajeCumplidoMensual = value; }
            get { return _porcentajeCumplidoMensual; }
        }

        public decimal PronosticoMensual
        {
            set { _pronosticoMensual = value; }
            get { return _pronosticoMensual; }
        }

        public ListaAcumuladoGastosSucursal GastosSucursales
        {
            set { _gastosSucursales = value; }
            get { return _gastosSucursales; }
        }
    }

    public class AcumuladoGastosSucursal
    {
        /// <summary>
        /// EsTotal is only a stored flag; no Render property checks it.
        /// </summary>
        bool _esTotal;
        string _sucursal;
        decimal _presupuesto;
        decimal _gasto;
        decimal _cumplido;
        decimal _pronostico;

        public bool EsTotal
        {
            set { _esTotal = value; }
            get { return _esTotal; }
        }

        public string Sucursal
        {
            set { _sucursal = value; }
            get { return _sucursal; }
        }

        public decimal Presupuesto
        {
            set { _presupuesto = value; }
            get { return _presupuesto; }
        }

        public decimal Gasto
        {
            set { _gasto = value; }
            get { return _gasto; }
        }

        public decimal Cumplido
        {
            set { _cumplido = value; }
            get { return _cumplido; }
        }

        public decimal Pronostico
        {
            set { _pronostico = value; }
            get { return _pronostico; }
        }

        public string PresupuestoRender
        {
            get
            {
                // "#,##0.00" groups thousands and rounds to two decimals with the current
                // culture's separators. Under en-US, 1234567.891 gives "1,234,567.89".
                return this.Presupuesto.ToString("#,##0.00");
            }
        }

        public string GastoRender
        {
            get
            {
                return this.Gasto.ToString("#,##0.00");
            }
        }

        public string CumplidoRender
        {
            get
            {
                // The value is printed as is with "%" appended, not multiplied by 100, so Cumplido
                // must already be a percent: 85.5 gives "85.50%", while 0.855 gives "0.86%".
                return Cumplido.ToString("#,##0.00") + "%";
            }
        }

        public string PronosticoRender
        {
            get
            {
                return Pronostico.ToString("#,##0.00");
            }
        }


    }

    /// <summary>
    /// Has only the implicit parameterless constructor. Adds and removals raise CollectionChanged,
    /// but the plain rows report no edits.
    /// </summary>
    public class ListaAcumuladoGastosSucursal : ObservableCollection<AcumuladoGastosSucursal>
    {
    }

}
