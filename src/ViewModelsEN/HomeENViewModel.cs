using LorraLia.ViewModels;

namespace LorraLia.ViewModelsEN
{
    /// <summary>
    /// The English home screen loads the same lists as the Portuguese one.
    /// </summary>
    public class HomeENViewModel : HomeViewModel
    {
    }
}
