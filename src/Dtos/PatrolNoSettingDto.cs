using System.ComponentModel.DataAnnotations;

namespace BelteTo.Dtos
{
    /// <summary>
    /// The form model of the patrol number setting.
    /// </summary>
    public class PatrolNoSettingDto
    {
        public string Key { get; set; }

        [Required]
        public string Value { get; set; }
    }
}
