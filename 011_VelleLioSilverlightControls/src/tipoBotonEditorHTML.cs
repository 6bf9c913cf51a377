/*
 * Identifies the fifteen HTML editor toolbar buttons, numbered 1 to 15: text style, letter color,
 * four alignments, two Td kinds, new, font size up or down, and inserting an email or link.
 */
namespace VelleLio.Silverlight.Controls
{
    public enum tipoBotonEditorHTML
    {
        Negritas = 1,
        Cursiva = 2,
        Subrayado = 3,
        ColorLetra = 4,
        TextoIzquierda = 5,
        TextoCentrado = 6,
        TextoDerecha = 7,
        TextoJustificado = 8,
        TdSencillo = 9,
        TdNumerico = 10,
        Nuevo = 11,
        SubirTamano = 12,
        BajarTamano = 13,
        InsertarCorreo = 14,
        InsertarEnlace = 15
    }
}
