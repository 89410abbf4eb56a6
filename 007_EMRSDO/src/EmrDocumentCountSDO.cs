namespace EMR.SDO
{
    /// <summary>
    /// How many documents match a count filter.
    /// </summary>
    public class EmrDocumentCountSDO
    {
        public long Count { get; set; }
    }
}
