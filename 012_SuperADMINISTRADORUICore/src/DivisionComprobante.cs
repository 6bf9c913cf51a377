/*
 * Plain auto-property record; Serie is a long while SerieFolio is free text, and Json is stored
 * unparsed.
 */
using System;
namespace SuperADMINISTRADOR.UI.Core
{
    public class DivisionComprobante
    {
        public long Id { get; set; }
        public long Serie { get; set; }
        public String SerieFolio { get; set; }
        public Decimal Total { get; set; }
        public String Json { get; set; }
    }
}
