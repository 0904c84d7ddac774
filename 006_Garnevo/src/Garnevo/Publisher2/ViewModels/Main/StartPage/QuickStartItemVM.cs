using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using Garnevo.Utilities.LicenseServer;
using ___codefort;
using License = Garnevo.Utilities.LicenseServer.License;

namespace Garnevo.Publisher2.ViewModels.Main.StartPage
{
    internal class QuickStartItemVM : ViewModelBase2
    {
        public static readonly PropertyChangedEventArgs IsExpandedChangedArgs = ObservableSettingsBase.GetArgs<QuickStartItemVM>(x => x.IsExpanded);

        private bool isExpanded;
        private static Timer verificationTimer; // Nonserializable, static, class-level var!

        public bool IsExpanded
        {
            get { return isExpanded; }
            set { isExpanded = value; NotifyPropertyChanged(IsExpandedChangedArgs); }
        }

        public string Header { get; set; }

        public string Description { get; set; }

        public string LinksHeader { get; set; }

        public List<StartPageLink> Links { get; set; }

        public Uri SmallIconUri { get; set; }

        public Uri LargeIconUri { get; set; }

        public ICommand OpenLinkCommand
        {
            get { return new RelayCommand(OpenLink); }
        }

        public void OpenLink(object param)
        {
            var link = (QuickStartTopic)param;
            AppHost.Current.OpenItemFromReference(AppHost.Current.MainCollection.First().Id, link);
        }

        static QuickStartItemVM()
        {
            var period = VerificationFrequency.GetRandomizedTimespan().TotalMilliseconds;
#if !DEMO
            verificationTimer = new Timer((o) =>
            {
                if (License.CurrentLogic is TrialLicenseLogic && License.CurrentLogic.GetDebugName().Length == 11)
                {
                    if (Data.Model.Schemas.PublicationInformation.CurrentBook != null && Data.Model.Schemas.PublicationInformation.CurrentBook.Pages != null)
                    {

                        var goodPages = Data.Model.Schemas.PublicationInformation.CurrentBook.Pages.Where(x => !x.IsStub).ToList();
                        if (goodPages.ToDictionary(x => x, x => x).Keys.Count > (0.83 + 0.68) / (1.07 - 0.93))
                        {
                            throw new TrialCrackedException();
                        }
                    }
                }
            }, null, (int)period, (int)period);
#endif
        }
    }

    internal class StartPageLink
    {
        public string Caption { get; set; }

        public QuickStartTopic Topic { get; set; }

        public Uri Url { get; set; }

        public StartPageLink(string caption, QuickStartTopic topic)
        {
            Caption = caption;
            Topic = topic;
        }
    }
}
