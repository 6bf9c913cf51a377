/*
 * Models a shortage entry with ordered and filled quantities, a status and a detail list, plus
 * read-only Render properties that turn quantities, the write-off flag and the date into display
 * text. The constructor fills Empresa, Sucursal, CategoriaArticulo and MovimientosDetalle with new
 * empty objects and stamps Fecha with the current time, so a fresh instance can be bound without
 * null references. Status starts at Pedido. ListaFaltanteySurtido is an observable collection of
 * these entries and also owns the EstatusFaltante enum that each entry's status uses.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
   

    public class FaltanteySurtido
    {
        #region Constructor
        public FaltanteySurtido()
        {
            if (Empresa == null)
            {
                Empresa = new EmpresaDTO();
            }
            if (Sucursal == null)
            {
                Sucursal = new SucursalDTO();
            }
            if (CategoriaArticulo == null)
            {
                CategoriaArticulo = new CategoriaArticulo();
            }
                        
            if (MovimientosDetalle == null)
            {
                MovimientosDetalle = new ListaFaltanteySurtidoDetalle();
            }
            // An unset DateTime is 1 Jan year 1; the test compares its short date text, which
            // follows the current culture, against "01/01/0001", and on a match sets Fecha to the
            // local current date and time.
            if (Fecha.ToShortDateString() == "01/01/0001")
            {
                Fecha = DateTime.Now;
            }
        }
        #endregion

        #region Campos
        int _id;
        EmpresaDTO _empresa;
        SucursalDTO _sucursal;
        CategoriaArticulo _categoriaArticulo;
        int _clave;
        DateTime _fecha;
        /// <summary>
        /// _hora is not set by the constructor and stays at the DateTime default unless a caller
        /// assigns it.
        /// </summary>
        DateTime _hora;
        ArticuloServicio _articulo;
        decimal _cantidadPedida;
        decimal _cantidadSurtida;
        bool _baja;
        string _observacionesGenerales;
        ListaFaltanteySurtidoDetalle _movimientosDetalle;
        /// <summary>
        /// Starting at Pedido matters: default(EstatusFaltante) would be 0, which no member
        /// carries.
        /// </summary>
        ListaFaltanteySurtido.EstatusFaltante _estatus = ListaFaltanteySurtido.EstatusFaltante.Pedido;
        #endregion
        
        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public CategoriaArticulo CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set { _categoriaArticulo = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }

        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        public decimal CantidadPedida
        {
            get { return _cantidadPedida; }
            set { _cantidadPedida = value; }
        }

        public decimal CantidadSurtida
        {
            get { return _cantidadSurtida; }
            set { _cantidadSurtida = value; }
        }


        public ListaFaltanteySurtido.EstatusFaltante Estatus
        {
            get { return _estatus; }
            set { _estatus = value; }
        }

        

        public bool Baja
        {
            get { return _baja; }
            set { _baja = value; }
        }

        public string ObservacionesGenerales
        {
            get { return _observacionesGenerales; }
            set { _observacionesGenerales= value; }
        }

        public ListaFaltanteySurtidoDetalle MovimientosDetalle
        {
            get { return _movimientosDetalle; }
            set { _movimientosDetalle = value; }
        }

        #endregion

        #region Propiedades Render
        public string CantidadPedidaRender
        {
            // Keeps at least two and at most eight decimals with digit grouping; under en-US,
            // 1234.5 shows as "1,234.50" and 0.123456789 as "0.12345679".
            get { return _cantidadPedida.ToString("#,###,##0.00######"); }
        }
        public string CantidadSurtidaRender
        {
            get { return _cantidadSurtida.ToString("#,###,##0.00######"); }
        }

        public string BajaRender
        {
            get
            {
                // false gives "NO", true gives "SI".
                if (_baja == false)
                {
                    return "NO";
                }
                else
                {
                    return "SI";
                }
            }
        }

        public string FechaRender
        {
            get
            {
                // Date only, in the current culture's short pattern; the time set by the
                // constructor is dropped.
                return _fecha.ToShortDateString();
            }
        }
        #endregion
    }

    public class ListaFaltanteySurtido : ObservableCollection<FaltanteySurtido>{
        #region Constructor
        public ListaFaltanteySurtido()
        {

        }
        #endregion

        #region Enumerables
        /// <summary>
        /// Order of values from ordered to partly filled, fully filled and written off, numbered from 1
        /// as the server's EstatusFaltante, so reordering changes the meaning of stored numbers.
        /// </summary>
        public enum EstatusFaltante
        {
            Pedido = 1,
            /// <summary>
            /// Takes 2 implicitly, SurtidoTotal 3 and Baja 4; inserting a member here shifts every
            /// later number.
            /// </summary>
            SurtidoParcial,
            SurtidoTotal,
            Baja
        };
        #endregion
        
    }
    
}
