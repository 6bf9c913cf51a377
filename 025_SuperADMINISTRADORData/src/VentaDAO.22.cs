/*
 * Adds a shared compiled tag-matching regex to the partial VentaDAO, plus a mutable holder for one
 * tax entry and an observable list type to collect such entries.
 */
using System.Text.RegularExpressions;
using NHibernate;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        /// <summary>
        /// The lazy quantifier makes each match stop at the nearest '&gt;', so
        /// "&lt;b&gt;x&lt;/b&gt;" yields the two matches "&lt;b&gt;" and "&lt;/b&gt;" instead of
        /// one spanning the whole string.
        /// </summary>
        private static readonly Regex _htmlRegex = new Regex("<.*?>", RegexOptions.Compiled);

        /// <summary>
        /// The class does no validation, and each field keeps its default (0 or null) until it is
        /// set.
        /// </summary>
        public class ImpuestosPoliza
        {
            private decimal _importeImpuesto;
            private string _tipoImpuesto;
            private string _centroCosto;
            private string _cargoAbono;

            public decimal ImporteImpuesto
            {
                get { return _importeImpuesto; }
                set { _importeImpuesto = value; }
            }

            public string TipoImpuesto
            {
                get { return _tipoImpuesto; }
                set { _tipoImpuesto = value; }
            }

            public string CentroCosto
            {
                get { return _centroCosto; }
                set { _centroCosto = value; }
            }

            public string CargoAbono
            {
                get { return _cargoAbono; }
                set { _cargoAbono = value; }
            }
        }

        /// <summary>
        /// Adds no members. ObservableCollection raises CollectionChanged on each add, remove or
        /// replace.
        /// </summary>
        public class ListaimpuestosPoliza : System.Collections.ObjectModel.ObservableCollection<VentaDAO.ImpuestosPoliza>
        {
        }
    }
}
