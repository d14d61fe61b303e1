/*
 * Exercises the x-date edit form and presenter against seeded data after the program's session has
 * started. The tests create an x-date for a seeded customer, load a seeded x-date for editing, and
 * complete one, then read the stored results back.
 */
using System;
using Entities.Constants;
using Entities.Policies;
using Proxies;
using SoldeLin.Policies.Classes;
using SoldeLin.Policies.Forms;
using Xunit;

namespace SoldeLin.Tests
{
    /// <summary>
    /// X-dates: Daniel Ortiz's auto x-date with another agency.
    /// </summary>
    [Collection("Program")]
    public class XDatesTests
    {
        /// <summary>
        /// Fixed identifiers of a seeded customer and of that customer's seeded x-date; the
        /// assertions depend on the data tied to them.
        /// </summary>
        private static readonly Guid DanielCustomer = new Guid("c1000000-0000-4000-8000-000000000004");
        private static readonly Guid DanielXDate = new Guid("d5000000-0000-4000-8000-000000000001");

        [Fact]
        public void NewXDateIsSavedForTheCustomer()
        {
            // Touching TestSession runs its static constructor, so the program has started before
            // the form is built.
            TestSession.Start();
            using (var form = new ExDateEditForm())
            {
                form.DefaultNew(DanielCustomer);
                ExDate exDate = (ExDate)form.Presenter.Entity;
                exDate.Premium = 800m;
                exDate.ExpirationDate = new DateTime(2026, 11, 15);

                form.Presenter.Save();

                // Reads the record back through the data service, so the checks cover the stored
                // values rather than the in-memory entity.
                ExDatesView saved = ProxyManager.ThinDataServiceProxy.GetExDateView(exDate.UID);
                Assert.Equal(800m, saved.Premium);
                Assert.Equal("Daniel Ortiz", saved.CustomerName);
                Assert.Equal(new DateTime(2026, 11, 15), saved.ExDate);
            }
        }

        [Fact]
        public void EditXDateOpensItsComments()
        {
            TestSession.Start();
            using (var form = new ExDateEditForm())
            {
                form.DefaultEdit(DanielXDate);
                Assert.StartsWith("Auto with another agency", ((ExDate)form.Presenter.Entity).Comments);
            }
        }

        [Fact]
        public void CompleteActionClosesTheXDateAndRefreshes()
        {
            TestSession.Start();
            bool refreshed = false;

            // The callback only sets the flag, so the assertion shows that UpdateExDate invoked
            // it.
            ExDateEditPresenter.UpdateExDate(ExDateAction.Complete, DanielXDate, value => refreshed = true);

            Assert.True(refreshed);
            Assert.Equal("COMPL", ProxyManager.ThinDataServiceProxy.GetExDateView(DanielXDate).Status);
        }
    }
}
