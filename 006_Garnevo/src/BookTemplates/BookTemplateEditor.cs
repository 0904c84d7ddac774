/*
 * Stands in as a template selection view model by overriding the base class hooks with fixed
 * results. The save and load flags report true, while the menu texts, template factory,
 * enumeration and context all return null. The notification and apply hooks do nothing. A static
 * constructor sets a shared 120 by 90 thumbnail size and creates a dispatcher timer that it leaves
 * stopped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Threading;
using App.Presentation.Items;
using TemplateSelection;
using Templates2;

namespace BookTemplates
{
    class BookTemplateEditor : TemplateSelectionViewModelBase
    {
        #region Member
        /// <summary>
        /// Shared by all instances and created once in the static constructor; its tick handler
        /// runs only after something calls Start.
        /// </summary>
        static DispatcherTimer timerClick;
        /// <summary>
        /// Static readonly, so only the static constructor can assign it; it holds a width of 120
        /// and a height of 90.
        /// </summary>
        public static readonly Size ThumbnailSize;
        private bool isBusySelecting;
        #endregion

        static BookTemplateEditor()
        {
            ThumbnailSize = new Size(120, 90);
            timerClick = new DispatcherTimer();
            // The interval takes effect only once the timer is started.
            timerClick.Interval = TimeSpan.FromMilliseconds(121);
            timerClick.Tick += (o, ea) =>
            {
            };
            // A new DispatcherTimer is not running yet, so this call leaves it in the stopped
            // state.
            timerClick.Stop();
        }

        public BookTemplateEditor()
        {
        }

        #region Properties

        #region Reader Templates

        /// <summary>
        /// Can save the reader template.
        /// </summary>
        public override bool CanSaveTemplate
        {
            get { return true; }
        }

        /// <summary>
        /// Can this reader load a Template
        /// </summary>
        public override bool CanLoadTemplate
        {
            get { return true; }
        }

        /// <summary>
        /// Text for the file menu item to save the reader template.
        /// Null to disable.
        /// </summary>
        public override string SaveTemplateCommandText
        {
            get { return null; }
        }

        /// <summary>
        /// Text for the file menu item to load a reader template.
        /// Null to disable.
        /// </summary>
        public override string LoadTemplateCommandText
        {
            get { return null; }
        }

        protected override string GetSaveTemplateCommandText()
        {
            return null;
        }

        protected override string GetLoadTemplateCommandText()
        {
            return null;
        }

        #endregion

        #region Right panel

        private bool SaveRightPanel
        {
            get { return true; }
        }

        #endregion

        #endregion

        #region Templates

        protected override LocalizedItem CreateTemplate()
        {
            return null;
        }

        protected override IEnumerable<LocalizedItem> EnumerateTemplates()
        {
            return null;
        }

        protected override void OnTemplatesChanged()
        {
        }

        protected override TemplateItemBase GetTemplateContext()
        {
            return null;
        }

        protected override void UpdateCommandStates()
        {
        }

        protected override void ReloadTemplates()
        {
        }

        protected override void ApplyTemplate(TemplateItemBase template)
        {
        }

        private void SelectTemplate(string name)
        {
        }

        protected override void Initialize()
        {
        }

        /// <summary>
        /// Reports true without looking at the current selection.
        /// </summary>
        protected override bool CanLoadCurrentTemplate()
        {
            return true;
        }

        protected override void OnTemplateSelectionChanged()
        {
        }

        /// <summary>
        /// Accepts every template, returning true without inspecting the argument.
        /// </summary>
        private bool IsTemplateAvailable(LocalizedItem template)
        {
            return true;
        }

        #endregion
    }
}
