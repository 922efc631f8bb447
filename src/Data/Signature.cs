namespace BelteTo.Data
{
    /// <summary>
    /// A person's signature on a patrol log.
    /// </summary>
    public class Signature
    {
        public int Id { get; set; }

        public string FullName { get; set; }
    }
}
