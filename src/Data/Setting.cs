using System.ComponentModel.DataAnnotations;

namespace BelteTo.Data
{
    /// <summary>
    /// A named value, such as "patrolNo", the next patrol log number.
    /// </summary>
    public class Setting
    {
        [Key]
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
