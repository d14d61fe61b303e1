/*
 * Opens the quote model's entity context using the IMSEntities connection string, with every
 * IMSModel replaced by Quotes.QuoteModel.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Objects;

namespace Entities.Quotes
{
    public class QuoteContext : QuoteEntities
    {
        public QuoteContext()
            : base(ConfigurationManager.ConnectionStrings["IMSEntities"].ConnectionString.Replace("IMSModel","Quotes.QuoteModel"))
        {
        }
    }
}
