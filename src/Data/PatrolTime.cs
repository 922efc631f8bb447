namespace BelteTo.Data
{
    /// <summary>
    /// When a patrol arrived.
    /// </summary>
    public class PatrolTime
    {
        public int Id { get; set; }

        public DateTime ArrivalTime { get; set; }
    }
}
