/*
 * Base view model that the list and detail view models inherit from. It holds bindable page state:
 * busy and hide flags, title, subtitle, image path, list height and three visibility switches.
 * Each setter goes through SetProperty from ObservableObject. It also exposes one property per
 * data service, and each of these resolves its implementation from the Xamarin.Forms
 * DependencyService whenever it is read.
 */
using LorraLia.Models;
using Xamarin.Forms;
using LorraLia.Services;
using LorraLia.Helpers;
using LorraLia.Interfaces;

namespace LorraLia.ViewModels
{
    public class BaseViewModel : ObservableObject
    {
        /// <summary>
        /// The SMS, fixed-line and mobile visibility switches all start as true, so those items are
        /// visible until a view model sets one to false.
        /// </summary>
        bool smsvisible = true;
        public bool SMSVisible
        {
            get { return smsvisible; }
            set { SetProperty(ref smsvisible, value); }
        }

        bool fixovisible = true;
        public bool FixoVisible
        {
            get { return fixovisible; }
            set { SetProperty(ref fixovisible, value); }
        }

        bool movelvisible = true;
        public bool MovelVisible
        {
            get { return movelvisible; }
            set { SetProperty(ref movelvisible, value); }
        }

        /// <summary>
        /// These properties are resolved again on every read, not stored in fields. The service
        /// each one returns therefore depends on what is registered with DependencyService when it
        /// is read.
        /// </summary>
        public IActivitiesData<ActivitiesModel> ActivitiesData { get { return DependencyService.Get<IActivitiesData<ActivitiesModel>>(); } }
        public IAlojamentosData<AlojamentosModel> AlojamentosData { get { return DependencyService.Get<IAlojamentosData<AlojamentosModel>>(); } }
        public IPontosInteresseData<PontosInteresseModel> PontosInteresseData { get { return DependencyService.Get<IPontosInteresseData<PontosInteresseModel>>(); } }
        public IPercursosData<PercursosModel> PercursosData { get { return DependencyService.Get<IPercursosData<PercursosModel>>(); } }
        public IRotasData<RotasModel> RotasData { get { return DependencyService.Get<IRotasData<RotasModel>>(); } }
        public IFavoritosData<FavoritosLocal> FavoritosData { get { return DependencyService.Get<IFavoritosData<FavoritosLocal>>(); } }
        public IContactosData<ContactosModel> ContactosData { get { return DependencyService.Get<IContactosData<ContactosModel>>(); } }
        public IRestaurantesData<RestaurantesModel> RestaurantesData { get { return DependencyService.Get<IRestaurantesData<RestaurantesModel>>(); } }
        public IMinhaRotaData<MinhaRota> MinhaRotaData { get { return DependencyService.Get<IMinhaRotaData<MinhaRota>>(); } }

            public BaseViewModel()
        {

            }

        /// <summary>
        /// Derived loaders check this flag before starting and clear it in finally, so it is what
        /// keeps loads from running at the same time.
        /// </summary>
        bool isBusy = false;
		public bool IsBusy
		{
			get { return isBusy; }
			set { SetProperty(ref isBusy, value); }
		}

        /// <summary>
        /// The loaders shown always set this to the opposite of IsBusy right after changing IsBusy.
        /// </summary>
        bool isHide = false;
        public bool IsHide
        {
            get { return isHide; }
            set { SetProperty(ref isHide, value); }
        }

        string title = string.Empty;
		public string Title
		{
			get { return title; }
			set { SetProperty(ref title, value); }
		}

        /// <summary>
        /// HeightList starts at 1, the same value the loaders set in their constructors.
        /// </summary>
        int heightList = 1;
        public int HeightList
        {
            get { return heightList; }
            set { SetProperty(ref heightList, value); }
        }

        string subTitle = string.Empty;
        public string SubTitle
        {
            get { return subTitle; }
            set { SetProperty(ref subTitle, value); }
        }

        string imgPath = string.Empty;
        public string ImgPath
        {
            get { return imgPath; }
            set { SetProperty(ref imgPath, value); }
        }
    }
}
