/*
 * Holds one row of an express audit report: company, branch, account and article keys with their
 * names, the system stock, the physical count, the pending quantity and the difference, plus user,
 * date, time and remarks. The class only stores values. Nothing derives Diferencia from the other
 * quantities, so whoever fills the row must set it. Under DataContractSerializer only the seven
 * members marked DataMember are sent; the keys, names and Observaciones are not.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class AuditoriasExpressReporte
    {
        /// <summary>
        /// The constructor assigns nothing, so fields start at their defaults: zero for the
        /// numbers, null for the strings and Usuario, and DateTime.MinValue for both dates.
        /// </summary>
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _orden;
        private int _cuentaClave;
        private string _cuentaNombre;
        private string _articuloClave;
        private string _articuloNombre;
        private string _unidadNombre;
        private decimal _existenciaSistema;
        private decimal _conteoFisico;
        private decimal _pendienteporSurtir;
        private decimal _diferencia;
        private UsuarioDTO _usuario;
        private DateTime _fecha;
        private DateTime _hora;
        private string _observaciones;

        /// <summary>
        /// The constructor is empty. DataContractSerializer does not call it when it deserializes,
        /// so any setup added here would not run for rows that arrive serialized.
        /// </summary>
        public AuditoriasExpressReporte()
        {
        }
        #region Propiedades

        /// <summary>
        /// EmpresaClave through UnidadNombre have no DataMember, so a serialized copy of the row
        /// loses them and arrives with zero keys and null names.
        /// </summary>
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        public int CuentaClave
        {
            get { return _cuentaClave; }
            set { _cuentaClave = value; }
        }

        public string CuentaNombre
        {
            get { return _cuentaNombre; }
            set { _cuentaNombre = value; }
        }

        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }

        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }

        public string UnidadNombre
        {
            get { return _unidadNombre; }
            set { _unidadNombre = value; }
        }

        /// <summary>
        /// The four decimals are independent. Nothing here checks that Diferencia agrees with
        /// ConteoFisico, ExistenciaSistema or PendienteporSurtir.
        /// </summary>
        [DataMember()]
        public decimal ExistenciaSistema
        {
            get { return _existenciaSistema; }
            set { _existenciaSistema = value; }
        }

        [DataMember()]
        public decimal ConteoFisico
        {
            get { return _conteoFisico; }
            set { _conteoFisico = value; }
        }

        [DataMember()]
        public decimal PendienteporSurtir
        {
            get { return _pendienteporSurtir; }
            set { _pendienteporSurtir = value; }
        }

        [DataMember()]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        [DataMember()]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        /// Fecha and Hora are separate DateTime values; the class neither merges them nor strips
        /// the time from Fecha or the date from Hora.
        /// </summary>
        [DataMember()]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember()]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }

        /// <summary>
        /// Observaciones has no DataMember, so remarks are dropped when the row is serialized.
        /// </summary>
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        #endregion
    }
}
