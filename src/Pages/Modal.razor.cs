using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;

namespace BelteTo.Pages{
    public partial class Modal : ComponentBase
    {
    }
}
