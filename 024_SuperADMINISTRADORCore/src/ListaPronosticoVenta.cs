/*
 * Defines a serializable sales forecast row for one year, month, seller and article, holding
 * forecast pieces, an amount and a TKL value. It also defines an ObservableCollection of those
 * rows that raises change notifications. Every property is a data member, so the nested UsuarioDTO
 * and ArticuloDTO travel with the row.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class PronosticoVenta
    {
        private int _id;
        /// <summary>
        /// Anio and Mes are plain integers with no range check, so a month of 13 or 0 is stored as
        /// given.
        /// </summary>
        private int _anio;
        private int _mes;
        private UsuarioDTO _vendedor;
        private ArticuloDTO _articulo;
        /// <summary>
        /// Piezas is decimal, so fractional quantities such as 2.5 are kept; nothing relates
        /// Piezas, Importe and TKL to one another.
        /// </summary>
        private decimal _piezas;
        private decimal _importe;
        private decimal _tKL;

        public PronosticoVenta()
        {
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember]
        public UsuarioDTO Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember]
        public decimal Piezas
        {
            get { return _piezas; }
            set { _piezas = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }


        [DataMember]
        public decimal TKL
        {
            get { return _tKL; }
            set { _tKL = value; }
        }
    }

    public class ListaPronosticoVenta : ObservableCollection<PronosticoVenta>
    {
        public ListaPronosticoVenta()
        { }
    }
}
