/*
 * Three button visual states (normal, hover, pressed), numbered from 1.
 */
namespace VelleLio.Silverlight.Controls
{
    public enum enumComportamientoBoton
    {
        Normal = 1,
        Hover = 2,
        Press = 3
    }
}
