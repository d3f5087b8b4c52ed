namespace Models
{
    /// <summary>
    /// Invoice header read to rebuild an XML. Not used by the program.
    /// </summary>
    public class Sfe_FacturaCabeceraForXMLDto
    {
    }
}
