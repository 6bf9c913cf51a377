using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core.Dashboard
{
    /// <summary>
    /// Dashboard de Venta-Día
    /// </summary>
    [DataContract]
    public class VentaDiaria
    {
        /// <summary>
        /// Nombre de la Sucursal
        /// </summary>
        [DataMember]
        public string Sucursal { get; set; }

        /// <summary>
        /// Venta Día
        /// </summary>
        [DataMember]
        public decimal Importe { get; set; }
    }

    /// <summary>
    /// Dashboard de Venta-Día-Categoria
    /// </summary>
    [DataContract]
    public class VentaDiariaCategoria
    {
        /// <summary>
        /// Nombre de la Categoria
        /// </summary>
        [DataMember]
        public string Categoria { get; set; }

        /// <summary>
        /// Venta Día, Notas
        /// </summary>
        [DataMember]
        public decimal ImporteNotas { get; set; }

        /// <summary>
        /// Venta Día, Normal
        /// </summary>
        [DataMember]
        public decimal ImporteNormal { get; set; }

        /// <summary>
        /// Total
        /// </summary>
        [DataMember]
        public decimal Total { get; set; }
    }

    /// <summary>
    /// Datos del Tablero de Control
    /// </summary>
    [DataContract]
    public class VentaCostoTablero
    {
        /// <summary>
        /// Venta-Total del Día
        /// </summary>
        [DataMember]
        public decimal TotalDiario { get; set; }

        /// <summary>
        /// Venta-Total del Día, NO INVENTARIO
        /// </summary>
        [DataMember]
        public decimal VentaNoInv { get; set; }

        /// <summary>
        /// Venta-Total del Día, Notas Cr, NO INVENTARIO
        /// </summary>
        [DataMember]
        public decimal NotasNoInv { get; set; }

        /// <summary>
        /// Venta-Total del Día, Kilos
        /// </summary>
        [DataMember]
        public decimal TotalKilos { get; set; }

        /// <summary>
        /// Venta-Total del Día, Kilos Render
        /// </summary>
        [DataMember]
        public decimal TotalKilosRender { get; set; }

        /// <summary>
        /// Id para render.
        /// </summary>
        [DataMember]
        public string Nombre { get; set; }

        /// <summary>
        /// Venta
        /// </summary>
        [DataMember]
        public decimal Venta { get; set; }

        /// <summary>
        /// Nota Crédito
        /// </summary>
        [DataMember]
        public decimal NotaCredito { get; set; }

        /// <summary>
        /// Costo
        /// </summary>
        [DataMember]
        public decimal Costo { get; set; }

        /// <summary>
        /// Utilidad
        /// </summary>
        [DataMember]
        public decimal Utilidad { get; set; }

        /// <summary>
        /// Margen-Costo/Venta
        /// </summary>
        [DataMember]
        public decimal Margen { get; set; }
    }
}
