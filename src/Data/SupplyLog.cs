namespace BelteTo.Data
{
    /// <summary>
    /// A supply recorded on a patrol log.
    /// </summary>
    public class SupplyLog
    {
        public int Id { get; set; }

        public string Type { get; set; }
    }
}
