/*
 * Models one row of a forecast-driven allocation: identity and priority fields, links to company,
 * branch, inventory account and article objects, month and year, and a set of decimal quantities.
 * The class has no base type and its setters only store values, so a bound view is not notified
 * when any value changes. Each numeric Render property reads its backing field directly and
 * formats it for display, returning an empty string when the field is exactly zero. TRender
 * returns the text field unchanged. ListaModelodeAsignacionPorPronostico collects rows in an
 * observable collection.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// No constructor is declared, so the default one leaves every decimal and int at 0 and every
    /// reference, DTOs and strings included, null.
    /// </summary>
    public class ModelodeAsignacionPorPronostico
    {
        private int _id;
        private ProyeccionesParaPronosticos _proyecciones;
        private string _lote;
        private int _prioridad;
        private int _periodo;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// The field has the same name as its type, CuentaInventario, so inside the class
        /// this.CuentaInventario refers to the field. Its public accessor is CuentaInventario1.
        /// </summary>
        private CuentaInventario CuentaInventario;
        private ArticuloDTO _articulo;
        /// <summary>
        /// Mes and Anio are stored as given with no range check, so a month of 0 or 13 is accepted.
        /// </summary>
        private int _mes;
        private int _anio;
        private decimal _existencia;        
        private decimal _transito;
        /// <summary>
        /// PedidosDedamanda and PedidosDedamandaBIN are separate stored values, and neither is
        /// computed from the other. Only PedidosDedamanda has a display counterpart,
        /// PedidosDemandaRender.
        /// </summary>
        private decimal _pedidosDedamanda;
        private decimal _pedidosDedamandaBIN;
        private decimal _pronostico;
        private decimal _faltante;
        private string _clasificacion;
        private decimal _cobertura;
        /// <summary>
        /// None of Faltante, Cobertura, FactorAsignacion, Asignacion, Porcentaje or AsignadoReal is
        /// computed in this class. Each holds whatever the caller assigned, so this class does not
        /// enforce any relation between them.
        /// </summary>
        private decimal _factorAsignacion;
        private decimal _asignacion;
        private decimal _porcentaje;
        private decimal _asignadoReal;
        private string _t;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                // The setters here send no notification, so a UI bound to this object keeps
                // showing old values after a change unless it reads the row again.
                _id = value;
            }
        }

        public ProyeccionesParaPronosticos Proyecciones
        {
            get
            {
                return _proyecciones;
            }
            set
            {
                _proyecciones = value;
            }
        }

        public string Lote
        {
            get
            {
                return _lote;
            }
            set
            {
                _lote = value;
            }
        }

        public int Prioridad
        {
            get
            {
                return _prioridad;
            }
            set
            {
                _prioridad = value;
            }
        }

        public int Periodo
        {
            get
            {
                return _periodo;
            }
            set
            {
                _periodo = value;
            }
        }

        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }

        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
            }
        }

        public CuentaInventario CuentaInventario1
        {
            get
            {
                return this.CuentaInventario;
            }
            set
            {
                this.CuentaInventario = value;
            }
        }

        public ArticuloDTO Articulo
        {
            get
            {
                return _articulo;
            }
            set
            {
                _articulo = value;
            }
        }

        public int Mes
        {
            get
            {
                return _mes;
            }
            set
            {
                _mes = value;
            }
        }

        public int Anio
        {
            get
            {
                return _anio;
            }
            set
            {
                _anio = value;
            }
        }

        public decimal Existencia
        {
            get
            {
                return _existencia;
            }
            set
            {
                _existencia = value;
            }
        }

        public decimal Transito
        {
            get
            {
                return _transito;
            }
            set
            {
                _transito = value;
            }
        }

        public decimal PedidosDedamanda
        {
            get
            {
                return _pedidosDedamanda;
            }
            set
            {
                _pedidosDedamanda = value;
            }
        }

        public decimal PedidosDedamandaBIN
        {
            get
            {
                return _pedidosDedamandaBIN;
            }
            set
            {
                _pedidosDedamandaBIN = value;
            }
        }

        public decimal Pronostico
        {
            get
            {
                return _pronostico;
            }
            set
            {
                _pronostico = value;
            }
        }

        public decimal Faltante
        {
            get
            {
                return _faltante;
            }
            set
            {
                _faltante = value;
            }
        }

        public string Clasificacion
        {
            get
            {
                return _clasificacion;
            }
            set
            {
                _clasificacion = value;
            }
        }

        public decimal Cobertura
        {
            get
            {
                return _cobertura;
            }
            set
            {
                _cobertura = value;
            }
        }

        public decimal FactorAsignacion
        {
            get
            {
                return _factorAsignacion;
            }
            set
            {
                _factorAsignacion = value;
            }
        }

        public decimal Asignacion
        {
            get
            {
                return _asignacion;
            }
            set
            {
                _asignacion = value;
            }
        }

        public decimal Porcentaje
        {
            get
            {
                return _porcentaje;
            }
            set
            {
                _porcentaje = value;
            }
        }

        public decimal AsignadoReal
        {
            get
            {
                return _asignadoReal;
            }
            set
            {
                _asignadoReal = value;
            }
        }

        public string T
        {
            get
            {
                return _t;
            }
            set
            {
                _t = value;
            }
        }

        /// <summary>
        /// TRender exposes the same field as T but only for reading. Unlike the numeric Render
        /// properties it applies no formatting, and it returns null when T is unset.
        /// </summary>
        public string TRender
        {
            get
            {
                return _t;
            }

        }

        public string ExistenciaRender
        {
            get
            {
                string existenciaRender = "";
                
                // The test is exact equality with zero: 0 and 0.00 both give an empty cell. A tiny
                // value such as 0.001 is not zero, so it is formatted and shows as "0.00".
                if (_existencia != 0)
                {
                    // The pattern groups thousands and keeps two decimals. Under a culture with
                    // comma grouping and dot decimals, 1234567.891 becomes "1,234,567.89"; the
                    // separators always follow the current culture. Negative values keep a leading
                    // minus, so -15 becomes "-15.00".
                    existenciaRender = _existencia.ToString("#,###,##0.00");
                }
                
                return existenciaRender;
            }            
        }

        public string TransitoRender
        {
            get
            {
                string transitoRender = "";

                if (_transito != 0)
                {
                    transitoRender = _transito.ToString("#,###,##0.00");
                }

                return transitoRender;
            }
        }

        public string PedidosDemandaRender
        {
            get
            {
                string pedidosDemandaRender = "";

                // The same zero rule applies here: a _pedidosDedamanda of 0 leaves the cell blank,
                // and 250 shows "250.00".
                if (_pedidosDedamanda != 0)
                {
                    pedidosDemandaRender = _pedidosDedamanda.ToString("#,###,##0.00");
                }

                return pedidosDemandaRender;
            }
        }

        public string PronosticoRender
        {
            get
            {
                string pronosticoRender = "";

                if (_pronostico != 0)
                {
                    pronosticoRender = _pronostico.ToString("#,###,##0.00");
                }

                return pronosticoRender;
            }
        }

        public string FaltanteRender
        {
            get
            {
                string faltanteRender = "";

                if (_faltante != 0)
                {
                    faltanteRender = _faltante.ToString("#,###,##0.00");
                }

                return faltanteRender;
            }
        }

        public string CoberturaRender
        {
            get
            {
                string coberturaRender = "";

                if (_cobertura != 0)
                {
                    coberturaRender = _cobertura.ToString("#,###,##0.00");
                }

                return coberturaRender;
            }
        }

        public string FactorAsignacionRender
        {
            get
            {
                string factorAsignacionRender = "";

                if (_factorAsignacion != 0)
                {
                    factorAsignacionRender = _factorAsignacion.ToString("#,###,##0.00");
                }

                return factorAsignacionRender;
            }
        }

        public string AsignacionRender
        {
            get
            {
                string asignacionRender = "";

                if (_asignacion != 0)
                {
                    asignacionRender = _asignacion.ToString("#,###,##0.00");
                }

                return asignacionRender;
            }
        }

        /// <summary>
        /// Porcentaje is formatted as a plain number with no percent sign and no scaling, so a
        /// stored 12.5 displays as "12.50".
        /// </summary>
        public string PorcentajeRender
        {
            get
            {
                string porcentajeRender = "";

                if (_porcentaje != 0)
                {
                    porcentajeRender = _porcentaje.ToString("#,###,##0.00");
                }

                return porcentajeRender;
            }
        }

        /// <summary>
        /// Every numeric Render property in this class is get-only, so a two-way binding cannot
        /// write a value back through them.
        /// </summary>
        public string AsignadoRealRender
        {
            get
            {
                string asignadoRealRender = "";

                if (_asignadoReal != 0)
                {
                    asignadoRealRender = _asignadoReal.ToString("#,###,##0.00");
                }

                return asignadoRealRender;
            }
        }
        
    }

    public class ListaModelodeAsignacionPorPronostico : ObservableCollection<ModelodeAsignacionPorPronostico>
    {
        /// <summary>
        /// Starts empty, and additions and removals raise CollectionChanged. Rows raise no property
        /// notifications, so edits to a row already in the list do not reach a bound view through
        /// these classes.
        /// </summary>
        public ListaModelodeAsignacionPorPronostico()
        {
            // void
        }
    }
}
