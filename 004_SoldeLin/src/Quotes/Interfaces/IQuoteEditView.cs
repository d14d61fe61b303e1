/*
 * Quote editor view contract that exposes a settable UserRater.
 */
using CustomControls;
using Entities.Quotes;

namespace SoldeLin.Quotes.Interfaces
{
    public interface IQuoteEditView : IBaseEditView
    {
        UserRater UserRater { get; set; }
    }
}
