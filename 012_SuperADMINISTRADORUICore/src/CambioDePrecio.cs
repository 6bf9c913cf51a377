/*
 * Holds one row of a price-change grid: a company, a branch and an article, plus up to ten
 * price-list slots. Each slot has a divisor, a cost, a price and a Candado value. The identity and
 * selection properties raise change notifications through the PropertyChange base, while most slot
 * values are plain get/set pairs that change without notice. Read-only Render properties build
 * display strings each time they are read, and return an empty string when the object they read is
 * null. Nothing here derives one value from another; callers fill each slot and read it back.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CambioDePrecio : PropertyChange
    {
        #region MIEMBROS


        /// <summary>
        /// Backing fields for the properties below. Only setters that call RaisePropertyChange
        /// notify bound views; the others change without notice.
        /// </summary>
        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private ArticuloDTO _articulo;
        private decimal _pesoEnKilos;
        private string _unidadMedida;
        private string _moneda;
        /// <summary>
        /// Row-level percentage shown through CandadoPorcentajeRender, kept apart from the per-slot
        /// Candado fields.
        /// </summary>
        private decimal _candadoPorcentaje;
        private bool _oferta;
       
        /// <summary>
        /// Slot 1 of ten groups with the same shape: a ListaDePrecio with its divisor, cost, price
        /// and Candado. Each numbered property below reads and writes only the field with its own
        /// number, except Precio, which maps to _precio2.
        /// </summary>
        private ListaDePrecio _listaDePrecio1;
        private decimal _divisor1;
        private decimal _costo1;
        private decimal _precio1;
        private decimal _candado1;
        
        private ListaDePrecio _listaDePrecio2;
        private decimal _divisor2;
        private decimal _costo2;
        private decimal _precio2;
        private decimal _candado2;

        private ListaDePrecio _listaDePrecio3;
        private decimal _divisor3;
        private decimal _costo3;
        private decimal _precio3;
        private decimal _candado3;

        private ListaDePrecio _listaDePrecio4;
        private decimal _divisor4;
        private decimal _costo4;
        private decimal _precio4;
        private decimal _candado4;

        private ListaDePrecio _listaDePrecio5;
        private decimal _divisor5;
        private decimal _costo5;
        private decimal _precio5;
        private decimal _candado5;

        private ListaDePrecio _listaDePrecio6;
        private decimal _divisor6;
        private decimal _costo6;
        private decimal _precio6;
        private decimal _candado6;

        private ListaDePrecio _listaDePrecio7;
        private decimal _divisor7;
        private decimal _costo7;
        private decimal _precio7;
        private decimal _candado7;
        
        private ListaDePrecio _listaDePrecio8;
        private decimal _divisor8;
        private decimal _costo8;
        private decimal _precio8;
        private decimal _candado8;

        private ListaDePrecio _listaDePrecio9;
        private decimal _divisor9;
        private decimal _costo9;
        private decimal _precio9;
        private decimal _candado9;

        private ListaDePrecio _listaDePrecio10;
        private decimal _divisor10;
        private decimal _costo10;
        private decimal _precio10;
        private decimal _candado10;
        #endregion

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // The string must match the property name exactly, or views listening for Id will
                // not update; renaming the property means renaming this string too.
                RaisePropertyChange("Id");
            }
        }
        public string ImagenImpresora
        {
            get
            {
                // The icon path is returned only once an article is set, so an empty row gets an
                // empty string and shows no printer icon.
                if (this.Articulo != null)
                {
                    return "Content/css/iconos/printer.png";
                }
                else return "";
            }
        }
        /// <summary>
        /// Same rule as ImagenImpresora, with a different icon. Neither image property raises its
        /// own notification; only Articulo does, so a view must read these again when Articulo
        /// changes.
        /// </summary>
        public string ImagenRender
        {
            get
            {
                if (this.Articulo != null)
                {
                    return "Content/css/iconos/equis.png";
                }
                else return "";
            }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        public string EmpresaRender
        {
            get
            {
                // A null company yields an empty cell instead of a NullReferenceException.
                if (this.Empresa == null)
                {
                    return "";
                }
                // The "000" format pads the key with zeros to at least three digits: 7 becomes
                // "007", 45 becomes "045", and 1234 stays "1234" because the format never
                // truncates.
                return this.Empresa.Clave.ToString("000");
            }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        public string SucursalRender
        {
            get
            {
                if (this.Sucursal == null)
                {
                    return "";
                }
                // Same zero padding as EmpresaRender, applied to the branch key.
                return this.Sucursal.Clave.ToString("000");
            }
        }

        /// <summary>
        /// ImagenImpresora, ImagenRender, ClaveArticuloRender and NombreArticuloRender all read
        /// this property on every get, so setting it changes all four.
        /// </summary>
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        public string ClaveArticuloRender
        {
            get
            {
                // The article and its key are both checked, so an article without a key still
                // renders as an empty string.
                if (this.Articulo == null) return "";
                if (this.Articulo.Clave == null) return "";

                return this.Articulo.Clave;
            }
        }
        public string NombreArticuloRender
        {
            get
            {
                // Same two-step null check as ClaveArticuloRender, applied to the name.
                if (this.Articulo == null) return "";
                if (this.Articulo.Nombre == null) return "";

                return this.Articulo.Nombre;
            }
        }
        public string Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }
        public decimal CandadoPorcentaje
        {
            get { return _candadoPorcentaje; }
            set
            {
                _candadoPorcentaje = value;
                RaisePropertyChange("CandadoPorcentaje");
            }
        }
        public string CandadoPorcentajeRender
        {
            // "#,##0.00" always shows two decimals and a group separator: 1234.5 becomes
            // "1,234.50" and 0 becomes "0.00". Rounding applies only to the display, and the
            // separators follow the current culture.
            get { return CandadoPorcentaje.ToString("#,##0.00"); }
        }
        public bool Oferta
        {
            get { return _oferta; }
            set
            {
                _oferta = value;
                RaisePropertyChange("Oferta");
            }
        }
        /// <summary>
        /// PesoEnKilos and UnidadMedida are set without notification, like the per-slot numeric
        /// values.
        /// </summary>
        public decimal PesoEnKilos
        {
            get { return _pesoEnKilos; }
            set { _pesoEnKilos = value; }
        }
        public string UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }


        /// <summary>
        /// The slot 1 price list notifies on set, as do slots 2 to 6.
        /// </summary>
        public ListaDePrecio ListaDePrecio1
        {
            get { return _listaDePrecio1; }
            set
            {
                _listaDePrecio1 = value;
                RaisePropertyChange("ListaDePrecio1");
            }
        }
        public decimal Divisor1
        {
            get { return _divisor1; }
            set { _divisor1 = value; }
        }
        public string Divisor1Render
        {
            // All Divisor, Costo and Candado Render properties in the ten slots use this same
            // two-decimal format. Precio values have no Render property.
            get { return Divisor1.ToString("#,##0.00"); }
        }
        public decimal Costo1
        {
            get { return _costo1; }
            set { _costo1 = value; }
        }
        public string Costo1Render
        {
            get { return Costo1.ToString("#,##0.00"); }
        }
        public decimal Precio1
        {
            get { return _precio1; }
            set { _precio1 = value; }
        }
        public decimal Candado1
        {
            get { return _candado1; }
            set { _candado1 = value; }
        }
        public string Candado1Render
        {
            get { return Candado1.ToString("#,##0.00"); }
        }

        //-------------------------------------------------------------------
        public ListaDePrecio ListaDePrecio2
        {
            get { return _listaDePrecio2; }
            set
            {
                _listaDePrecio2 = value;
                RaisePropertyChange("ListaDePrecio2");
            }
        }
        public decimal Divisor2
        {
            get { return _divisor2; }
            set { _divisor2 = value; }
        }
        public string Divisor2Render
        {
            get { return Divisor2.ToString("#,##0.00"); }
        }
        public decimal Costo2
        {
            get { return _costo2; }
            set { _costo2 = value; }
        }
        public string Costo2Render
        {
            get { return Costo2.ToString("#,##0.00"); }
        }
        /// <summary>
        /// Although it has no slot number, this is slot 2's price: it reads and writes _precio2.
        /// </summary>
        public decimal Precio
        {
            get { return _precio2; }
            set { _precio2 = value; }
        }
        public decimal Candado2
        {
            get { return _candado2; }
            set { _candado2 = value; }
        }
        public string Candado2Render
        {
            get { return Candado2.ToString("#,##0.00"); }
        }

        //----------------------------------------------------------------
        public ListaDePrecio ListaDePrecio3
        {
            get { return _listaDePrecio3; }
            set
            {
                _listaDePrecio3 = value;
                RaisePropertyChange("ListaDePrecio3");
            }
        }
        public decimal Divisor3
        {
            get { return _divisor3; }
            set { _divisor3 = value; }
        }
        public string Divisor3Render
        {
            get { return Divisor3.ToString("#,##0.00"); }
        }
        public decimal Costo3
        {
            get { return _costo3; }
            set { _costo3 = value; }
        }
        public string Costo3Render
        {
            get { return Costo3.ToString("#,##0.00"); }
        }
        public decimal Precio3
        {
            get { return _precio3; }
            set { _precio3 = value; }
        }
        public decimal Candado3
        {
            get { return _candado3; }
            set { _candado3 = value; }
        }
        public string Candado3Render
        {
            get { return Candado3.ToString("#,##0.00"); }
        }
        //------------------------------------------------------
        public ListaDePrecio ListaDePrecio4
        {
            get { return _listaDePrecio4; }
            set
            {
                _listaDePrecio4 = value;
                RaisePropertyChange("ListaDePrecio4");
            }
        }
        public decimal Divisor4
        {
            get { return _divisor4; }
            set { _divisor4 = value; }
        }
        public string Divisor4Render
        {
            get { return Divisor4.ToString("#,##0.00"); }
        }
        public decimal Costo4
        {
            get { return _costo4; }
            set { _costo4 = value; }
        }
        public string Costo4Render
        {
            get { return Costo4.ToString("#,##0.00"); }
        }
        public decimal Precio4
        {
            get { return _precio4; }
            set { _precio4 = value; }
        }
        public decimal Candado4
        {
            get { return _candado4; }
            set { _candado4 = value; }
        }
        public string Candado4Render
        {
            get { return Candado4.ToString("#,##0.00"); }
        }
        //--------------------------------------------------
        public ListaDePrecio ListaDePrecio5
        {
            get { return _listaDePrecio5; }
            set
            {
                _listaDePrecio5 = value;
                RaisePropertyChange("ListaDePrecio5");
            }
        }
        public decimal Divisor5
        {
            get { return _divisor5; }
            set { _divisor5 = value; }
        }
        public string Divisor5Render
        {
            get { return Divisor5.ToString("#,##0.00"); }
        }
        public decimal Costo5
        {
            get { return _costo5; }
            set { _costo5 = value; }
        }
        public string Costo5Render
        {
            get { return Costo5.ToString("#,##0.00"); }
        }
        public decimal Precio5
        {
            get { return _precio5; }
            set { _precio5 = value; }
        }
        public decimal Candado5
        {
            get { return _candado5; }
            set { _candado5 = value; }
        }
        public string Candado5Render
        {
            get { return Candado5.ToString("#,##0.00"); }
        }
        //-----------------------------------------------
        public ListaDePrecio ListaDePrecio6
        {
            get { return _listaDePrecio6; }
            set
            {
                _listaDePrecio6 = value;
                RaisePropertyChange("ListaDePrecio6");
            }
        }
        public decimal Divisor6
        {
            get { return _divisor6; }
            set { _divisor6 = value; }
        }
        public string Divisor6Render
        {
            get { return Divisor6.ToString("#,##0.00"); }
        }
        public decimal Costo6
        {
            get { return _costo6; }
            set { _costo6 = value; }
        }
        public string Costo6Render
        {
            get { return Costo6.ToString("#,##0.00"); }
        }
        public decimal Precio6
        {
            get { return _precio6; }
            set { _precio6 = value; }
        }
        public decimal Candado6
        {
            get { return _candado6; }
            set { _candado6 = value; }
        }
        public string Candado6Render
        {
            get { return Candado6.ToString("#,##0.00"); }
        }
        //--------------------------------------------
        public ListaDePrecio ListaDePrecio7
        {
            get { return _listaDePrecio7; }
            set
            {
                // From slot 7 onward, assigning the price list stores it without calling
                // RaisePropertyChange, so a bound view is not told of the change. Slots 8 to 10
                // behave the same way.
                _listaDePrecio7 = value;
            }
        }
        public decimal Divisor7
        {
            get { return _divisor7; }
            set { _divisor7 = value; }
        }
        public string Divisor7Render
        {
            get { return Divisor7.ToString("#,##0.00"); }
        }
        public decimal Costo7
        {
            get { return _costo7; }
            set { _costo7 = value; }
        }
        public string Costo7Render
        {
            get { return Costo7.ToString("#,##0.00"); }
        }
        public decimal Precio7
        {
            get { return _precio7; }
            set { _precio7 = value; }
        }
        public decimal Candado7
        {
            get { return _candado7; }
            set { _candado7 = value; }
        }
        public string Candado7Render
        {
            get { return Candado7.ToString("#,##0.00"); }
        }
        //-----------------------------------------

        public ListaDePrecio ListaDePrecio8
        {
            get { return _listaDePrecio8; }
            set
            {
                _listaDePrecio8 = value;
            }
        }
        public decimal Divisor8
        {
            get { return _divisor8; }
            set { _divisor8 = value; }
        }
        public string Divisor8Render
        {
            get { return Divisor8.ToString("#,##0.00"); }
        }
        public decimal Costo8
        {
            get { return _costo8; }
            set { _costo8 = value; }
        }
        public string Costo8Render
        {
            get { return Costo8.ToString("#,##0.00"); }
        }
        public decimal Precio8
        {
            get { return _precio8; }
            set { _precio8 = value; }
        }
        public decimal Candado8
        {
            get { return _candado8; }
            set { _candado8 = value; }
        }
        public string Candado8Render
        {
            get { return Candado8.ToString("#,##0.00"); }
        }
        //-------------------------------------------
        public ListaDePrecio ListaDePrecio9
        {
            get { return _listaDePrecio9; }
            set
            {
                _listaDePrecio9 = value;
            }
        }
        public decimal Divisor9
        {
            get { return _divisor9; }
            set { _divisor9 = value; }
        }
        public string Divisor9Render
        {
            get { return Divisor9.ToString("#,##0.00"); }
        }
        public decimal Costo9
        {
            get { return _costo9; }
            set { _costo9 = value; }
        }
        public string Costo9Render
        {
            get { return Costo9.ToString("#,##0.00"); }
        }
        public decimal Precio9
        {
            get { return _precio9; }
            set { _precio9 = value; }
        }
        public decimal Candado9
        {
            get { return _candado9; }
            set { _candado9 = value; }
        }
        public string Candado9Render
        {
            get { return Candado9.ToString("#,##0.00"); }
        }
        //----------------------------------------
        public ListaDePrecio ListaDePrecio10
        {
            get { return _listaDePrecio10; }
            set
            {
                _listaDePrecio10 = value;
            }
        }
        public decimal Divisor10
        {
            get { return _divisor10; }
            set { _divisor10 = value; }
        }
        public string Divisor10Render
        {
            get { return Divisor10.ToString("#,##0.00"); }
        }
        public decimal Costo10
        {
            get { return _costo10; }
            set { _costo10 = value; }
        }
        public string Costo10Render
        {
            get { return Costo10.ToString("#,##0.00"); }
        }
        public decimal Precio10
        {
            get { return _precio10; }
            set { _precio10 = value; }
        }
        public decimal Candado10
        {
            get { return _candado10; }
            set { _candado10 = value; }
        }
        public string Candado10Render
        {
            get { return Candado10.ToString("#,##0.00"); }
        }
        #endregion

        /// <summary>
        /// Leaves every field at its default: Id 0, references null, decimals 0 and Oferta false.
        /// </summary>
        public CambioDePrecio()
        { }

        public CambioDePrecio(int id)
        {
            // Assigns through the Id setter, so construction also raises the Id change
            // notification.
            this.Id = id;
        }
    }
}
