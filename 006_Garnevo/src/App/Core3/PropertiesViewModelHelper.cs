using System.Linq;
using App.Threading;
using Catalog4;
using Garnevo.Publisher2.UI.CustomControls.PageBrowserSlim.ViewModels.Abstract;

namespace Garnevo.Publisher2.Features.Styles.Helpers
{
  internal static class PropertiesViewModelHelper
  {
    /// <summary>
    /// The property group a style tree node shows for its style item, named after the item and its
    /// style type.
    /// </summary>
    public static CategoryNode CreatePropertiesViewModelFrom(DataSchemaNode styleItem)
    {
      return new CategoryNode(styleItem.Name, styleItem.StyleType, Enumerable.Empty<SearchableItemBase>());
    }
  }
}
