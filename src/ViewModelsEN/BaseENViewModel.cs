using LorraLia.ViewModels;

namespace LorraLia.ViewModelsEN
{
    /// <summary>
    /// Shared state for the English screens: the same as the Portuguese ones.
    /// </summary>
    public class BaseENViewModel : BaseViewModel
    {
    }
}
