namespace BelteTo.Data
{
    /// <summary>
    /// One patrol: its number, its time, who signed it and what was supplied.
    /// </summary>
    public class PatrolLog
    {
        public int Id { get; set; }

        public int PatrolNo { get; set; }

        public PatrolTime PatrolTime { get; set; }

        public ICollection<Signature> Signatures { get; set; } = new List<Signature>();

        public ICollection<SupplyLog> SupplyLogs { get; set; } = new List<SupplyLog>();
    }
}
