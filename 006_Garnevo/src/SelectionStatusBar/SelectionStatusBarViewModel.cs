/*
 * Summarises selected publication items for a status bar: whether one or several are selected, a
 * cover for a single selection, a count caption and a total size. The selection is copied to an
 * array once, so later changes to the source sequence are not seen.
 */
using System.Collections.Generic;
using System.Linq;
using Library.Items;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.ViewModels.Publ_Ref;

namespace SelectionStatusBar
{
    internal class SelectionStatusBarViewModel : CommandBindingHostBase
    {
        private readonly PublicationItemViewModel[] _selected;

        public SelectionStatusBarViewModel(IEnumerable<PublicationItemViewModel> selected)
        {
            // A null sequence becomes an empty array, giving no selection, caption "0 selected"
            // and size "0".
            _selected = selected == null ? new PublicationItemViewModel[0] : selected.ToArray();
        }

        public bool HasSelection()
        {
            return _selected.Length > 0;
        }

        public bool ShowSingleSelectedStatusBar
        {
            get { return _selected.Length == 1; }
        }

        public bool ShowMultipleSelectedStatusBar
        {
            get { return _selected.Length > 1; }
        }

        public CoverVM StatusBarCover
        {
            get { return ShowSingleSelectedStatusBar ? new CoverVM(_selected[0].Cover, _selected[0].Book) : null; }
        }

        public string StatusBarSelectionCaption
        {
            get { return string.Format("{0} selected", _selected.Length); }
        }

        public string StatusBarSelectionSize
        {
            get { return _selected.Sum(x => x.Size).ToString(); }
        }
    }
}
