namespace VelleLio.CFD.Generadores
{
    public partial class GeneradorXML : GeneradorBase
    {
    }
}
