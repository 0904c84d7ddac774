/*
 * Abstract base shared by TextItem and TextStuffItem, so both kinds can sit in one list.
 */
namespace Garnevo.Shared.Domain.DAL.Text
{
    using System.Drawing.Text;

    public abstract class TextItemBase
    {
    }
}
