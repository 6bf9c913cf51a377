/*
 * Holds report parameters as bindable values: user, currency, account, series, vehicle, client,
 * company, branch, folio, cheque and bank text, a date range with its own text form, a report
 * name, a where-clause string, and int options for content, type, state and three orderings. Every
 * setter stores the new value and then calls the inherited RaisePropertyChange with the property
 * name as a literal string, with no equality check, validation or conversion. No property is
 * derived from another, so each value reflects only what was last assigned to it.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptGastosSalidasForaneas : PropertyChange
    {
        #region Propiedades

        /// <summary>
        /// UsuarioCaptura, UsuarioAplica and Usuario are three independent strings; setting one
        /// leaves the others unchanged.
        /// </summary>
        private string _usuarioCaptura;
        public string UsuarioCaptura
        {
            get { return _usuarioCaptura; }
            set
            {
                _usuarioCaptura = value;

                // Literal names are used in every setter; if a string does not match its property
                // name, the notification goes out under the wrong name.
                this.RaisePropertyChange("UsuarioCaptura");
            }
        }

        private string _usuarioAplica;
        public string UsuarioAplica
        {
            get { return _usuarioAplica; }
            set
            {
                _usuarioAplica = value;

                this.RaisePropertyChange("UsuarioAplica");
            }
        }

        private string _moneda;
        public string Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;

                this.RaisePropertyChange("Moneda");
            }
        }

        private string _cuentaVenta;
        public string CuentaVenta
        {
            get { return _cuentaVenta; }
            set
            {
                _cuentaVenta = value;

                this.RaisePropertyChange("CuentaVenta");
            }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;

                this.RaisePropertyChange("Serie");
            }
        }

        private string _usuario;
        public string Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;

                this.RaisePropertyChange("Usuario");
            }
        }

        private string _vehiculo;
        public string Vehiculo
        {
            get { return _vehiculo; }
            set
            {
                _vehiculo = value;

                this.RaisePropertyChange("Vehiculo");
            }
        }

        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;

                this.RaisePropertyChange("Cliente");
            }
        }

        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;

                this.RaisePropertyChange("Empresa");
            }
        }

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;

                this.RaisePropertyChange("Sucursal");
            }
        }

        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;

                this.RaisePropertyChange("NombreReporte");
            }
        }

        /// <summary>
        /// Contenido, Tipo and Estado are plain ints with no range check, and each starts at 0 on a
        /// new instance.
        /// </summary>
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;

                this.RaisePropertyChange("Contenido");
            }
        }

        private int _tipo;
        public int Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;

                this.RaisePropertyChange("Tipo");
            }
        }

        /// <summary>
        /// Kept as text, so a folio such as "007" keeps its leading zeros.
        /// </summary>
        private string _folio;
        public string Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;

                this.RaisePropertyChange("Folio");
            }
        }

        /// <summary>
        /// The amount is kept as text, so it is not parsed, rounded or formatted here; "1500" and
        /// "1,500.00" are each stored exactly as given.
        /// </summary>
        private string _importeCheque;
        public string ImporteCheque
        {
            get { return _importeCheque; }
            set
            {
                _importeCheque = value;

                this.RaisePropertyChange("ImporteCheque");
            }
        }

        private string _numeroCheque;
        public string NumeroCheque
        {
            get { return _numeroCheque; }
            set
            {
                _numeroCheque = value;

                this.RaisePropertyChange("NumeroCheque");
            }
        }

        /// <summary>
        /// The bank is held as a string here, not as the Banco object used by
        /// CorteCajaDetalleCredito.
        /// </summary>
        private string _banco;
        public string Banco
        {
            get { return _banco; }
            set
            {
                _banco = value;

                this.RaisePropertyChange("Banco");
            }
        }

        /// <summary>
        /// Non-nullable dates: an unset value is DateTime.MinValue, and nothing checks that
        /// FechaInicio is on or before FechaFin.
        /// </summary>
        private DateTime _fechaFin;
        public DateTime FechaFin
        {
            get { return (_fechaFin); }
            set
            {
                _fechaFin = value;

                this.RaisePropertyChange("FechaFin");
            }
        }

        private DateTime _fechaInicio;
        public DateTime FechaInicio
        {
            get { return (_fechaInicio); }
            set
            {
                _fechaInicio = value;

                this.RaisePropertyChange("FechaInicio");
            }
        }

        /// <summary>
        /// Ordenado, OrdenadoUno and OrdenadoDos are separate ints, and nothing stops two of them
        /// from holding the same value.
        /// </summary>
        private int _ordenado;
        public int Ordenado
        {
            get { return _ordenado; }
            set
            {
                _ordenado = value;

                this.RaisePropertyChange("Ordenado");
            }
        }

        private int _ordenadoUno;
        public int OrdenadoUno
        {
            get { return _ordenadoUno; }
            set
            {
                _ordenadoUno = value;

                this.RaisePropertyChange("OrdenadoUno");
            }
        }

        private int _ordenadoDos;
        public int OrdenadoDos
        {
            get { return _ordenadoDos; }
            set
            {
                _ordenadoDos = value;

                this.RaisePropertyChange("OrdenadoDos");
            }
        }

        /// <summary>
        /// Stored exactly as assigned; nothing in this class builds, parses or checks the text.
        /// </summary>
        private string _strWhere;
        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;

                this.RaisePropertyChange("StrWhere");
            }
        }

        /// <summary>
        /// Independent of FechaInicio and FechaFin; changing either date leaves this text as it was
        /// until it is set as well.
        /// </summary>
        private string _rangoFechas;
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set
            {
                _rangoFechas = value;

                this.RaisePropertyChange("RangoFechas");
            }
        }

        /// <summary>
        /// Like the other ints, it accepts any value and raises its change on every assignment.
        /// </summary>
        private int _estado;
        public int Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;

                this.RaisePropertyChange("Estado");
            }
        }

        #endregion

    }
}
