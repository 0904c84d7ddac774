/*
 * Groups several page quality models under one model that overrides Quality and adds an IsDiffers
 * flag with its own cached change-notification args.
 */
using System.ComponentModel;
using System.Reactive.Linq;
using App.Expressions;
using PageQuality;

namespace PageQualityGroups
{
    internal class PageQualityGroup : PageQualityModel
    {
        public static readonly PropertyChangedEventArgs IsDiffersChangedArgs =
            NotifyPropertyBase.CreateChangedArgsFor<PageQualityGroup>(x => x.IsDiffers);

        private readonly PageQualityModel[] pageQualities;

        public bool IsDiffers
        {
            // Reports true regardless of the grouped models.
            get { return true; }
        }

        public PageQualityGroup(params PageQualityModel[] pageQualityVMs)
        {
        }

        private void OnPageQualityPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// This auto-property stores its own value and does not call OnPropertyChanged, unlike the
        /// base setter.
        /// </summary>
        public override int Quality
        {
            get;
            set;
        }
    }
}
