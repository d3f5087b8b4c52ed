namespace Models
{
    /// <summary>
    /// Option of the side menu tree: its code, parent code, name and the form it opens.
    /// </summary>
    public class MenuOpcionesDto
    {
        public string CodigoHijo { get; set; }
        public string CodigoPadre { get; set; }
        public string Nombre { get; set; }
        public string Evento { get; set; }
    }
}
