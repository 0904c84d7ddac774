namespace ContentCatalog
{
    /// <summary>
    /// What a product sells: its id, and the units it comes in when UseUnits is set.
    /// </summary>
    internal class Validity
    {
        public string ProductId { get; set; }

        public int Units { get; set; }

        public bool UseUnits { get; set; }
    }
}
