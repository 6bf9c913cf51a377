namespace VelleLio.Infraestructure.Core
{
    /// <summary>
    /// Una columna de un renglón importado: el nombre de la columna de la tabla, su posición en el renglón
    /// del archivo (-1 si el archivo no la trae), si es texto y el valor leído.
    /// </summary>
    public class ColumnaImportar
    {
        public string Columna { get; set; }
        public int Index { get; set; }
        public bool EsString { get; set; }
        public string Valor { get; set; }
    }
}
