// Placeholder: Quotes/QuotesView.cs and Quotes/QuoteLineTransactionResult.cs import this namespace but use no type from it.
namespace DRALARA.LIB.Contracts
{
    internal static class NamespacePlaceholder
    {
    }
}
