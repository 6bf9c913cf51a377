/*
 * Holds one finished-product qualifier: Id, numeric Clave, Nombre, a text ClaveReferencia, a
 * maximum and minimum value, a reference and observations. It has no PropertyChange base, so
 * setters only store. ArticuloCalidadFotografia creates an empty one by default and shows its
 * Nombre only when Clave is non-zero, so a Clave of 0 reads as no qualifier.
 */
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class CalificadordeProductoTerminado
    {
        public CalificadordeProductoTerminado() { }

        int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        int _clave;
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;
            }
        }

        string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                _nombre = value;
            }
        }

        string _claveReferencia;
        public string ClaveReferencia
        {
            get
            {
                return _claveReferencia;
            }
            set
            {
                _claveReferencia = value;
            }
        }

        /// <summary>
        /// ValorMaximo and ValorMinimo are stored independently and both start at 0; nothing checks
        /// that the minimum is not above the maximum.
        /// </summary>
        decimal _valorMaximo;
        public decimal ValorMaximo
        {
            get { return _valorMaximo; }
            set
            {
                _valorMaximo = value;
            }
        }

        decimal _valorMinimo;
        public decimal ValorMinimo
        {
            get { return _valorMinimo; }
            set
            {
                _valorMinimo = value;
            }
        }

        string _referencia;
        public string Referencia
        {
            get { return _referencia; }
            set
            {
                _referencia = value;
            }
        }

        string _observaciones;
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
            }
        }
    }

    public class ListaCalificadordeProductoTerminado : ObservableCollection<CalificadordeProductoTerminado>
    { }
}
