/*
 * Defines category kinds Venta and Compra with explicit values 1 and 2.
 */
using System.Web;
using SuperADMINISTRADOR.Core;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Web.Models
{
    public enum enumTipoCategoria
    {
        Venta = 1,
        Compra = 2
    }
}
