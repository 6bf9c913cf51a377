/*
 * Bundles parameters as plain properties: Cer, Key and PassKey strings, a connection string, and
 * two groups of settings. The first group holds a UUID, session id, file name, CFDI type,
 * state-validation flag, year, month, day and issuer RFC. The second holds a download path, RFC,
 * password, comprobante type, date range and two flags. No property validates or combines values.
 */
using System;
using VelleLio.CFD.Core;
using System.Web.Services;
using VelleLio.Infraestructure.Core;

namespace VelleLio.Infraestructure.Core
{
    public class Parametros
    {
        #region Atributos
        /// <summary>
        /// _cadenaConexion and _nombreArchivo start as empty strings, so their getters return ""
        /// rather than null before being set. The other string fields start null.
        /// </summary>
        private string _cadenaConexion = "";
        private string _uuid;
        private string _sessionId;
        private string _nombreArchivo = ""; 
        private int _tipoCFDI;
        private bool _validarEstado;
        /// <summary>
        /// Anio, Mes and Dia are separate ints that default to 0 with no range check. An unset or
        /// impossible date, such as month 13, passes through unchanged.
        /// </summary>
        private int _anio;
        private int _mes;
        private int _dia;
        private string _rfcEmisor; 
        #endregion

        #region Atributos Públicos
        /// <summary>
        /// Cer, Key and PassKey are auto-properties holding plain strings, and nothing here loads,
        /// encodes or checks them.
        /// </summary>
        public string Cer { get; set; }
        public string Key { get; set; }
        public string PassKey { get; set; }
        public string CadenaConexion
        {
            get { return _cadenaConexion; }
            set { _cadenaConexion = value; }
        }

        #region CFDV2
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }
        public string SessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }
        public string NombreArchivo
        {
            get { return _nombreArchivo; }
            set { _nombreArchivo = value; }
        }
        public int TipoCFDI
        {
            get { return _tipoCFDI; }
            set { _tipoCFDI = value; }
        }
        public bool ValidarEstado
        {
            get { return _validarEstado; }
            set { _validarEstado = value; }
        }
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        public int Dia
        {
            get { return _dia; }
            set { _dia = value; }
        }
        public string RfcEmisor
        {
            get { return _rfcEmisor; }
            set { _rfcEmisor = value; }
        }

        #endregion

        #region Nuevo SAT V2


        public event EventHandler VerificaDescarga;


        public string PathDescargaArchivo
        {
            get { return _pathDescargaArchivo; }
            set { _pathDescargaArchivo = value; }
        }

        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }
       

        public enumTipoComprobante Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        /// <summary>
        /// FechaInicial and FechaFinal default to DateTime.MinValue and are not compared. A final
        /// date earlier than the initial one is accepted.
        /// </summary>
        public DateTime FechaInicial
        {
            get { return _fechaInicial; }
            set { _fechaInicial = value; }
        }
        public DateTime FechaFinal
        {
            get { return _fechaFinal; }
            set { _fechaFinal = value; }
        }

        public bool EmiteMasDe500CFDIPorDia
        {
            get { return _emiteMasDe500CFDIPorDia; }
            set { _emiteMasDe500CFDIPorDia = value; }
        }

        public bool SobrescribirXLM
        {
            get { return _sobrescribirXLM; }
            set { _sobrescribirXLM = value; }
        } 
        #endregion
        #endregion

        #region Atributos Privados
        /// <summary>
        /// The second group's backing fields are declared after the properties that use them, which
        /// C# allows. Its two bool flags default to false.
        /// </summary>
        private string _pathDescargaArchivo;
        private string _rfc;
        private string _contrasena;
        private enumTipoComprobante _tipo;
        private DateTime _fechaInicial;
        private DateTime _fechaFinal;
        private bool _emiteMasDe500CFDIPorDia;
        private bool _sobrescribirXLM; 
        #endregion
    }
}
