/*
 * Carries invoice figures for one client. It does not derive from PropertyChange, so none of its
 * setters raise notifications, and Saldo is its only derived value.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class InformacionFactura
    {
        public InformacionFactura()
        {

        }

        int _idCliente;
        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        /// <summary>
        /// Computed on each read as Total minus Abonado. Total 1000 and Abonado 250 give 750; an
        /// Abonado above Total gives a negative result.
        /// </summary>
        public decimal Saldo
        {
            get { return (Total - Abonado); }
        }
        string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        decimal _total;
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        /// <summary>
        /// Nullable, so null is a valid state distinct from any date.
        /// </summary>
        DateTime? _fechaCancelacion;
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        DateTime _fechaEmision;
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        decimal _abonado;
        public decimal Abonado
        {
            get { return _abonado; }
            set { _abonado = value; }
        }
    }
}
