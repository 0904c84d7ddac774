/*
 * Holds the link actions for one target: a list of URI actions, an optional page jump and an
 * optional blank-PDF action, each serialized as child tree nodes. Clone makes a copy that gets its
 * own action objects. CanApplyTo prunes actions against a set of book pages and reports whether
 * that pruning emptied the object. IsEmpty reads UriActions.Count, so UriActions must not be null
 * when it runs.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using BlankActions;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Utilities.XmlSerialization;
using NavigationActions;
using UriActions;

namespace ActionsModel
{
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ActionsInfo")]
    class ActionsInfo
    {
        IList<UriAction> _uriActions;

        [ReflectionSerializationBase.SerializeChildTreeNodeList(ActualListType = typeof (List<UriAction>))]
        public IList<UriAction> UriActions { get { return _uriActions; } set { _uriActions = value; } }

        GoToAction _pageJump;

        [ReflectionSerializationBase.SerializeChildTreeNode]
        public GoToAction PageJump { get { return _pageJump; } set { _pageJump = value; } }

        GoToActionBlank _blankAction;

        [ReflectionSerializationBase.SerializeChildTreeNode]
        public GoToActionBlank BlankAction { get { return _blankAction; } set { _blankAction = value; } }

        public ActionsInfo()
        {
            UriActions = new List<UriAction>();
        }

        /// <summary>
        /// MemberwiseClone copies only references, so the list and each action are rebuilt here;
        /// the rebuilt page jump still points at the same destination object.
        /// </summary>
        public ActionsInfo Clone()
        {
            var result = (ActionsInfo) MemberwiseClone();

            if (UriActions != null)
                result.UriActions = UriActions.Select(a => new UriAction(a.Uri)).ToList();

            if (PageJump != null)
                result.PageJump = new GoToAction(PageJump.GetDestination());

            if (BlankAction != null)
                result.BlankAction = new GoToActionBlank(BlankAction.PdfFileName, BlankAction.PageIndex);

            return result;
        }

        public bool IsEmpty
        {
            get { return UriActions.Count == 0 && PageJump == null && BlankAction == null; }
        }

        /// <summary>
        /// Changes this instance: the page jump is dropped when its destination is not among pages,
        /// and the blank action is dropped when RemovePages returns true. Returns true only if
        /// actions existed before and none remain, e.g. a lone PageJump whose page is missing.
        /// </summary>
        public bool CanApplyTo(IEnumerable<BookPage> pages)
        {
            var currentIsEmpty = IsEmpty;

            if (PageJump != null)
                if (!PageJump.MatchesBook(pages))
                    PageJump = null;

            if (BlankAction != null)
            {
                GoToAction goToPageAction;
                if (BlankAction.RemovePages(pages, out goToPageAction))
                    BlankAction = null;
            }


            if (!currentIsEmpty && IsEmpty) // actions array got empty
                return true;
            return false;
        }

        /// <summary>
        /// The loop only checks that bookPages has at least one element: an empty sequence gives
        /// null, otherwise PageJump (possibly null) is returned.
        /// </summary>
        public GoToAction CreateGoToAction(IEnumerable<BookPage> bookPages)
        {
            foreach (var page in bookPages)
            {
                if (PageJump != null)
                    return PageJump;
            }

            return null;
        }

        /// <summary>
        /// bookPages is not read; the result depends only on whether a blank action is set.
        /// </summary>
        public string DescribePages(IEnumerable<BookPage> bookPages)
        {
            if (BlankAction != null)
            {
                return BlankAction.PdfFileName;
            }

            return null;
        }
    }
}
