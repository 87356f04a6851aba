using LorraLia.ViewModels;

namespace LorraLia.ViewModelsEN
{
    /// <summary>
    /// The English points of interest list loads the same points; the page shows their English fields.
    /// </summary>
    public class PontosInteresseENViewModel : PontosInteresseViewModel
    {
    }
}
