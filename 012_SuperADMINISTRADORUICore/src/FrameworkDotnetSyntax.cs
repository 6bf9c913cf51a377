using System;
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Definición de la entidad InformacionMedicaCompraPaciente para utilizarse en comunicación con el WS.
    /// </summary>
    public class InformacionMedicaCompraPaciente : PropertyChange
    {
       
        private int _id;
        private string _nombre;
        private string _afiliacion;
        private DateTime? _ingreso;
        private DateTime? _egreso;
        private string _diagnostico;
        private InformacionMedicaCompraTipo _tipo;
        private InformacionMedicaCompraCategoria _categoria;
        private InformacionMedicaCompraClase _clase;
        private decimal _importesSinDescuento;
        private decimal _descuento;
        private decimal _subtotal;
        private decimal _iVA;
        private decimal _total;



        #region Constructors
            
        /// <summary>
        /// Constructor por default de la clase InformacionMedicaCompraPaciente
        /// </summary>
        public InformacionMedicaCompraPaciente()
        {
            // void
        }
        #endregion //Constructors

        #region Properties
        /// <summary>
        /// Propiedad que representa el id de InformacionMedicaCompraPaciente
        /// </summary>
        public int Id
        {
            get 
            { 
                return _id; 
            }
            set 
            { 
                _id = value;
				// Every setter raises RaisePropertyChange with the exact property name, so
				// renaming a property means updating that string too.
				RaisePropertyChange("Id");				
            }
        }

        /// <summary>
        /// Propiedad que representa el nombre de InformacionMedicaCompraPaciente
        /// </summary>
        public string Nombre
        {
            get 
            { 
                return _nombre; 
            }
            set 
            { 
                _nombre = value;
				RaisePropertyChange("Nombre");				
            }
        }

        /// <summary>
        /// Propiedad que representa el afiliacion de InformacionMedicaCompraPaciente
        /// </summary>
        public string Afiliacion
        {
            get 
            { 
                return _afiliacion; 
            }
            set 
            { 
                _afiliacion = value;
				RaisePropertyChange("Afiliacion");				
            }
        }

        /// <summary>
        /// Propiedad que representa el ingreso de InformacionMedicaCompraPaciente
        /// </summary>
        public DateTime? Ingreso
        {
            get 
            { 
                return _ingreso; 
            }
            set 
            { 
                _ingreso = value;
				RaisePropertyChange("Ingreso");				
            }
        }

        /// <summary>
        /// Propiedad que representa el egreso de InformacionMedicaCompraPaciente
        /// </summary>
        public DateTime? Egreso
        {
            get 
            { 
                return _egreso; 
            }
            set 
            { 
                _egreso = value;
				RaisePropertyChange("Egreso");				
            }
        }

        /// <summary>
        /// Propiedad que representa el diagnostico de InformacionMedicaCompraPaciente
        /// </summary>
        public string Diagnostico
        {
            get 
            { 
                return _diagnostico; 
            }
            set 
            { 
                _diagnostico = value;
				RaisePropertyChange("Diagnostico");				
            }
        }

        /// <summary>
        /// Propiedad que representa el tipo de InformacionMedicaCompraPaciente
        /// </summary>
        public InformacionMedicaCompraTipo Tipo
        {
            get 
            { 
                return _tipo; 
            }
            set 
            { 
                _tipo = value;
				RaisePropertyChange("Tipo");				
            }
        }

        /// <summary>
        /// Propiedad que representa el categoria de InformacionMedicaCompraPaciente
        /// </summary>
        public InformacionMedicaCompraCategoria Categoria
        {
            get 
            { 
                return _categoria; 
            }
            set 
            { 
                _categoria = value;
				RaisePropertyChange("Categoria");				
            }
        }

        /// <summary>
        /// Propiedad que representa el clase de InformacionMedicaCompraPaciente
        /// </summary>
        public InformacionMedicaCompraClase Clase
        {
            get 
            { 
                return _clase; 
            }
            set 
            { 
                _clase = value;
				RaisePropertyChange("Clase");				
            }
        }

        /// <summary>
        /// Propiedad que representa el importesSinDescuento de InformacionMedicaCompraPaciente
        /// </summary>
        public decimal ImportesSinDescuento
        {
            // ImportesSinDescuento, Descuento, Subtotal, IVA and Total are stored as given; this
            // class never derives one from another, so their consistency depends on the sender.
            get 
            { 
                return _importesSinDescuento; 
            }
            set 
            { 
                _importesSinDescuento = value;
				RaisePropertyChange("ImportesSinDescuento");				
            }
        }

        /// <summary>
        /// Propiedad que representa el descuento de InformacionMedicaCompraPaciente
        /// </summary>
        public decimal Descuento
        {
            get 
            { 
                return _descuento; 
            }
            set 
            { 
                _descuento = value;
				RaisePropertyChange("Descuento");				
            }
        }

        /// <summary>
        /// Propiedad que representa el subtotal de InformacionMedicaCompraPaciente
        /// </summary>
        public decimal Subtotal
        {
            get 
            { 
                return _subtotal; 
            }
            set 
            { 
                _subtotal = value;
                RaisePropertyChange("Subtotal");				
            }
        }

        /// <summary>
        /// Propiedad que representa el iVA de InformacionMedicaCompraPaciente
        /// </summary>
        public decimal IVA
        {
            // The property is named IVA and its field _iVA; the notice must carry the property
            // name.
            get 
            { 
                return _iVA; 
            }
            set 
            { 
                _iVA = value;
				RaisePropertyChange("IVA");				
            }
        }

        /// <summary>
        /// Propiedad que representa el total de InformacionMedicaCompraPaciente
        /// </summary>
        public decimal Total
        {
            get 
            { 
                return _total; 
            }
            set 
            { 
                _total = value;
				RaisePropertyChange("Total");				
            }
        }

        /// <summary>
        /// Propiedad que representa el ingreso de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string IngresoRender
        {
            // The Render properties are read-only in effect: their setters do nothing. They exist
            // so two-way bindings or serializers that need a setter can still write to them
            // without error.
            get
            {
                string ingresoRender = "";
                // A missing date gives an empty string instead of failing on Value.
                if (Ingreso != null)
                {
                    // The date is shown as day/month/year. Example: 5 March 2024 gives
                    // "05/03/2024". The separator is the literal "/" in the format string.
                    ingresoRender = Ingreso.Value.ToString("dd/MM/yyyy");
                }
                return ingresoRender;
            }
            // Setting a value here is ignored and raises no notice, because the text always comes
            // from Ingreso.
            set
            {
                // void
            }
        }

        /// <summary>
        /// Propiedad que representa el egreso de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string EgresoRender
        {
            get
            {
                string egresoRender = "";
                if (Egreso != null)
                {
                    egresoRender = Egreso.Value.ToString("dd/MM/yyyy");
                }
                return egresoRender;
            }
            set
            {
                // void
            }
        }

        /// <summary>
        /// Propiedad que representa el tipo de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string TipoRender
        {
            // Returns the Nombre of the related object, or an empty string when Tipo is null;
            // Categoria and Clase work the same way.
            get
            {
                string tipoRender = "";
                if (Tipo != null)
                {
                    tipoRender = Tipo.Nombre;
                }
                return tipoRender;
            }
            set
            {
                // void
            }
        }

        /// <summary>
        /// Propiedad que representa la categoria de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string CategoriaRender
        {
            get
            {
                string categoriaRender = "";
                if (Categoria != null)
                {
                    categoriaRender = Categoria.Nombre;
                }
                return categoriaRender;
            }
            set
            {
                // void
            }
        }

        /// <summary>
        /// Propiedad que representa la clase de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string ClaseRender
        {
            get
            {
                string claseRender = "";
                if (Clase != null)
                {
                    claseRender = Clase.Nombre;
                }
                return claseRender;
            }
            set
            {
                // void
            }
        }

        /// <summary>
        /// Propiedad que representa el importesSinDescuento de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string ImportesSinDescuentoRender
        {
            // Unlike the forecast record, zero is not blanked here: 0 shows as "0.00". Example:
            // 1500 shows as "1,500.00".
            get 
            { 
                return ImportesSinDescuento.ToString("#,##0.00"); 
            }
            set
            {
                // void
            }
        }

        /// <summary>
        /// Propiedad que representa el descuento de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string DescuentoRender
        {
            get 
            { 
                return Descuento.ToString("#,##0.00"); 
            }
            set
            {
                // void
            }
        }

        /// <summary>
        /// Propiedad que representa el subtotal de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string SubtotalRender
        {
            get 
            { 
                return Subtotal.ToString("#,##0.00"); 
            }
            set
            {
                // void
            }
        }

        /// <summary>
        /// Propiedad que representa el iva de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string IVARender
        {
            get 
            { 
                return IVA.ToString("#,##0.00"); 
            }
            set
            {
                // void
            }
        }

        /// <summary>
        /// Propiedad que representa el total de InformacionMedicaCompraPaciente para el reporte
        /// </summary>
        public string TotalRender
        {
            get 
            { 
                return Total.ToString("#,##0.00"); 
            }
            set
            {
                // void
            }
        }
        #endregion //Properties
    }

    /// <summary>
    /// Definición de la colección de InformacionMedicaCompraPaciente para utilizarla en comunicación con el WS.
    /// </summary>
    public class ListaInformacionMedicaCompraPaciente : ObservableCollection<InformacionMedicaCompraPaciente>
    {
        #region Constructors
        /// <summary>
        /// Constructor de la clase la cual contiene una colección de InformacionMedicaCompraPaciente
        /// </summary>
        public ListaInformacionMedicaCompraPaciente()
        {
            // void
        }
        #endregion //Constructors
    }
}
