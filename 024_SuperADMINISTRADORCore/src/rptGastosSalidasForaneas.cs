/*
 * Holds the filter, sorting and labelling options of a report request as a data contract: users,
 * currency, account, series, vehicle, customer, company, branch, folio, cheque data, date bounds,
 * ordering keys, a where string and a state code. Every [DataMember] property just reads and
 * writes its private field, with no validation and no derived values. Only these marked properties
 * are serialized, under their property names. The empty constructor sets nothing, so unset strings
 * stay null and numbers stay 0.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptGastosSalidasForaneas 
    {
        /// <summary>
        /// Fields without an access modifier are private by default. The lowercase string and the
        /// String declarations are the same type.
        /// </summary>
        string _usuarioCaptura;
        string _usuarioAplica;
        string _moneda;
        string _cuentaVenta;
        string _serie;
        string _usuario;
        string _vehiculo;
        string _cliente;
        string _empresa;
        string _sucursal;
        
        String _nombreReporte;
        int _contenido;
        int _tipo;
        /// <summary>
        /// Folio and ImporteCheque are strings, so any numeric parsing or formatting happens in the
        /// code that fills or reads them.
        /// </summary>
        String _folio;
        String _importeCheque;
        String _numeroCheque;
        String _banco;
        /// <summary>
        /// Both bounds are non-nullable DateTime, so an unset bound is DateTime.MinValue rather
        /// than null. Nothing checks that FechaInicio is not after FechaFin.
        /// </summary>
        DateTime _fechaFin;
        DateTime _fechaInicio;
        /// <summary>
        /// Three separate ordering ints with no enum behind them. Each defaults to 0 when a caller
        /// sets none, and no check keeps them distinct.
        /// </summary>
        int _ordenado;
        int _ordenadoUno;
        int _ordenadoDos;
        /// <summary>
        /// StrWhere and RangoFechas are free strings stored as given. RangoFechas is not derived
        /// from the DateTime bounds, so the two can disagree.
        /// </summary>
        String _strWhere;
        String _rangoFechas;
        /// <summary>
        /// Estado is a bare int whose meaning rests entirely on the code that sets and reads it.
        /// </summary>
        int _estado;
        
        public rptGastosSalidasForaneas()
        {
        }

        [DataMember]
        public String UsuarioCaptura
        {
            get { return _usuarioCaptura; }
            set { _usuarioCaptura = value; }
        }
        [DataMember]
        public String UsuarioAplica
        {
            get { return _usuarioAplica; }
            set { _usuarioAplica = value; }
        }
        [DataMember]
        public String Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public String CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }
        [DataMember]
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public String Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        [DataMember]
        public String Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; }
        }
        [DataMember]
        public String Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        [DataMember]
        public String Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public String Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public String NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        [DataMember]
        public String Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public String ImporteCheque
        {
            get { return _importeCheque; }
            set { _importeCheque = value; }
        }
        [DataMember]
        public String NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }
        [DataMember]
        public String Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }
        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }
        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }
        [DataMember]
        public int Ordenado
        {
            get { return _ordenado; }
            set { _ordenado = value; }
        }
        [DataMember]
        public int OrdenadoUno
        {
            get { return _ordenadoUno; }
            set { _ordenadoUno = value; }
        }
        [DataMember]
        public int OrdenadoDos
        {
            get { return _ordenadoDos; }
            set { _ordenadoDos = value; }
        }
        [DataMember]
        public String StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }
        [DataMember]
        public String RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }
        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
    }
}
