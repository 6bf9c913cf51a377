/*
 * Holds the filter values for a work-order report as plain auto-properties. Unlike the
 * PropertyChange classes it raises no change notices, and the two int states are 0 until set.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptOrdenesTrabajo
    {

        public string  NombreReporte     { get; set; }
        public string  Empresa           { get; set; }
        public string  Sucursal          { get; set; }
        public string  Cliente           { get; set; }
        public string  Marca             { get; set; }
        public string  Modelo            { get; set; }
        public string  Equipo            { get; set; }
        public string  NumeroSerie       { get; set; }
        public string  Tecnico           { get; set; }
        public string OrdenServicio      { get; set; }
        public int  EstadoOrden { get; set; }
        public int  Estado { get; set; }
    }
}
