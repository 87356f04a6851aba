using LorraLia.Models;
using LorraLia.ViewModels;

namespace LorraLia.ViewModelsEN
{
    /// <summary>
    /// The English detail of a point of interest keeps the same favourite and route records.
    /// </summary>
    public class PontoInteresseDetailENViewModel : PontoInteresseDetailViewModel
    {
        public PontoInteresseDetailENViewModel(PontosInteresseModel item = null) : base(item)
        {
        }
    }
}
