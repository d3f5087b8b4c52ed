namespace Models
{
    /// <summary>
    /// Configuration key and value pair loaded at login.
    /// </summary>
    public class ConfigListDto
    {
        public string ConfigId { get; set; }
        public string Valor { get; set; }
    }
}
