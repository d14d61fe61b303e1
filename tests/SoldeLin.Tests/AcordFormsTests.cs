/*
 * Drives the ACORD form editor end to end: each test starts a session, builds a form through
 * AcordEditForm (mostly via NewCertificate), then works through its presenter, the form manager or
 * dialogs, and reads results back from the PDF viewer fields, the service proxies or written
 * files. A dialog that the code under test shows modally is answered by AcceptNextDialog, which
 * must be armed before the call that shows it, because that call blocks until a timer tick closes
 * the dialog. The tests share the session, the seeded database, the user's rights and settings,
 * and Application.OpenForms, from which several of them take the last AcordEditForm as the one
 * just opened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Amyuni.PDFCreator;
using Entities;
using Entities.Risks;
using Proxies;
using SoldeLin.AcordForms.Forms;
using SoldeLin.Core.Shared;
using SoldeLin.FileCenter.Forms;
using SoldeLin.Notes.Forms;
using SystemShared;
using Xunit;
using AcordFormManager = SoldeLin.AcordForms.Classes.FormManager;

namespace SoldeLin.Tests
{
    public class AcordFormsTests
    {
        /// <summary>
        /// UIDs of seeded rows; the expected field values in the tests come from these rows, so a
        /// changed UID breaks every assertion filled from it.
        /// </summary>
        private static readonly Guid Robert = Guid.Parse("c1000000-0000-4000-8000-000000000001");
        private static readonly Guid RobertsAuto = Guid.Parse("d1000000-0000-4000-8000-000000000001");
        private static readonly Guid RobertsCar = Guid.Parse("d4000000-0000-4000-8000-000000000001");
        private static readonly Guid RobertsAutoTerm = Guid.Parse("d2000000-0000-4000-8000-000000000001");
        private static readonly Guid RobertsHome = Guid.Parse("f2000000-0000-4000-8000-000000000001");
        /// <summary>
        /// Internal so other test classes can reach this customer.
        /// </summary>
        internal static readonly Guid Lakeside = Guid.Parse("c1000000-0000-4000-8000-000000000003");

        public AcordFormsTests()
        {
            // xUnit makes a new instance for each test, so the session is started before every
            // test in this class.
            TestSession.Start();
        }

        /// <summary>A certificate (ACORD 25) for Robert with his auto policy in slot B, filled as a new form is.</summary>
        private static AcordEditForm NewCertificate()
        {
            // The form gets the shared FMC, the same one the e-mail and file center tests query
            // for the windows that the form opens.
            var form = new AcordEditForm { FMC = UpdateManager.FMC };
            form.DefaultNew(Robert);
            object presenter = form.Presenter;
            // Chooses form 25 with a fixed edition and state "*" by name instead of through the
            // editions dialog; that edition's year and month appear in the attachment name checked
            // by the e-mail tests.
            Reach.Call(presenter, "UpdateAcordFormEdition", "25", new DateTime(2016, 3, 1), "*");
            AcordForm acordForm = (AcordForm)form.Entity;
            // The policy link must be in place before FillNewForm runs, so that the fill sees the
            // policy in slot B.
            acordForm.AcordFormPolicies.Add(new AcordFormPolicy { UID = Guid.NewGuid(), SlotLetter = "B", InsurerLetter = "A", DisplayNameType = "W", PolicyUID = RobertsAuto });
            Reach.Call(presenter, "FillNewForm");
            return form;
        }

        private static Holder NewHolder(string name)
        {
            // Each call makes a holder with new UIDs, so two calls give two distinct holders on
            // one form.
            return new Holder { UID = Guid.NewGuid(), Interest = new Interest { UID = Guid.NewGuid(), DisplayName = name, Street1 = "1 Elm St", City = "Springfield", State = "IL", Zip = "62701", InterestType = "H" } };
        }

        /// <summary>Closes the first dialog of type T that opens, with OK, after letting the test prepare it.</summary>
        private static void AcceptNextDialog<T>(Action<T> prepare = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI message loop, which a modal ShowDialog keeps
            // pumping; code placed after the blocking call could never reach the dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so an instance of T that is hidden or already closed
                // does not end the wait.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // Stopped before prepare runs, so one call answers exactly one dialog even if
                // prepare is slow or opens another T; if no T ever shows, the timer keeps ticking.
                timer.Stop();
                prepare?.Invoke(dialog);
                // Setting DialogResult on a modal form closes it, and its ShowDialog returns OK.
                dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();
        }

        [Fact]
        public void A_new_certificate_is_filled_from_the_customer_agency_policy_and_AL3_and_its_save_comes_back_on_edit()
        {
            AcordEditForm form = NewCertificate();
            // Fields are read by their ACORD field names; the values come from the customer, its
            // agency and producer, the insurer and the policy linked in NewCertificate.
            Assert.Equal("Robert J Miller", form.PDFViewer.ReadFromField("NamedInsured_FullName_A"));
            Assert.Equal("Main Street Insurance", form.PDFViewer.ReadFromField("Producer_FullName_A"));
            Assert.Equal("Jane Carter", form.PDFViewer.ReadFromField("Producer_ContactPerson_FullName_A"));
            Assert.Equal("Great Lakes Mutual Insurance Company", form.PDFViewer.ReadFromField("Insurer_FullName_A"));
            Assert.Equal("GLM-00417", form.PDFViewer.ReadFromField("Insurer_ProducerIdentifier_A"));
            Assert.Equal("GLM-PA-50001", form.PDFViewer.ReadFromField("Policy_AutomobileLiability_PolicyNumberIdentifier_A"));
            Assert.Equal("A", form.PDFViewer.ReadFromField("Vehicle_InsurerLetterCode_A"));
            // The limit is written as plain digits, with no separators or currency sign.
            Assert.Equal("1000000", form.PDFViewer.ReadFromField("Vehicle_CombinedSingleLimit_EachAccidentAmount_A"));

            form.Presenter.Save();

            AcordForm saved = ProxyManager.ThickDataServiceProxy.GetAcordForm(((AcordForm)form.Entity).UID, true);
            var edit = new AcordEditForm { FMC = UpdateManager.FMC };
            // Reopened by UID only, so the fields checked below were rebuilt from what Save
            // stored.
            edit.Edit(saved.UID);
            Assert.Equal("GLM-PA-50001", edit.PDFViewer.ReadFromField("Policy_AutomobileLiability_PolicyNumberIdentifier_A"));
            Assert.Equal(RobertsAuto, saved.AcordFormPolicies.Single().PolicyUID);
            // A form just opened counts as unchanged; writing a single field makes CheckForChanges
            // return true.
            Assert.False((bool)Reach.Call(edit.Presenter, "CheckForChanges"));
            edit.PDFViewer.WriteToField("NamedInsured_FullName_A", "Robert Miller Jr");
            Assert.True((bool)Reach.Call(edit.Presenter, "CheckForChanges"));
        }

        [Fact]
        public void A_saved_form_is_opened_and_viewed_from_the_customer_menu_and_saved_again()
        {
            AcordEditForm form = NewCertificate();
            AcordForm acordForm = (AcordForm)form.Entity;
            // The description carries the form's own UID, so the menu pick below matches only this
            // form among those that earlier tests saved for the same customer.
            acordForm.AlternateDescription = "COI " + acordForm.UID;
            form.Presenter.Save();

            using (AcordEditForm edit = PoliciesTests.OpenFromCustomerMenu<AcordEditForm>(Robert, "Open ACORD Form...", acordForm.AlternateDescription))
            {
                edit.PDFViewer.WriteToField("NamedInsured_FullName_A", "Robert Miller Jr");
                edit.Presenter.Save();
            }
            using (AcordEditForm view = PoliciesTests.OpenFromCustomerMenu<AcordEditForm>(Robert, "View ACORD Form...", acordForm.AlternateDescription))
            {
                Assert.Equal("Robert Miller Jr", view.PDFViewer.ReadFromField("NamedInsured_FullName_A"));
                // A form opened through View has every field locked.
                Assert.All(view.PDFViewer.GetFields(), f => Assert.True(f.Locked));
            }
        }

        [Fact]
        public void Viewing_a_form_needs_the_view_right_and_locks_its_fields()
        {
            AcordEditForm form = NewCertificate();
            form.Presenter.Save();
            Guid uid = ((AcordForm)form.Entity).UID;

            Assert.True(AcordFormManager.ViewAcordForm(uid, null));
            // Last() is the form ViewAcordForm just opened; earlier tests may have left other
            // editors open.
            AcordEditForm view = Application.OpenForms.OfType<AcordEditForm>().Last();
            Assert.All(view.PDFViewer.GetFields(), f => Assert.True(f.Locked));
            view.Close();

            // The right is switched off on the shared user profile, and the finally block restores
            // it so later tests in the session can still view forms.
            SystemGlobals.User.Profile.AcordRights.AllowView = false;
            try
            {
                Assert.False(AcordFormManager.ViewAcordForm(uid, null));
            }
            finally
            {
                SystemGlobals.User.Profile.AcordRights.AllowView = true;
            }
        }

        [Fact]
        public void Export_to_PDF_writes_one_copy_per_picked_holder_with_the_holders_name_and_stamp()
        {
            AcordEditForm form = NewCertificate();
            AcordForm acordForm = (AcordForm)form.Entity;
            acordForm.Holders.Add(NewHolder("City of Springfield"));
            acordForm.Holders.Add(NewHolder("Acme Leasing"));
            Reach.Call(form.Presenter, "ApplyStamp", "Waiver of subrogation applies.");

            // Armed before the export because the holder picker shows modally during it; accepted
            // unchanged, it yields a page for each of the two holders, as the assertions show.
            AcceptNextDialog<HolderSelectForm>();
            string file = (string)Reach.Call(form.Presenter, "ExportToPDF", false);

            var pdf = new IacDocument();
            using (FileStream stream = File.OpenRead(file))
                pdf.Open(stream, "");
            // Pages follow holder names in alphabetical order, not the order they were added:
            // added city first and leasing second, the pages come out leasing then city.
            Assert.Equal(new[] { "Acme Leasing", "City of Springfield" }, pdf.Pages.Select(p => p.Objects.Single(o => o.Name == "CertificateHolder_FullName_A").Text));
            Assert.All(pdf.Pages, p => Assert.Contains("Waiver of subrogation applies.", p.Objects.Single(o => o.Name == "CertificateOfLiabilityInsurance_ACORDForm_RemarkText_A").Text));
            // Exporting also stored both holders of the form.
            Assert.Equal(2, ProxyManager.ThinDataServiceProxy.GetHolders(acordForm.UID).Count);
        }

        [Fact]
        public void Linking_policies_fills_the_picked_slot_and_clears_the_emptied_one()
        {
            AcordEditForm form = NewCertificate();
            AcceptNextDialog<LinkMultiplePolicyForm>(d =>
            {
                // In the dialog, slot 0 gets the auto policy and slot 1 is set to its first entry,
                // which empties it; the auto policy had been in slot B.
                ComboBox[] slots = Reach.Field<ComboBox[]>(d, "policyComboBoxes");
                slots[0].SelectedItem = slots[0].Items.OfType<PoliciesView>().Single(p => p.UID == RobertsAuto);
                slots[1].SelectedIndex = 0;
                Reach.Field<Button>(d, "okButton").PerformClick();
            });

            Assert.True((bool)Reach.Call(form.Presenter, "LinkPolicies"));

            // After the move from B to A, the general liability number shows the auto policy, the
            // auto liability field is empty, and the form keeps a single policy link, now lettered
            // A.
            Assert.Equal("GLM-PA-50001", form.PDFViewer.ReadFromField("Policy_GeneralLiability_PolicyNumberIdentifier_A"));
            Assert.Equal("", form.PDFViewer.ReadFromField("Policy_AutomobileLiability_PolicyNumberIdentifier_A"));
            Assert.Equal("A", ((AcordForm)form.Entity).AcordFormPolicies.Single().SlotLetter);
        }

        [Fact]
        public void A_holder_added_in_the_holder_window_is_shown_on_the_form()
        {
            AcordEditForm form = NewCertificate();
            AcceptNextDialog<HolderEditForm>(d =>
            {
                Reach.Field<TextBox>(d, "nameTextBox").Text = "Springfield School District";
                Reach.Field<Button>(d, "okButton").PerformClick();
            });

            // The holder window opens modally here and is answered by the dialog armed above; the
            // toolbar then selects the newest holder so its name is written to the form.
            AcordFormManager.NewHolder((AcordForm)form.Entity, true, null);
            form.HolderToolbar.SelectHolder(((AcordForm)form.Entity).Holders.Last());

            Assert.Equal("Springfield School District", form.PDFViewer.ReadFromField("CertificateHolder_FullName_A"));
        }

        [Fact]
        public void E_mail_opens_an_e_mail_to_the_customer_with_the_form_attached_as_PDF()
        {
            AcordEditForm form = NewCertificate();
            // Snapshot of the open note windows, so Except(...).Single() below finds exactly the
            // one that Email opened.
            var before = UpdateManager.FMC.GetFormsOfType<NoteEditForm>();

            Reach.Call(form.Presenter, "Email");

            NoteEditForm email = UpdateManager.FMC.GetFormsOfType<NoteEditForm>().Except(before).Single();
            NoteHeader header = (NoteHeader)email.Entity;
            Assert.Contains(header.AcordForms, a => a.UID == ((AcordForm)form.Entity).UID);
            // The attachment name is ACORD, then the form number, then the edition's year and
            // month, then the form title without spaces, then .pdf.
            Assert.Contains("ACORD25201603CertificateofLiabilityInsurance.pdf", header.Notes[0].Email.Attachments);
            email.Close();
        }

        [Fact]
        public void E_mail_of_a_template_opens_an_e_mail_with_the_form_attached()
        {
            // Answers the editions dialog of the new template with the first listed edition.
            AcceptNextDialog<AcordEditionsForm>(d => Reach.Field<ListBox>(d, "editionsListBox").SelectedIndex = 0);
            AcordFormManager.NewAcordFormTemplate();
            AcordEditForm template = Application.OpenForms.OfType<AcordEditForm>().Last();
            var before = UpdateManager.FMC.GetFormsOfType<NoteEditForm>();

            Reach.Call(template.Presenter, "Email");

            NoteEditForm email = UpdateManager.FMC.GetFormsOfType<NoteEditForm>().Except(before).Single();
            Assert.Contains("ACORD25201603CertificateofLiabilityInsurance.pdf", ((NoteHeader)email.Entity).Notes[0].Email.Attachments);
            email.Close();
            // Closing the unsaved template can show message boxes; the closer answers them so the
            // test does not block.
            using (DialogCloser.MessageBoxes())
                template.Close();
        }

        [Fact]
        public void Send_to_file_center_opens_a_new_document_of_the_form()
        {
            AcordEditForm form = NewCertificate();
            var before = UpdateManager.FMC.GetFormsOfType<ImageEditForm>();

            Reach.Call(form.Presenter, "SendToFileCenter", true);

            ImageEditForm document = UpdateManager.FMC.GetFormsOfType<ImageEditForm>().Except(before).Single();
            document.Close();
        }

        [Fact]
        public void Send_to_file_center_with_the_holder_choice_cancelled_sends_nothing_after_an_e_mail()
        {
            // With a holder on the form, the e-mail asks for holders first; that dialog is
            // accepted and the e-mail window closed before the file center step.
            AcordEditForm form = NewCertificate();
            ((AcordForm)form.Entity).Holders.Add(NewHolder("City of Springfield"));
            var emails = UpdateManager.FMC.GetFormsOfType<NoteEditForm>();
            AcceptNextDialog<HolderSelectForm>();
            Reach.Call(form.Presenter, "Email");
            UpdateManager.FMC.GetFormsOfType<NoteEditForm>().Except(emails).Single().Close();
            var before = UpdateManager.FMC.GetFormsOfType<ImageEditForm>();

            // The holder choice for the file center is cancelled here, and no new document window
            // may appear.
            using (new DialogCloser(f => f is HolderSelectForm, f => f.DialogResult = DialogResult.Cancel))
                Reach.Call(form.Presenter, "SendToFileCenter", true);

            Assert.Empty(UpdateManager.FMC.GetFormsOfType<ImageEditForm>().Except(before));
        }

        [Fact]
        public void A_template_made_on_the_template_desktop_starts_a_new_form_for_a_customer()
        {
            AcceptNextDialog<AcordEditionsForm>(d => Reach.Field<ListBox>(d, "editionsListBox").SelectedIndex = 0);
            AcordFormManager.NewAcordFormTemplate();
            AcordEditForm template = Application.OpenForms.OfType<AcordEditForm>().Last();
            // A unique name, so Single finds this template among the ones saved by earlier runs.
            string name = "Contractor certificate " + Guid.NewGuid().ToString("N");
            ((AcordForm)template.Entity).AlternateDescription = name;
            template.PDFViewer.WriteToField("CertificateOfLiabilityInsurance_ACORDForm_RemarkText_A", "Per contract 44.");
            template.Presenter.Save();
            AcordForm saved = ProxyManager.ThinDataServiceProxy.GetAcordTemplates().Single(t => t.AlternateDescription == name);

            // The new form keeps the template's remark text and takes the customer's name from the
            // customer picked here.
            AcordFormManager.NewAcordFormFromTemplate(Robert, saved.UID, null);
            AcordEditForm form = Application.OpenForms.OfType<AcordEditForm>().Last();
            Assert.Equal("Per contract 44.", form.PDFViewer.ReadFromField("CertificateOfLiabilityInsurance_ACORDForm_RemarkText_A"));
            Assert.Equal("Robert J Miller", form.PDFViewer.ReadFromField("NamedInsured_FullName_A"));
            using (DialogCloser.MessageBoxes())
                form.Close();
        }

        /// <summary>Saves Lakeside Bakery's two drivers, Ana R Ruiz and Ben T Cole, and gives their UIDs.</summary>
        internal static List<Guid> LakesideDrivers()
        {
            // Fixed UIDs, so every call saves the same two contacts instead of new ones.
            var drivers = new[]
            {
                new Contact { UID = Guid.Parse("c2000000-0000-4000-8000-000000000033"), EntityUID = Lakeside, FirstName = "Ana", MiddleName = "R", LastName = "Ruiz", DateOfBirth = new DateTime(1990, 5, 1), IsDriver = true },
                new Contact { UID = Guid.Parse("c2000000-0000-4000-8000-000000000034"), EntityUID = Lakeside, FirstName = "Ben", MiddleName = "T", LastName = "Cole", DateOfBirth = new DateTime(1985, 7, 3), IsDriver = true },
            };
            foreach (Contact driver in drivers)
                ProxyManager.ThinDataServiceProxy.SaveContact(driver);
            return drivers.Select(d => d.UID).ToList();
        }

        [Fact]
        public void A_driver_schedule_fills_each_picked_drivers_name_and_birth_date_and_keeps_them_on_save()
        {
            // Form 163 with the two driver UIDs as the picked records; the first driver fills the
            // fields ending _A, the second those ending _B.
            AcordFormManager.NewAcordForm(Lakeside, LakesideDrivers(), "163", new DateTime(2012, 6, 1), "*", null);
            AcordEditForm form = Application.OpenForms.OfType<AcordEditForm>().Last();
            form.Presenter.Save();
            form.Close();

            var edit = new AcordEditForm { FMC = UpdateManager.FMC };
            edit.Edit(((AcordForm)form.Entity).UID);
            // The birth date is written as month/day/year, each part zero-padded.
            Assert.Equal("Ana Ruiz 05/01/1990", string.Join(" ", new[] { "GivenName", "Surname", "BirthDate" }.Select(f => edit.PDFViewer.ReadFromField("Driver_" + f + "_A"))));
            Assert.Equal("Ben Cole 07/03/1985", string.Join(" ", new[] { "GivenName", "Surname", "BirthDate" }.Select(f => edit.PDFViewer.ReadFromField("Driver_" + f + "_B"))));
        }

        [Fact]
        public void The_NY_ID_card_of_a_vehicle_form_is_written_for_the_card_program()
        {
            AcordFormManager.NewAcordForm(Robert, new List<Guid> { RobertsCar }, "50", new DateTime(2011, 6, 1), "NY", null);
            AcordEditForm form = Application.OpenForms.OfType<AcordEditForm>().Last();
            // A new temp folder with an empty InsuranceCardGen.exe is set as the user's
            // NYIDCardPath, so the card code finds its program there.
            string folder = Path.Combine(Path.GetTempPath(), "nyidcard-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "InsuranceCardGen.exe"), string.Empty);
            UserSettings settings = SystemGlobals.User.GetUserSettings();
            settings.NYIDCardPath = folder;
            SystemGlobals.User.SetUserSettings(settings);

            // NYIDCard is not public, so it is found by name, and CreateInstance with true allows
            // its non-public constructor.
            Type card = typeof(AcordEditForm).Assembly.GetType("SoldeLin.AcordForms.Classes.NYIDCard");
            try
            {
                Reach.Call(Activator.CreateInstance(card, true), "Parse", form.PDFViewer.GetFDF());
            }
            catch (System.Reflection.TargetInvocationException e) when (e.InnerException is System.ComponentModel.Win32Exception)
            {
                // The card program here is an empty file: starting it fails after the card is written.
            }
            using (DialogCloser.MessageBoxes())
                form.Close();

            var xml = new System.Xml.XmlDocument();
            // The card data is read from the file that Parse wrote under Globals.XMLPath.
            xml.Load(Globals.XMLPath + "NYIDCard.xml");
            Assert.Equal("GLM-PA-50001", xml.SelectSingleNode("IIC/ClientPolicy/Insurance/PolicyNumber").InnerText);
            Assert.Equal("Great Lakes Mutual Insurance Company", xml.SelectSingleNode("IIC/ClientPolicy/Insurance/InsCompanyName").InnerText);
            Assert.Equal("1HGCV1F34KA000001", xml.SelectSingleNode("IIC/ClientPolicy/Vehicle/VIN").InnerText);
            Assert.Equal("Miller", xml.SelectSingleNode("IIC/ClientPolicy/Registrant/LastName1").InnerText);
            Assert.Equal("Robert", xml.SelectSingleNode("IIC/ClientPolicy/Registrant/FirstName1").InnerText);
        }

        /// <summary>Saves a 2021 Ford Escape of Robert's on the policy term (none: off any policy, as the schedules add one) and gives its UID.</summary>
        private static Guid NewEscape(Guid? policyTermUID)
        {
            // With PolicyTermUID null, the vehicle is on no policy.
            var risk = new Risk { UID = Guid.NewGuid(), CustomerUID = Robert, PolicyTermUID = policyTermUID, RiskType = "5CAR", Vehicle = new Vehicle { Year = 2021, Make = "Ford", Model = "Escape", VIN = "1FMCU9G60MU000002" } };
            ProxyManager.ThinDataServiceProxy.SaveRisk(risk);
            return risk.UID;
        }

        [Fact]
        public void An_ID_card_of_a_vehicle_on_no_policy_is_filled_with_the_vehicle()
        {
            AcordFormManager.NewAcordForm(Robert, new List<Guid> { NewEscape(null) }, "50", new DateTime(2011, 6, 1), "NY", null);
            AcordEditForm form = Application.OpenForms.OfType<AcordEditForm>().Last();

            Assert.Equal("1FMCU9G60MU000002", form.PDFViewer.ReadFromField("Vehicle_VINIdentifier_A"));
            // With no policy behind the vehicle, the policy number field stays empty.
            Assert.Equal("", form.PDFViewer.ReadFromField("Policy_PolicyNumberIdentifier_A"));
            using (DialogCloser.MessageBoxes())
                form.Close();
        }

        [Fact]
        public void Linking_another_policy_to_an_ID_card_form_of_two_vehicles_fills_both_cards_with_it()
        {
            AcordFormManager.NewAcordForm(Robert, new List<Guid> { RobertsCar, NewEscape(RobertsAutoTerm) }, "50", new DateTime(2011, 6, 1), "NY", null);
            AcordEditForm form = Application.OpenForms.OfType<AcordEditForm>().Last();
            // Home is linked first and auto second, so both cards must end up with the auto
            // policy, the last one linked.
            foreach (Guid policy in new[] { RobertsHome, RobertsAuto })
            {
                AcceptNextDialog<LinkPolicyForm>(d =>
                {
                    ListBox policies = Reach.Field<ListBox>(d, "policiesListBox");
                    policies.SelectedItem = policies.Items.OfType<PoliciesView>().Single(p => p.UID == policy);
                    Reach.Field<Button>(d, "okButton").PerformClick();
                });
                Assert.True((bool)Reach.Call(form.Presenter, "LinkPolicies"));
            }

            Assert.Equal("GLM-PA-50001", form.PDFViewer.ReadFromField("Policy_PolicyNumberIdentifier_A"));
            // The second card's field has the same name with the suffix _1.
            Assert.Equal("GLM-PA-50001", form.PDFViewer.ReadFromField("Policy_PolicyNumberIdentifier_A_1"));
            using (DialogCloser.MessageBoxes())
                form.Close();
        }
    }
}
