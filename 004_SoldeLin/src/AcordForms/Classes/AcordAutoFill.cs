/*
 * Fills named fields of an ACORD PDF form, held in a PDFViewer, from agency, customer, policy,
 * vehicle, driver and certificate-holder records fetched through ThinDataServiceProxy. Each field
 * name is a fixed stem plus a slot suffix such as "A" or "A_Copy1", so one method can fill any
 * slot. FillPolicy drives the policy path: it clears the slot, tries an e-label XML response, and
 * otherwise writes the writing company, policy, term and insurer letter, plus AL3 limits for form
 * 25. The Y/N holder codes read policy-number fields back from the form, so policies must be
 * filled before holders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entities;
using Entities.Classes;
using Entities.Risks;
using Proxies;
using System.Xml.Linq;
using Entities.Types;

namespace SoldeLin.AcordForms.Classes
{
    /// <summary>
    /// The class keeps no state of its own; the form is the only shared store, so a later write to
    /// the same field name replaces an earlier one and the order of calls decides which value
    /// stays.
    /// </summary>
    public static class AcordAutoFill
    {
        /// <summary>
        /// Chooses which field family FillDriver writes for a contact: the short named-insured name
        /// and mailing block, or the fuller driver block with licence and driver-summary data.
        /// </summary>
        public enum DriverFieldType
        {
            NamedInsured,
            Driver
        }

        /// <summary>
        /// Writes the insurer letter into the line-of-business column that the slot letter selects
        /// on form 22; e.g. slot "C" with suffix "_InsurerLetterCode_A" writes field
        /// "MotorTruckCargo_InsurerLetterCode_A". With clear set, the same field gets an empty
        /// string, which is how ClearInsurerLetterCodes undoes it. Any other slot letter writes
        /// nothing.
        /// </summary>
        public static void Fill22InsurerLetterCode(AcordFormPolicy acordPolicy, Controls.PDFViewer form, string suffix, bool clear = false)
        {
            switch (acordPolicy.SlotLetter)
            {
                case "A":
                    form.WriteToField("GeneralLiability" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "B":
                    form.WriteToField("Vehicle" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "C":
                    form.WriteToField("MotorTruckCargo" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "D":
                    form.WriteToField("Vehicle_TrailerInterchange" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "E":
                    form.WriteToField("ExcessUmbrella" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "F":
                    form.WriteToField("WorkersCompensationEmployersLiability" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Form 24 counterpart of Fill22InsurerLetterCode with its own stem table; only slots "A"
        /// to "E" are mapped, so slot "F" on this form writes nothing.
        /// </summary>
        public static void Fill24InsurerLetterCode(AcordFormPolicy acordPolicy, Controls.PDFViewer form, string suffix, bool clear = false)
        {
            switch (acordPolicy.SlotLetter)
            {
                case "A":
                    form.WriteToField("Property" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "B":
                    form.WriteToField("CommercialInlandMarineLineOfBusiness" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "C":
                    form.WriteToField("CrimeLineOfBusiness" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "D":
                    form.WriteToField("BoilerAndMachineryLineOfBusiness" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "E":
                    form.WriteToField("OtherPolicy" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the slot letter to the AL3 line of business whose coverage limits belong in that
        /// column of form 25, then fills those limits from the AL3 data linked to the transaction.
        /// Slots "C", "F" and any other letter have no mapping and leave the form untouched.
        /// </summary>
        public static void Fill25Policy(PolicyTransactionsView transaction, string slotLetter, Controls.PDFViewer form)
        {
            switch (slotLetter)
            {
                case "A":
                    Fill25FromAL3(transaction.UID, form, "CGL");
                    break;
                case "B":
                    Fill25FromAL3(transaction.UID, form, "AUTOB");
                    break;
                case "D":
                    Fill25FromAL3(transaction.UID, form, "UMBRC");
                    break;
                case "E":
                    Fill25FromAL3(transaction.UID, form, "WORK");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Looks up the AL3 transaction for a policy transaction id; when none is found, no limit
        /// field is written and any earlier values stay.
        /// </summary>
        public static void Fill25FromAL3(Guid transactionUID, Controls.PDFViewer form, string al3Line)
        {
            AL3Transaction transaction = ProxyManager.ThinDataServiceProxy.GetAL3TransactionByPolicyTransaction(transactionUID);

            if (transaction != null)
            {
                Fill25FromAL3(transaction, form, al3Line);
            }
        }

        /// <summary>
        /// Writes coverage limits for one AL3 line into the "_A" limit fields. Each line is tried
        /// first against the 5CVG group layout and then against an alternate layout (5DCV, 6CUE or
        /// 6WCD); because FillFieldWithElementByCode writes only a non-empty result, the second
        /// block replaces a field only when it finds a value there. An unrecognised line writes
        /// nothing.
        /// </summary>
        public static void Fill25FromAL3(AL3Transaction transaction, Controls.PDFViewer form, string al3Line)
        {
            if (al3Line == "CGL")
            {
                #region Item 1 Q101 Svc 01
                // "BISPL,EAOCC" tries both codes in order; if both match, the value from "EAOCC"
                // is written last and is the one that stays.
                FillFieldWithElement("GeneralLiability_EachOccurrence_LimitAmount", "A", "5CVG01", "5CVG04", "BISPL,EAOCC", transaction, form);
                FillFieldWithElement("GeneralLiability_FireDamageRentedPremises_EachOccurrenceLimitAmount", "A", "5CVG01", "5CVG04", "FIRDM", transaction, form);
                FillFieldWithElement("GeneralLiability_MedicalExpense_EachPersonLimitAmount", "A", "5CVG01", "5CVG04", "MEDEX", transaction, form);
                FillFieldWithElement("GeneralLiability_PersonalAndAdvertisingInjury_LimitAmount", "A", "5CVG01", "5CVG04", "PIADV", transaction, form);
                FillFieldWithElement("GeneralLiability_GeneralAggregate_LimitAmount", "A", "5CVG01", "5CVG04", "PDGNA,GENAG", transaction, form);
                FillFieldWithElement("GeneralLiability_ProductsAndCompletedOperations_AggregateLimitAmount", "A", "5CVG01", "5CVG04", "BIPCO,PRDCO", transaction, form);
                #endregion

                #region Item 1 Q101 Svc 02
                FillFieldWithElement("GeneralLiability_EachOccurrence_LimitAmount", "A", "5DCV01", "5DCV02", "EAOCC", transaction, form);
                FillFieldWithElement("GeneralLiability_FireDamageRentedPremises_EachOccurrenceLimitAmount", "A", "5DCV01", "5DCV02", "FIRDM", transaction, form);
                FillFieldWithElement("GeneralLiability_MedicalExpense_EachPersonLimitAmount", "A", "5DCV01", "5DCV02", "MEDEX", transaction, form);
                FillFieldWithElement("GeneralLiability_PersonalAndAdvertisingInjury_LimitAmount", "A", "5DCV01", "5DCV02", "PIADV", transaction, form);
                FillFieldWithElement("GeneralLiability_GeneralAggregate_LimitAmount", "A", "5DCV01", "5DCV02", "GENAG", transaction, form);
                FillFieldWithElement("GeneralLiability_ProductsAndCompletedOperations_AggregateLimitAmount", "A", "5DCV01", "5DCV02", "PRDCO", transaction, form);
                #endregion
            }
            else if (al3Line == "AUTOB")
            {
                #region Item 1 Q101 Svc 01
                FillFieldWithElement("Vehicle_CombinedSingleLimit_EachAccidentAmount", "A", "5CVG01", "5CVG04", "CSL", transaction, form);
                FillFieldWithElement("Vehicle_BodilyInjury_PerPersonLimitAmount", "A", "5CVG01", "5CVG04", "BI", transaction, form);
                // Per-person and per-accident bodily injury share the match code "BI" and differ
                // only in the value element read, 04 versus 07.
                FillFieldWithElement("Vehicle_BodilyInjury_PerAccidentLimitAmount", "A", "5CVG01", "5CVG07", "BI", transaction, form);
                FillFieldWithElement("Vehicle_PropertyDamage_PerAccidentLimitAmount", "A", "5CVG01", "5CVG04", "PD", transaction, form);
                #endregion

                #region Item 1 Q101 Svc 02
                FillFieldWithElement("Vehicle_CombinedSingleLimit_EachAccidentAmount", "A", "5DCV01", "5DCV02", "CSL", transaction, form);
                FillFieldWithElement("Vehicle_BodilyInjury_PerPersonLimitAmount", "A", "5DCV01", "5DCV02", "BI", transaction, form);
                FillFieldWithElement("Vehicle_BodilyInjury_PerAccidentLimitAmount", "A", "5DCV01", "5DCV03", "BI", transaction, form);
                FillFieldWithElement("Vehicle_PropertyDamage_PerAccidentLimitAmount", "A", "5DCV01", "5DCV02", "PD", transaction, form);
                #endregion
            }
            else if (al3Line == "UMBRC")
            {
                #region Item 1 Q101 Svc 01
                // All three umbrella fields match the same code in the same group and read
                // different value elements: 04, 07 and 37.
                FillFieldWithElement("ExcessUmbrella_Umbrella_EachOccurrenceAmount", "A", "5CVG01", "5CVG04", "CUMBR", transaction, form);
                FillFieldWithElement("ExcessUmbrella_Umbrella_AggregateAmount", "A", "5CVG01", "5CVG07", "CUMBR", transaction, form);
                FillFieldWithElement("ExcessUmbrella_OtherCoverageLimitAmount", "A", "5CVG01", "5CVG37", "CUMBR", transaction, form);
                #endregion

                #region Item 1 Q103 Svc 01
                // In the 6CUE layout the match element is 01 and the values are 04 and 05; the
                // other-coverage amount is taken only from the 5CVG layout above.
                FillFieldWithElement("ExcessUmbrella_Umbrella_EachOccurrenceAmount", "A", "6CUE01", "6CUE04", "CUMBR", transaction, form);
                FillFieldWithElement("ExcessUmbrella_Umbrella_AggregateAmount", "A", "6CUE01", "6CUE05", "CUMBR", transaction, form);
                #endregion
            }
            else if (al3Line == "WORK")
            {
                #region Item 1 Q101 Svc 01
                // Each-accident, disease-each-employee and disease-policy limits read value
                // elements 04, 10 and 07 of 5CVG; the 6WCD layout below uses 03, 05 and 04 for the
                // same fields.
                FillFieldWithElement("WorkersCompensationEmployersLiability_EmployersLiability_EachAccidentLimitAmount", "A", "5CVG01", "5CVG04", "WCEL", transaction, form);
                FillFieldWithElement("WorkersCompensationEmployersLiability_EmployersLiability_DiseaseEachEmployeeLimitAmount", "A", "5CVG01", "5CVG10", "WCEL", transaction, form);
                FillFieldWithElement("WorkersCompensationEmployersLiability_EmployersLiability_DiseasePolicyLimitAmount", "A", "5CVG01", "5CVG07", "WCEL", transaction, form);
                #endregion

                #region Item 1 Q103 Svc 01
                FillFieldWithElement("WorkersCompensationEmployersLiability_EmployersLiability_EachAccidentLimitAmount", "A", "6WCD01", "6WCD03", "WCEL", transaction, form);
                FillFieldWithElement("WorkersCompensationEmployersLiability_EmployersLiability_DiseaseEachEmployeeLimitAmount", "A", "6WCD01", "6WCD05", "WCEL", transaction, form);
                FillFieldWithElement("WorkersCompensationEmployersLiability_EmployersLiability_DiseasePolicyLimitAmount", "A", "6WCD01", "6WCD04", "WCEL", transaction, form);
                #endregion
            }
        }

        /// <summary>
        /// Form 25 counterpart with its own table: slot "C" is not mapped here while "F" goes to
        /// "OtherPolicy", so it differs from the form 22 table even where the stems look alike.
        /// </summary>
        public static void Fill25InsurerLetterCode(AcordFormPolicy acordPolicy, Controls.PDFViewer form, string suffix, bool clear = false)
        {
            switch (acordPolicy.SlotLetter)
            {
                case "A":
                    form.WriteToField("GeneralLiability" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "B":
                    form.WriteToField("Vehicle" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "D":
                    form.WriteToField("ExcessUmbrella" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "E":
                    form.WriteToField("WorkersCompensationEmployersLiability" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "F":
                    form.WriteToField("OtherPolicy" + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the additional-insured and subrogation-waived Y/N codes under the form 25 field
        /// names. Each code is blank unless the matching policy number field already holds text, so
        /// this must run after the policies are filled. The workers compensation column gets only a
        /// subrogation code.
        /// </summary>
        public static void Fill25Holder(Holder holder, Controls.PDFViewer form)
        {
            form.WriteToField("CertificateOfInsurance_GeneralLiability_AdditionalInsuredCode_A", GetYesNoCodeFromField(holder.IsAdditionalInsuredA, "Policy_GeneralLiability_PolicyNumberIdentifier_A", form));
            form.WriteToField("Policy_GeneralLiability_SubrogationWaivedCode_A", GetYesNoCodeFromField(holder.IsSubrogationWaivedA, "Policy_GeneralLiability_PolicyNumberIdentifier_A", form));
            form.WriteToField("CertificateOfInsurance_AutomobileLiability_AdditionalInsuredCode_A", GetYesNoCodeFromField(holder.IsAdditionalInsuredB, "Policy_AutomobileLiability_PolicyNumberIdentifier_A", form));
            form.WriteToField("Policy_AutomobileLiability_SubrogationWaivedCode_A", GetYesNoCodeFromField(holder.IsSubrogationWaivedB, "Policy_AutomobileLiability_PolicyNumberIdentifier_A", form));
            form.WriteToField("CertificateOfInsurance_ExcessLiability_AdditionalInsuredCode_A", GetYesNoCodeFromField(holder.IsAdditionalInsuredD, "Policy_ExcessLiability_PolicyNumberIdentifier_A", form));
            form.WriteToField("Policy_ExcessLiability_SubrogationWaivedCode_A", GetYesNoCodeFromField(holder.IsSubrogationWaivedD, "Policy_ExcessLiability_PolicyNumberIdentifier_A", form));
            form.WriteToField("Policy_WorkersCompensation_SubrogationWaivedCode_A", GetYesNoCodeFromField(holder.IsSubrogationWaivedE, "Policy_WorkersCompensationAndEmployersLiability_PolicyNumberIdentifier_A", form));
            form.WriteToField("CertificateOfInsurance_OtherPolicy_AdditionalInsuredCode_A", GetYesNoCodeFromField(holder.IsAdditionalInsuredF, "OtherPolicy_PolicyNumberIdentifier_A", form));
            form.WriteToField("OtherPolicy_SubrogationWaivedCode_A", GetYesNoCodeFromField(holder.IsSubrogationWaivedF, "OtherPolicy_PolicyNumberIdentifier_A", form));
        }

        /// <summary>
        /// Writes every field from the e-label XML response for this policy and form number and
        /// returns true; returns false, writing nothing, when e-forms are off, the response is null
        /// or empty, or the root has no child elements. A true result makes FillPolicy skip the
        /// transaction-based fill. XDocument.Parse throws on malformed XML.
        /// </summary>
        public static bool FillFromELabel(AcordFormPolicy acordPolicy, string formNumber, Controls.PDFViewer form)
        {
            // Checked before any service call, so a policy without e-forms makes no request.
            if (!acordPolicy.UseEForms)
                return false;

            string xml = ProxyManager.ThinDataServiceProxy.GetEFormResponse(acordPolicy.PolicyUID, formNumber, "ELABEL", SystemShared.SystemGlobals.License, SystemShared.SystemGlobals.AgencyName);

            if (string.IsNullOrEmpty(xml))
                return false;

            XDocument doc = XDocument.Parse(xml);

            if (!doc.Root.HasElements)
                return false;

            // Each child element name is used verbatim as the field name and its text as the
            // value, so the response must use the form's own field names.
            foreach (XElement element in doc.Root.Elements())
            {
                //skip auto-filled elements
                if (element.Name.ToString().Contains("NamedInsured_") || element.Name.ToString().Contains("Insurer_FullName_"))
                    continue;

                // Names are tested with Contains, so those stems are skipped wherever they occur
                // in a name; the insurer name is written afterwards by FillPolicy through
                // FillWritingCompany, and named-insured data comes from the customer fill.
                form.WriteToField(element.Name.ToString(), element.Value);
            }

            return true;
        }

        /// <summary>
        /// Writes the completion date for the slot; a null form is ignored. The custom format pads
        /// month and day to two digits, and "/" becomes the current culture's date separator.
        /// </summary>
        public static void FillDate(DateTime date, string slotLetter, Controls.PDFViewer form)
        {
            if (form == null)
                return;

            form.WriteToField("Form_CompletionDate_" + slotLetter, date.ToString("MM/dd/yyyy"));
        }

        /// <summary>
        /// Writes the insurer name, NAIC code and mailing address for a slot. displayNameType "W"
        /// selects the writing company name; any other value, null included, selects the carrier
        /// name. The address comes from a separate carrier lookup keyed by the policy's CarrierUID.
        /// </summary>
        public static void FillWritingCompany(PoliciesView policy,  string slotLetter, string displayNameType, Controls.PDFViewer form)
        {
            if (policy == null || form == null)
                return;

            if (displayNameType == "W")
            {
                form.WriteToField("Insurer_FullName_" + slotLetter, policy.WritingCompanyDisplayName);
            }
            else
            {
                form.WriteToField("Insurer_FullName_" + slotLetter, policy.CarrierDisplayName);
            }
                
            form.WriteToField("Insurer_NAICCode_" + slotLetter, policy.NAIC);

            Carrier carrier = ProxyManager.ThinDataServiceProxy.GetCarrier(policy.CarrierUID.GetValueOrDefault());
            form.WriteToField("Insurer_MailingAddress_AddressLineOne_" + slotLetter, carrier.Street1);
            form.WriteToField("Insurer_MailingAddress_AddressLineTwo_" + slotLetter, carrier.Street2);
            form.WriteToField("Insurer_MailingAddress_CityName_" + slotLetter, carrier.City);
            form.WriteToField("Insurer_MailingAddress_StateOrProvinceCode_" + slotLetter, carrier.State);
            form.WriteToField("Insurer_MailingAddress_PostalCode_" + slotLetter, carrier.Zip);
        }

        /// <summary>
        /// Looks up the agency and fills it; a null lookup result is absorbed by the overload,
        /// which returns without writing.
        /// </summary>
        public static void FillAgency(Guid agencyUID, string slotLetter, Controls.PDFViewer form)
        {
            FillAgency(ProxyManager.ThinDataServiceProxy.GetAgencyForAutofill(agencyUID), slotLetter, form);
        }

        /// <summary>
        /// Looks up the CSR and fills it; a null result is absorbed by the overload below.
        /// </summary>
        public static void FillCSR(Guid csrUID, string slotLetter, Controls.PDFViewer form)
        {
            FillCSR(ProxyManager.ThinDataServiceProxy.GetCSR(csrUID), slotLetter, form);
        }

        /// <summary>
        /// Writes the producer contact person's name, phone, fax and email for the slot; a null csr
        /// or form writes nothing.
        /// </summary>
        public static void FillCSR(CSR csr, string slotLetter, Controls.PDFViewer form)
        {
            if (csr == null || form == null)
                return;

            form.WriteToField("Producer_ContactPerson_FullName_" + slotLetter, csr.DisplayName);
            form.WriteToField("Producer_ContactPerson_PhoneNumber_" + slotLetter, csr.PhoneNumber);
            form.WriteToField("Producer_ContactPerson_FaxNumber_" + slotLetter, csr.FaxNumber);
            form.WriteToField("Producer_ContactPerson_EmailAddress_" + slotLetter, csr.Email);
        }

        /// <summary>
        /// Writes the agency name twice, as producer and as cancellation-notice producer, then its
        /// mailing address and fax. A null agency or form leaves the fields as they were.
        /// </summary>
        public static void FillAgency(AgenciesView agency, string slotLetter, Controls.PDFViewer form)
        {
            if (agency == null || form == null)
                return;

            form.WriteToField("Producer_FullName_" + slotLetter, agency.DisplayName);
            form.WriteToField("Producer_Cancellation_FullName_" + slotLetter, agency.DisplayName);
            form.WriteToField("Producer_MailingAddress_LineOne_" + slotLetter, agency.Street1);
            form.WriteToField("Producer_MailingAddress_LineTwo_" + slotLetter, agency.Street2);
            form.WriteToField("Producer_MailingAddress_CityName_" + slotLetter, agency.City);
            form.WriteToField("Producer_MailingAddress_StateOrProvinceCode_" + slotLetter, agency.State);
            form.WriteToField("Producer_MailingAddress_PostalCode_" + slotLetter, agency.Zip);
            form.WriteToField("Producer_FaxNumber_" + slotLetter, agency.FaxNumber);
        }

        /// <summary>
        /// Writes the carrier-specific producer code for the agency into
        /// "Insurer_ProducerIdentifier_" plus the slot. A null agency id, or a lookup that finds no
        /// code, writes nothing, so a value from an earlier fill stays.
        /// </summary>
        public static void FillAgencyCode(Guid? agencyUID, Guid carrierUID, string slotLetter, Controls.PDFViewer form)
        {
            if (agencyUID == null)
                return;

            AgencyCode code = ProxyManager.ThinDataServiceProxy.GetAgencyCodeForAutofill(agencyUID.GetValueOrDefault(Guid.Empty), carrierUID);

            if (code != null)
                form.WriteToField("Insurer_ProducerIdentifier_" + slotLetter, code.Code);
        }

        /// <summary>
        /// Fills the applicant section from one entity lookup: residence date and owned/rented
        /// tick, the primary contact in the given slot, a secondary contact always in slot "B", the
        /// CSR always in slot "A", and the agency in the given slot. A null AgencyUID is passed on
        /// as Guid.Empty.
        /// </summary>
        public static void FillCustomer(Guid customerUID, string slotLetter, Controls.PDFViewer form)
        {
            EntitySummaryView customer = ProxyManager.ThinDataServiceProxy.GetEntityForAcordFilling(customerUID);

            ContactSummaryView namedInsured = customer.ContactSummaryView;

            CustomerSummaryView cSummary = customer.CustomerSummaryView;

            // "d" is the current culture's short date pattern, so the text depends on the culture;
            // a null date writes an empty string.
            string dateAtResidence = cSummary.DateAtCurrentResidence == null ? string.Empty : cSummary.DateAtCurrentResidence.Value.ToString("d");
            form.WriteToField("Residence_Current_ResidentDate_" + slotLetter, dateAtResidence);

            // Only "O" and "R" tick an indicator; other codes, null included, tick neither and do
            // not clear an earlier tick.
            switch (cSummary.AL3ResidenceOwned)
            {
                case "O":
                    form.WriteToField("Residence_Current_OwnedIndicator_" + slotLetter, "1");
                    break;
                case "R":
                    form.WriteToField("Residence_Current_RentedIndicator_" + slotLetter, "1");
                    break;
                default:
                    break;
            }

            FillContact(customer.CustomerSummaryView, namedInsured, slotLetter, form);

            // The secondary contact always goes to slot "B", so when the primary was also written
            // to "B" it is overwritten here.
            if (customer.SecondaryContactUID != null)
                FillContact(customer.CustomerSummaryView, customer.SecondaryContactSummaryView,"B", form);

            FillCSR(cSummary.CSRUID, "A", form);

            FillAgency(customer.AgencyUID ?? Guid.Empty, slotLetter, form);
        }

        /// <summary>
        /// Writes one contact's named-insured block for the slot. Personal lines ("P") build the
        /// full name from the contact and use its SSN; any other line uses the entity display name
        /// and the customer's FEIN. The customer record also supplies the residence used to choose
        /// the physical address.
        /// </summary>
        public static void FillContact(CustomerSummaryView customer, ContactSummaryView contact, string slotLetter, Controls.PDFViewer form)
        {
            if (contact == null || form == null)
                return;

            if (customer.CustomerLine == "P")
            {
                // E.g. "Ann", "B", "Cole" gives "Ann B Cole"; an empty MI gives "Ann Cole" with a
                // single space.
                form.WriteToField("NamedInsured_FullName_" + slotLetter, contact.FirstName + (!string.IsNullOrEmpty(contact.MI) ? " " + contact.MI : string.Empty) + " " + contact.LastName);
                form.WriteToField("NamedInsured_TaxIdentifier_" + slotLetter, contact.SSN);
            }
            else
            {
                form.WriteToField("NamedInsured_FullName_" + slotLetter, customer.EntitySummaryView.DisplayName);
                form.WriteToField("NamedInsured_TaxIdentifier_" + slotLetter, customer.FEIN);
            }

            form.WriteToField("NamedInsured_GivenName_" + slotLetter, contact.FirstName);
            form.WriteToField("NamedInsured_OtherGivenNameInitial_" + slotLetter, contact.MI);
            form.WriteToField("NamedInsured_Surname_" + slotLetter, contact.LastName);
            form.WriteToField("NamedInsured_BirthDate_" + slotLetter, contact.DateOfBirth == null ? string.Empty : contact.DateOfBirth.Value.ToString("d"));
            form.WriteToField("NamedInsured_MaritalStatus_" + slotLetter, contact.MaritalStatusDescription);
            form.WriteToField("NamedInsured_MaritalStatusCode_" + slotLetter, contact.MaritalStatusCode);

            // Only the first two phone entries are used: index 0 is primary and index 1 secondary.
            // Type codes "R", "B" and "M" tick home, business or cell; other codes tick none.
            if (contact.PhoneNumbersViews.Count > 0)
            {
                form.WriteToField("NamedInsured_Primary_PhoneNumber_" + slotLetter, contact.PhoneNumbersViews[0].PhoneNumber);

                switch (contact.PhoneNumbersViews[0].PhoneType)
                {
                    case "R":
                        form.WriteToField("NamedInsured_Primary_HomePhoneIndicator_" + slotLetter, "1");
                        break;
                    case "B":
                        form.WriteToField("NamedInsured_Primary_BusinessPhoneIndicator_" + slotLetter, "1");
                        break;
                    case "M":
                        form.WriteToField("NamedInsured_Primary_CellPhoneIndicator_" + slotLetter, "1");
                        break;
                    default:
                        break;
                }
            }

            if (contact.PhoneNumbersViews.Count > 1)
            {
                form.WriteToField("NamedInsured_Secondary_PhoneNumber_" + slotLetter, contact.PhoneNumbersViews[1].PhoneNumber);

                switch (contact.PhoneNumbersViews[1].PhoneType)
                {
                    case "R":
                        form.WriteToField("NamedInsured_Secondary_HomePhoneIndicator_" + slotLetter, "1");
                        break;
                    case "B":
                        form.WriteToField("NamedInsured_Secondary_BusinessPhoneIndicator_" + slotLetter, "1");
                        break;
                    case "M":
                        form.WriteToField("NamedInsured_Secondary_CellPhoneIndicator_" + slotLetter, "1");
                        break;
                    default:
                        break;
                }
            }

            form.WriteToField("NamedInsured_MailingAddress_LineOne_" + slotLetter, contact.BillingStreet1);
            form.WriteToField("NamedInsured_MailingAddress_LineTwo_" + slotLetter, contact.BillingStreet2);
            form.WriteToField("NamedInsured_MailingAddress_CityName_" + slotLetter, contact.BillingCity);
            form.WriteToField("NamedInsured_MailingAddress_StateOrProvinceCode_" + slotLetter, contact.BillingState);
            // The billing state is written into both the code field and the name field.
            form.WriteToField("NamedInsured_MailingAddress_StateOrProvinceName_" + slotLetter, contact.BillingState);
            form.WriteToField("NamedInsured_MailingAddress_PostalCode_" + slotLetter, contact.BillingZip);

            form.WriteToField("NamedInsured_Primary_EmailAddress_" + slotLetter, contact.Email);

            // Three cases: when the billing address is the residence, only the same-as-mailing
            // indicator is ticked and the physical address fields are not written; when the
            // residence is the contact's location address, the contact's location fields are used;
            // otherwise the customer's own residence fields are used.
            if (contact.BillingAddressUID == customer.Residence)
            {
                form.WriteToField("NamedInsured_PhysicalAddress_SameAsMailingIndicator_" + slotLetter, "1");
            }
            else if (customer.Residence == contact.LocationAddressUID)
            {
                form.WriteToField("NamedInsured_PhysicalAddress_LineOne_" + slotLetter, contact.LocationStreet1);
                form.WriteToField("NamedInsured_PhysicalAddress_LineTwo_" + slotLetter, contact.LocationStreet2);
                form.WriteToField("NamedInsured_PhysicalAddress_CityName_" + slotLetter, contact.LocationCity);
                form.WriteToField("NamedInsured_PhysicalAddress_StateOrProvinceCode_" + slotLetter, contact.LocationState);
                form.WriteToField("NamedInsured_PhysicalAddress_PostalCode_" + slotLetter, contact.LocationZip);
            }
            else
            {
                form.WriteToField("NamedInsured_PhysicalAddress_LineOne_" + slotLetter, customer.ResidenceStreet1);
                form.WriteToField("NamedInsured_PhysicalAddress_LineTwo_" + slotLetter, customer.ResidenceStreet2);
                form.WriteToField("NamedInsured_PhysicalAddress_CityName_" + slotLetter, customer.ResidenceCity);
                form.WriteToField("NamedInsured_PhysicalAddress_StateOrProvinceCode_" + slotLetter, customer.ResidenceState);
                form.WriteToField("NamedInsured_PhysicalAddress_PostalCode_" + slotLetter, customer.ResidenceZip);
            }

            form.WriteToField("Employer_FullName_" + slotLetter, contact.Employer);
            // The " / " divider appears only when both descriptions are non-empty: "Teacher" and
            // "Tutor" give "Teacher / Tutor", while "Teacher" alone gives "Teacher". Trim then
            // strips surrounding spaces.
            string divider = (!string.IsNullOrEmpty(contact.OccupationDescription) && !string.IsNullOrEmpty(contact.OtherOccupationDescription)) ? " / " : string.Empty;
            string occupation = contact.OccupationDescription + divider + contact.OtherOccupationDescription;
            form.WriteToField("NamedInsured_OccupationDescription_" + slotLetter, occupation.Trim());
            form.WriteToField("NamedInsured_CurrentOccupationYearCount_" + slotLetter, contact.YearsEmployed.ToString());
        }

        /// <summary>
        /// Main policy fill for one slot. The slot is cleared first so values from a previously
        /// chosen policy do not linger; an empty PolicyUID stops there and leaves the slot blank.
        /// The transaction is fetched before the e-label attempt because the e-label path still
        /// needs it for the insurer name, which e-label data skips.
        /// </summary>
        public static void FillPolicy(AcordFormPolicy acordPolicy, string formNumber, Controls.PDFViewer form)
        {
            ClearPolicy(acordPolicy,form);

            if (acordPolicy.PolicyUID == Guid.Empty)
                return;

            PolicyTransactionsView pTransaction = ProxyManager.ThinDataServiceProxy.GetPolicyTransactionForAutofillByPolicyUID(acordPolicy.PolicyUID);

            // When e-label data was written, only the writing company is added; the policy, term,
            // agency code and form-specific fills from the transaction are skipped.
            if (FillFromELabel(acordPolicy, formNumber, form))
            {
                if (pTransaction != null)
                    FillWritingCompany(pTransaction.PolicyTermsView.PoliciesView, acordPolicy.InsurerLetterWithExtension, acordPolicy.DisplayNameType, form);

                return;
            }

            // FillTransaction itself returns on a null transaction; the check after it guards the
            // direct property reads below.
            FillTransaction(pTransaction, acordPolicy, form);

            if (pTransaction == null)
                return;

            // The agency code always goes to slot "A", whatever the policy's own slot.
            FillAgencyCode(pTransaction.PolicyTermsView.PoliciesView.AgencyUID, pTransaction.PolicyTermsView.PoliciesView.CarrierUID.GetValueOrDefault(), "A", form);

            if (acordPolicy.AcordForm == null)
                return;

            // Multi-policy rows and form 25 limits are written only when the edition is known; a
            // null AcordForm ends the fill after the agency code.
            if (acordPolicy.AcordForm.AcordEdition != null)
            {
                if (acordPolicy.AcordForm.AcordEdition.AcordFormSetup != null && acordPolicy.AcordForm.AcordEdition.AcordFormSetup.HasMultiplePolicies)
                    FillMultiPolicy(acordPolicy, pTransaction, form);

                // Fill25Policy is given SlotLetterWithExtension and matches only the bare letters
                // "A", "B", "D" and "E", so a slot value with an extension attached matches none
                // of its cases.
                if (acordPolicy.AcordForm.AcordEdition.SetupFormNumber == 25)
                    Fill25Policy(pTransaction, acordPolicy.SlotLetterWithExtension, form);
            }
        }

        /// <summary>
        /// Fills writing company, policy, term and insurer letter from the transaction found for a
        /// policy term id.
        /// </summary>
        public static void FillTerm(Guid termUID, AcordFormPolicy acordPolicy, Controls.PDFViewer form)
        {
            FillTransaction(ProxyManager.ThinDataServiceProxy.GetPolicyTransactionForAutofillByPolicyTermUID(termUID), acordPolicy, form);
        }

        /// <summary>
        /// Same fill, with the transaction looked up by its own id.
        /// </summary>
        public static void FillTransaction(Guid transactionUID, AcordFormPolicy acordPolicy, Controls.PDFViewer form)
        {
            FillTransaction(ProxyManager.ThinDataServiceProxy.GetPolicyTransactionForAutofill(transactionUID), acordPolicy, form);
        }

        /// <summary>
        /// Writes policy number and effective and expiration dates into the per-line row of a
        /// multi-policy form, under the stem the setup assigns to the slot. With clear set, every
        /// write is empty and transaction is never read, which is why ClearPolicy can pass null.
        /// </summary>
        private static void FillMultiPolicy(AcordFormPolicy policy, PolicyTransactionsView transaction, Controls.PDFViewer form, bool clear = false)
        {
            string fieldPrefix = string.Empty;

            AcordFormSetup setup = policy.AcordForm.AcordEdition.AcordFormSetup;

            // An unknown slot letter returns before any write.
            switch (policy.SlotLetter)
            {
                case "A":
                    fieldPrefix = setup.SlotAFormField;
                    break;
                case "B":
                    fieldPrefix = setup.SlotBFormField;
                    break;
                case "C":
                    fieldPrefix = setup.SlotCFormField;
                    break;
                case "D":
                    fieldPrefix = setup.SlotDFormField;
                    break;
                case "E":
                    fieldPrefix = setup.SlotEFormField;
                    break;
                case "F":
                    fieldPrefix = setup.SlotFFormField;
                    break;
                default:
                    return;
            }

            // Every stem except "OtherPolicy" gets "Policy_" in front; e.g. a setup stem
            // "AutomobileLiability" gives "Policy_AutomobileLiability_PolicyNumberIdentifier_A",
            // the same name Fill25Holder reads back.
            if (fieldPrefix != "OtherPolicy")
                fieldPrefix = "Policy_" + fieldPrefix;

            form.WriteToField(fieldPrefix + "_PolicyNumberIdentifier_A", clear ? string.Empty : transaction.PolicyTermsView.PoliciesView.PolicyNumber);

            form.WriteToField(fieldPrefix + "_EffectiveDate_A", clear ? string.Empty : transaction.PolicyTermsView.EffectiveDate.ToString("MM/dd/yyyy"));

            form.WriteToField(fieldPrefix + "_ExpirationDate_A", clear ? string.Empty : transaction.PolicyTermsView.ExpirationDate.ToString("MM/dd/yyyy"));

            // The "OtherPolicy" row also has PolicyEffectiveDate and PolicyExpirationDate fields,
            // so its dates are written under both name patterns.
            if (fieldPrefix == "OtherPolicy")
            {
                form.WriteToField(fieldPrefix + "_PolicyEffectiveDate_A", clear ? string.Empty : transaction.PolicyTermsView.EffectiveDate.ToString("MM/dd/yyyy"));
                form.WriteToField(fieldPrefix + "_PolicyExpirationDate_A", clear ? string.Empty : transaction.PolicyTermsView.ExpirationDate.ToString("MM/dd/yyyy"));
            }
        }

        /// <summary>
        /// Writes policy number, AL3 line code, NPN and the section-attached tick for the slot. A
        /// blank NPN is skipped rather than written, so an earlier value is not cleared.
        /// </summary>
        public static void FillPolicy(PoliciesView policy, string slotLetter, Controls.PDFViewer form)
        {
            if (policy == null || form == null)
                return;

            form.WriteToField("Policy_PolicyNumberIdentifier_" + slotLetter, policy.PolicyNumber);

            form.WriteToField("Insurer_ProductCode_" + slotLetter, policy.AL3Line);

            if (!string.IsNullOrWhiteSpace(policy.NPN))
                form.WriteToField("Producer_NationalIdentifier_" + slotLetter, policy.NPN);

            // Five personal lines have their own indicator; any other line, null included, ticks
            // "Other" and writes AL3CodeDescription as its text.
            switch(policy.AL3Line)
            {
                case "AUTOP":
                    form.WriteToField("Policy_SectionAttached_PersonalAutoIndicator_" + slotLetter, "1");
                    break;
                case "HOME":
                    form.WriteToField("Policy_SectionAttached_ResidentialIndicator_" + slotLetter, "1");
                    break;
                case "PUMBR":
                    form.WriteToField("Policy_SectionAttached_PersonalUmbrellaIndicator_" + slotLetter, "1");
                    break;
                case "INMRP":
                    form.WriteToField("Policy_SectionAttached_PersonalInlandMarineIndicator_" + slotLetter, "1");
                    break;
                case "BOAT":
                    form.WriteToField("Policy_SectionAttached_WatercraftIndicator_" + slotLetter, "1");
                    break;
                default:
                    form.WriteToField("Policy_SectionAttached_OtherIndicator_" + slotLetter, "1");
                    form.WriteToField("Policy_SectionAttached_OtherSectionDescription_" + slotLetter, policy.AL3CodeDescription);
                    break;
            }
            
        }

        /// <summary>
        /// Writes term dates and payment indicators. Billing method "A" ticks producer bill and "D"
        /// direct bill; other codes tick neither. Cycle codes AN, SA, QT, BM and MO tick their own
        /// box; anything else, null included, ticks "Other". On a form without the Other field, the
        /// raw cycle code such as "MO" is also written as the schedule code.
        /// </summary>
        public static void FillTerm(PolicyTermsView term, string slotLetter, Controls.PDFViewer form)
        {
            if (term == null || form == null)
                return;

            form.WriteToField("Policy_EffectiveDate_" + slotLetter, term.EffectiveDate.ToString("MM/dd/yyyy"));
            form.WriteToField("Policy_ExpirationDate_" + slotLetter, term.ExpirationDate.ToString("MM/dd/yyyy"));

            switch (term.BillingMethodCode)
            {
                case "A":
                    form.WriteToField("Policy_Payment_ProducerBillIndicator_" + slotLetter, "1");
                    break;
                case "D":
                    form.WriteToField("Policy_Payment_DirectBillIndicator_" + slotLetter, "1");
                    break;
                default:
                    break;
            }

            switch (term.BillingCycleCode)
            {
                case "AN":
                    form.WriteToField("Policy_Payment_AnnualIndicator_" + slotLetter, "1");
                    break;
                case "SA":
                    form.WriteToField("Policy_Payment_SemiAnnualIndicator_" + slotLetter, "1");
                    break;
                case "QT":
                    form.WriteToField("Policy_Payment_QuarterlyIndicator_" + slotLetter, "1");
                    break;
                case "BM":
                    form.WriteToField("Policy_Payment_BiMontlyIndicator_" + slotLetter, "1");
                    break;
                case "MO":
                    form.WriteToField("Policy_Payment_MonthlyIndicator_" + slotLetter, "1");
                    break;
                default:
                    form.WriteToField("Policy_Payment_OtherIndicator_" + slotLetter, "1");
                    break;
            }
            //if the form has no other-payment indicator, add payment code
            if (!form.CheckIfFieldExists("Policy_Payment_OtherIndicator_" + slotLetter))
                form.WriteToField("Policy_Payment_PaymentScheduleCode_" + slotLetter, term.BillingCycleCode);
        }

        /// <summary>
        /// Fills one policy slot from a transaction in fixed order: writing company under the
        /// insurer letter, then policy and term under the slot letter, then the insurer letter
        /// code. A null transaction or form writes nothing.
        /// </summary>
        public static void FillTransaction(PolicyTransactionsView transaction, AcordFormPolicy acordPolicy, Controls.PDFViewer form)
        {
            if (transaction == null || form == null)
                return;

            FillWritingCompany(transaction.PolicyTermsView.PoliciesView, acordPolicy.InsurerLetterWithExtension, acordPolicy.DisplayNameType, form);
            FillPolicy(transaction.PolicyTermsView.PoliciesView, acordPolicy.SlotLetterWithExtension, form);
            FillTerm(transaction.PolicyTermsView, acordPolicy.SlotLetterWithExtension, form);
            FillInsurerLetterCode(acordPolicy, form);
        }

        /// <summary>
        /// Writes the insurer letter into the slot's "_InsurerLetterCode_A" field. Forms 22, 24 and
        /// 25 use fixed stem tables; any other form uses the stem stored on its setup for that
        /// slot, e.g. slot "C" writes SlotCFormField + "_InsurerLetterCode_A". With clear set the
        /// same field is emptied.
        /// </summary>
        public static void FillInsurerLetterCode(AcordFormPolicy acordPolicy, Controls.PDFViewer form, bool clear = false)
        {
            // The setup is null when either AcordForm or AcordEdition is missing, and the check
            // below turns that into an early return with nothing written.
            AcordFormSetup setup = (acordPolicy.AcordForm == null || acordPolicy.AcordForm.AcordEdition == null) ? null : acordPolicy.AcordForm.AcordEdition.AcordFormSetup;
            string suffix = "_InsurerLetterCode_A";

            if (setup == null || form == null || acordPolicy.AcordForm == null)
                return;

            // The form number is tested before the slot switch, so forms 22, 24 and 25 never read
            // the setup's slot stems.
            if (setup.FormNumber == 22)
            {
                Fill22InsurerLetterCode(acordPolicy, form, suffix, clear);
                return;
            }

            if (setup.FormNumber == 25)
            {
                Fill25InsurerLetterCode(acordPolicy, form, suffix, clear);
                return;
            }

            if (setup.FormNumber == 24)
            {
                Fill24InsurerLetterCode(acordPolicy, form, suffix, clear);
                return;
            }

            switch (acordPolicy.SlotLetter)
            {
                case "A":
                    form.WriteToField(setup.SlotAFormField + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "B":
                    form.WriteToField(setup.SlotBFormField + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "C":
                    form.WriteToField(setup.SlotCFormField + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "D":
                    form.WriteToField(setup.SlotDFormField + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "E":
                    form.WriteToField(setup.SlotEFormField + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                case "F":
                    form.WriteToField(setup.SlotFFormField + suffix, clear ? string.Empty : acordPolicy.InsurerLetter);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns "Y" or "N" for a holder flag, but an empty string when the named policy number
        /// field is empty or the flag is null, so codes appear only beside filled policy rows.
        /// </summary>
        private static string GetYesNoCodeFromField(bool? isChecked, string fieldName, Controls.PDFViewer form)
        {
            if (string.IsNullOrEmpty(form.ReadFromField(fieldName)))
                return string.Empty;

            if (!isChecked.HasValue)
                return string.Empty;

            return isChecked.Value ? "Y" : "N";
        }

        /// <summary>
        /// Tests the plain policy number field for the slot; slot "C" reads
        /// "Policy_PolicyNumberIdentifier_C".
        /// </summary>
        private static string GetYesNoCodeFromBasicPolicyNumber(bool? isChecked, string slot, Controls.PDFViewer form)
        {
            string fieldName = "Policy_PolicyNumberIdentifier_" + slot;

            return GetYesNoCodeFromField(isChecked, fieldName, form);
        }

        /// <summary>
        /// Copies every field value into the field whose name has "_" + source replaced by "_" +
        /// destination. Replace acts on every occurrence, not just the end: copying "A" to "B"
        /// turns "Vehicle_VINIdentifier_A" into "Vehicle_VINIdentifier_B" and "X_A_Copy1" into
        /// "X_B_Copy1". A name without the source text maps to itself and is written back
        /// unchanged.
        /// </summary>
        public static void CopyAllFields(string sourceSlotLetter, string destinationSlotLetter, Controls.PDFViewer form)
        {
            foreach (Amyuni.PDFCreator.IacObject field in form.GetFields())
            {
                string fieldName = field.Attribute("Name").Value.ToString();
                string destFieldName = fieldName.Replace("_" + sourceSlotLetter, "_" + destinationSlotLetter);

                string value = form.ReadFromField(fieldName);

                form.WriteToField(destFieldName, value);
            }
        }

        /// <summary>
        /// Fills card "A" from a vehicle risk, then spreads it to the other cards. B, C and D are
        /// copied to their "_Copy1" twins only after they have been filled from A, so those copies
        /// carry the new values. clearValues skips the lookup and blanks card A before the copies
        /// run.
        /// </summary>
        public static void FillVehicleMultiCard(Guid riskUID, Controls.PDFViewer form, bool clearValues = false)
        {
            if (form == null)
                return;

            Risk vRisk = clearValues ? null : ProxyManager.ThinDataServiceProxy.GetVehicleRisk(riskUID);

            FillVehicle(vRisk, "A", form, clearValues);

            CopyAllFields("A", "B", form);
            CopyAllFields("A", "C", form);
            CopyAllFields("A", "D", form);
            CopyAllFields("A", "A_Copy1", form);
            CopyAllFields("B", "B_Copy1", form);
            CopyAllFields("C", "C_Copy1", form);
            CopyAllFields("D", "D_Copy1", form);
        }

        /// <summary>
        /// Writes one contact into the named-insured block of cards A to D by direct writes rather
        /// than field copies; clearValues skips the lookup and blanks all four.
        /// </summary>
        public static void FillDriverMultiCard(Guid driverUID, Controls.PDFViewer form, bool clearValues = false)
        {
            if (form == null)
                return;

            ContactSummaryView driver = clearValues ? null : ProxyManager.ThinDataServiceProxy.GetContactSummary(driverUID);

            FillDriver(driver, "A", DriverFieldType.NamedInsured, form, clearValues);
            FillDriver(driver, "B", DriverFieldType.NamedInsured, form, clearValues);
            FillDriver(driver, "C", DriverFieldType.NamedInsured, form, clearValues);
            FillDriver(driver, "D", DriverFieldType.NamedInsured, form, clearValues);
        }

        /// <summary>
        /// Loads the vehicle risk unless clearing, then fills or blanks the slot.
        /// </summary>
        public static void FillVehicle(Guid riskUID, string slotLetter, Controls.PDFViewer form, bool clearValues = false)
        {
            if (form == null)
                return;

            Risk vRisk = clearValues ? null : ProxyManager.ThinDataServiceProxy.GetVehicleRisk(riskUID);

            FillVehicle(vRisk, slotLetter, form, clearValues);
        }

        /// <summary>
        /// Writes vehicle details and garaging address for the slot, or blanks them when
        /// clearValues is set, in which case risk may be null. A null risk without clearValues
        /// writes nothing.
        /// </summary>
        public static void FillVehicle(Risk risk, string slotLetter, Controls.PDFViewer form, bool clearValues=false)
        {
            if (form == null || (risk == null && !clearValues))
                return;

            Address location = null;
            // The location is looked up only when not clearing and LocationUID is set; without it
            // the address fields are written empty.
            if (!clearValues && risk.Vehicle.Risk.LocationUID != null)
                location = ProxyManager.ThinDataServiceProxy.GetAddress(risk.Vehicle.Risk.LocationUID ?? Guid.Empty);

            form.WriteToField("Vehicle_ModelYear_" + slotLetter, clearValues ? string.Empty : risk.Vehicle.Year.ToString());
            form.WriteToField("Vehicle_ManufacturersName_" + slotLetter, clearValues ? string.Empty : risk.Vehicle.Make);
            form.WriteToField("Vehicle_ModelModelName_" + slotLetter, clearValues ? string.Empty : risk.Vehicle.Model);
            // The model goes into two field names, "ModelModelName" and "ModelName".
            form.WriteToField("Vehicle_ModelName_" + slotLetter, clearValues ? string.Empty : risk.Vehicle.Model);
            form.WriteToField("Vehicle_VINIdentifier_" + slotLetter, clearValues ? string.Empty : risk.Vehicle.VIN);
            form.WriteToField("Vehicle_ProducerIdentifier_" + slotLetter, clearValues ? string.Empty : risk.Vehicle.CompanyVehicleNumber.ToString());
            form.WriteToField("Vehicle_BodyCode_" + slotLetter, clearValues ? string.Empty : risk.Vehicle.AL3BodyType);
            form.WriteToField("Vehicle_CostNewAmount_" + slotLetter, clearValues ? string.Empty : risk.Vehicle.CostNew.ToString());
            form.WriteToField("Vehicle_PhysicalAddress_LineOne_" + slotLetter, clearValues ? string.Empty : location == null ? "" : location.Street1);
            form.WriteToField("Vehicle_PhysicalAddress_CityName_" + slotLetter, clearValues ? string.Empty : location == null ? "" : location.City);
            form.WriteToField("Vehicle_PhysicalAddress_StateOrProvinceCode_" + slotLetter, clearValues ? string.Empty : location == null ? "" : location.State);
            form.WriteToField("Vehicle_PhysicalAddress_PostalCode_" + slotLetter, clearValues ? string.Empty : location == null ? "" : location.Zip);
            form.WriteToField("Vehicle_PhysicalAddress_CountyName_" + slotLetter, clearValues ? string.Empty : location == null ? "" : location.County);
        }

        public static void FillDriver(Guid driverUID, string slotLetter, DriverFieldType type, Controls.PDFViewer form, bool clearValues = false)
        {
            if (form == null)
                return;

            ContactSummaryView driver = clearValues ? null : ProxyManager.ThinDataServiceProxy.GetContactSummary(driverUID);

            FillDriver(driver, slotLetter, type, form, clearValues);
        }

        /// <summary>
        /// Writes a contact's named-insured or driver block for the slot, or blanks it when
        /// clearValues is set, in which case contact may be null. A null contact without
        /// clearValues writes nothing.
        /// </summary>
        public static void FillDriver(ContactSummaryView contact, string slotLetter, DriverFieldType type, Controls.PDFViewer form, bool clearValues = false)
        {
            if (form == null || (contact == null && !clearValues))
                return;

            switch (type)
            {
                case DriverFieldType.NamedInsured:

                    // The full name is built as in FillContact's personal line: first name, a
                    // middle initial only when present, then last name.
                    form.WriteToField("NamedInsured_FullName_" + slotLetter, clearValues ? string.Empty : contact.FirstName + (!string.IsNullOrEmpty(contact.MI) ? " " + contact.MI : string.Empty) + " " + contact.LastName);
                    form.WriteToField("NamedInsured_MailingAddress_LineOne_" + slotLetter, clearValues ? string.Empty : contact.BillingStreet1);
                    form.WriteToField("NamedInsured_MailingAddress_LineTwo_" + slotLetter, clearValues ? string.Empty : contact.BillingStreet2);
                    form.WriteToField("NamedInsured_MailingAddress_CityName_" + slotLetter, clearValues ? string.Empty : contact.BillingCity);
                    form.WriteToField("NamedInsured_MailingAddress_StateOrProvinceCode_" + slotLetter, clearValues ? string.Empty : contact.BillingState);
                    form.WriteToField("NamedInsured_MailingAddress_PostalCode_" + slotLetter, clearValues ? string.Empty : contact.BillingZip);
                    break;
                case DriverFieldType.Driver:

                    form.WriteToField("Driver_GivenName_" + slotLetter, clearValues ? string.Empty : contact.FirstName);
                    form.WriteToField("Driver_OtherGivenNameInitial_" + slotLetter, clearValues ? string.Empty : contact.MI);
                    form.WriteToField("Driver_Surname_" + slotLetter, clearValues ? string.Empty : contact.LastName);
                    form.WriteToField("Driver_MailingAddress_CityName_" + slotLetter, clearValues ? string.Empty : contact.BillingCity);
                    form.WriteToField("Driver_MailingAddress_StateOrProvinceCode_" + slotLetter, clearValues ? string.Empty : contact.BillingState);
                    form.WriteToField("Driver_MailingAddress_PostalCode_" + slotLetter, clearValues ? string.Empty : contact.BillingZip);
                    form.WriteToField("Driver_GenderCode_" + slotLetter, clearValues ? string.Empty : contact.Gender);
                    form.WriteToField("Driver_MaritalStatusCode_" + slotLetter, clearValues ? string.Empty : contact.MaritalStatusCode);
                    form.WriteToField("Driver_BirthDate_" + slotLetter, clearValues ? string.Empty : contact.FormattedDateOfBirth);
                    form.WriteToField("Driver_LicenseNumberIdentifier_" + slotLetter, clearValues ? string.Empty : contact.LicenseNumber);
                    form.WriteToField("Driver_TaxIdentifier_" + slotLetter, clearValues ? string.Empty : contact.SSN);
                    form.WriteToField("Driver_LicensedStateOrProvinceCode_" + slotLetter, clearValues ? string.Empty : contact.LicenseState);
                    form.WriteToField("Driver_HiredDate_" + slotLetter, clearValues ? string.Empty : contact.FormattedHireDate);
                    // The driver-summary fields are written only when summary data exists or when
                    // clearing; a missing AgencyDriverNumber is written as "0", and a null
                    // experience count or licence year as empty.
                    if (clearValues || contact.DriverSummaryView != null)
                    {
                        form.WriteToField("Driver_ProducerIdentifier_" + slotLetter, clearValues ? string.Empty : contact.DriverSummaryView.AgencyDriverNumber.GetValueOrDefault().ToString());
                        form.WriteToField("Driver_ExperienceYearCount_" + slotLetter, clearValues ? string.Empty : contact.DriverSummaryView.YearsCommercialExperience == null ? "" : contact.DriverSummaryView.YearsCommercialExperience.ToString());
                        form.WriteToField("Driver_YearLicensed_" + slotLetter, clearValues ? string.Empty : contact.DriverSummaryView.YearLicensed == null ? "" : contact.DriverSummaryView.YearLicensed.ToString());
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the additional interest's name and mailing address for the slot; a null interest
        /// or form writes nothing.
        /// </summary>
        public static void FillAdditionalInterest(Interest interest, string slotLetter, Controls.PDFViewer form)
        {
            if (interest == null || form == null)
                return;

            form.WriteToField("AdditionalInterest_FullName_" + slotLetter, interest.DisplayName);
            form.WriteToField("AdditionalInterest_MailingAddress_LineOne_" + slotLetter, interest.Street1);
            form.WriteToField("AdditionalInterest_MailingAddress_LineTwo_" + slotLetter, interest.Street2);
            form.WriteToField("AdditionalInterest_MailingAddress_CityName_" + slotLetter, interest.City);
            form.WriteToField("AdditionalInterest_MailingAddress_StateOrProvinceCode_" + slotLetter, interest.State);
            form.WriteToField("AdditionalInterest_MailingAddress_PostalCode_" + slotLetter, interest.Zip);
        }

        /// <summary>
        /// Fills the certificate holder block, the description-of-operations remark and the Y/N
        /// codes for every policy row. The description is the holder's own text when holder is the
        /// blank holder (compared with ==). Otherwise an empty holder text falls back to the blank
        /// holder's, and with AppendDoO set and non-empty blank text the result is blank text, a
        /// newline, then holder text: "Std" and "Site" give "Std" + Environment.NewLine + "Site".
        /// </summary>
        public static void FillHolder(Holder holder, Holder blankHolder, string slotLetter, Controls.PDFViewer form)
        {
            if (holder == null || form == null)
                return;

            string descriptionOfOps;

            //for blank holders only
            if (holder == blankHolder)
                descriptionOfOps = holder.DescriptionOfOperations;
            else
            {
                if (string.IsNullOrEmpty(holder.DescriptionOfOperations))
                    descriptionOfOps = blankHolder.DescriptionOfOperations;
                else
                {
                    if (holder.AppendDoO && !string.IsNullOrEmpty(blankHolder.DescriptionOfOperations))
                        descriptionOfOps = blankHolder.DescriptionOfOperations + Environment.NewLine + holder.DescriptionOfOperations;
                    else
                        descriptionOfOps = holder.DescriptionOfOperations;
                }
            }

            form.WriteToField("CertificateHolder_FullName_" + slotLetter, holder.Interest.DisplayName);
            form.WriteToField("CertificateHolder_MailingAddress_LineOne_" + slotLetter, holder.Interest.Street1);
            form.WriteToField("CertificateHolder_MailingAddress_LineTwo_" + slotLetter, holder.Interest.Street2);
            form.WriteToField("CertificateHolder_MailingAddress_LineThree_" + slotLetter, holder.Interest.Street3);
            form.WriteToField("CertificateHolder_MailingAddress_LineFour_" + slotLetter, holder.Interest.Street4);
            form.WriteToField("CertificateHolder_MailingAddress_CityName_" + slotLetter, holder.Interest.City);
            form.WriteToField("CertificateHolder_MailingAddress_StateOrProvinceCode_" + slotLetter, holder.Interest.State);
            form.WriteToField("CertificateHolder_MailingAddress_PostalCode_" + slotLetter, holder.Interest.Zip);
            // Fax and email go to fields without a slot suffix, so every slot shares them and the
            // last holder filled wins.
            form.WriteToField("HolderFax", holder.Interest.FaxNumber);
            form.WriteToField("HolderEmail", holder.Interest.Email);

            // The same interest also fills the slot's additional-interest fields.
            FillAdditionalInterest(holder.Interest, slotLetter, form);

            form.WriteToField("CertificateOfLiabilityInsurance_ACORDForm_RemarkText_" + slotLetter, descriptionOfOps);
            // The same text goes into both the liability and the property remark fields.
            form.WriteToField("EvidenceOfProperty_RemarkText_" + slotLetter, descriptionOfOps);

            // Codes for slots A to F are always written, each blank unless that slot's plain
            // policy number field has text; Fill25Holder then writes the form 25 field names.
            form.WriteToField("CertificateOfInsurance_AdditionalInsuredCode_A", GetYesNoCodeFromBasicPolicyNumber(holder.IsAdditionalInsuredA, "A", form));
            form.WriteToField("Policy_SubrogationWaivedCode_A", GetYesNoCodeFromBasicPolicyNumber(holder.IsSubrogationWaivedA, "A", form));
            form.WriteToField("CertificateOfInsurance_AdditionalInsuredCode_B", GetYesNoCodeFromBasicPolicyNumber(holder.IsAdditionalInsuredB, "B", form));
            form.WriteToField("Policy_SubrogationWaivedCode_B", GetYesNoCodeFromBasicPolicyNumber(holder.IsSubrogationWaivedB, "B", form));
            form.WriteToField("CertificateOfInsurance_AdditionalInsuredCode_C", GetYesNoCodeFromBasicPolicyNumber(holder.IsAdditionalInsuredC, "C", form));
            form.WriteToField("Policy_SubrogationWaivedCode_C", GetYesNoCodeFromBasicPolicyNumber(holder.IsSubrogationWaivedC, "C", form));
            form.WriteToField("CertificateOfInsurance_AdditionalInsuredCode_D", GetYesNoCodeFromBasicPolicyNumber(holder.IsAdditionalInsuredD, "D", form));
            form.WriteToField("Policy_SubrogationWaivedCode_D", GetYesNoCodeFromBasicPolicyNumber(holder.IsSubrogationWaivedD, "D", form));
            form.WriteToField("CertificateOfInsurance_AdditionalInsuredeCode_E", GetYesNoCodeFromBasicPolicyNumber(holder.IsAdditionalInsuredE, "E", form));
            form.WriteToField("Policy_SubrogationWaivedCode_E", GetYesNoCodeFromBasicPolicyNumber(holder.IsSubrogationWaivedE, "E", form));
            form.WriteToField("CertificateOfInsurance_AdditionalInsuredCode_F", GetYesNoCodeFromBasicPolicyNumber(holder.IsAdditionalInsuredF, "F", form));
            form.WriteToField("Policy_SubrogationWaivedCode_F", GetYesNoCodeFromBasicPolicyNumber(holder.IsSubrogationWaivedF, "F", form));

            Fill25Holder(holder, form);
        }

        /// <summary>
        /// Empties the slot's policy number and dates, its multi-policy row when the setup has one,
        /// its writing company fields and its insurer letter code. FillPolicy calls this first so a
        /// newly chosen policy starts from a blank slot. A null policy or form does nothing.
        /// </summary>
        public static void ClearPolicy(AcordFormPolicy acordPolicy, Controls.PDFViewer form)
        {
            if (acordPolicy == null || form == null)
                return;

            form.WriteToField("Policy_PolicyNumberIdentifier_" + acordPolicy.SlotLetterWithExtension, string.Empty);
            form.WriteToField("Policy_EffectiveDate_" + acordPolicy.SlotLetterWithExtension, string.Empty);
            form.WriteToField("Policy_ExpirationDate_" + acordPolicy.SlotLetterWithExtension, string.Empty);

            // A missing AcordForm or AcordEdition skips the multi-policy clear.
            if (acordPolicy.AcordForm != null && acordPolicy.AcordForm.AcordEdition != null && acordPolicy.AcordForm.AcordEdition.AcordFormSetup != null && acordPolicy.AcordForm.AcordEdition.AcordFormSetup.HasMultiplePolicies)
                FillMultiPolicy(acordPolicy, null, form, true);

            // Both helpers reuse the slot letter with extension or the form-number table, so they
            // empty the same fields the fill methods target.
            ClearWritingCompany(acordPolicy, form);
            ClearInsurerLetterCodes(acordPolicy, form);
        }

        /// <summary>
        /// Empties the insurer name, NAIC code and mailing address fields under the slot letter
        /// with extension.
        /// </summary>
        public static void ClearWritingCompany(AcordFormPolicy acordPolicy, Controls.PDFViewer form)
        {
            form.WriteToField("Insurer_FullName_" + acordPolicy.SlotLetterWithExtension, string.Empty);
            form.WriteToField("Insurer_NAICCode_" + acordPolicy.SlotLetterWithExtension, string.Empty);
            form.WriteToField("Insurer_MailingAddress_AddressLineOne_" + acordPolicy.SlotLetterWithExtension, string.Empty);
            form.WriteToField("Insurer_MailingAddress_AddressLineTwo_" + acordPolicy.SlotLetterWithExtension, string.Empty);
            form.WriteToField("Insurer_MailingAddress_CityName_" + acordPolicy.SlotLetterWithExtension, string.Empty);
            form.WriteToField("Insurer_MailingAddress_StateOrProvinceCode_" + acordPolicy.SlotLetterWithExtension, string.Empty);
            form.WriteToField("Insurer_MailingAddress_PostalCode_" + acordPolicy.SlotLetterWithExtension, string.Empty);
        }

        /// <summary>
        /// Reuses FillInsurerLetterCode with clear set, so the same form-number table picks the
        /// field to empty.
        /// </summary>
        public static void ClearInsurerLetterCodes(AcordFormPolicy acordPolicy, Controls.PDFViewer form)
        {
            FillInsurerLetterCode(acordPolicy, form, true);
        }

        /// <summary>
        /// Splits the code list on commas, with no trimming, and tries each code in order against
        /// the same elements; e.g. "PDGNA,GENAG" makes two lookups, and the last one that yields a
        /// value is what the field keeps.
        /// </summary>
        public static void FillFieldWithElement(string eLabelName, string eLabelCounter, string al3MatchElement, string al3ValueElement, string commaDelimitedCodesToMatch, AL3Transaction transaction, Controls.PDFViewer form)
        {
            foreach (string codeToMatch in commaDelimitedCodesToMatch.Split(','))
            {
                FillFieldWithElementByCode(eLabelName, eLabelCounter, al3MatchElement, al3ValueElement, codeToMatch, transaction, form);
            }
        }

        /// <summary>
        /// Finds the first AL3 group of the transaction whose match element equals codeToMatch and
        /// writes its formatted value element to field eLabelName + "_" + eLabelCounter. Element
        /// ids are six characters: "5CVG04" gives group "5CVG" and element "04". Only the match id
        /// supplies the group; the value id contributes just its last two characters. Shorter ids
        /// make Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static void FillFieldWithElementByCode(string eLabelName, string eLabelCounter, string al3MatchElement, string al3ValueElement, string codeToMatch, AL3Transaction transaction, Controls.PDFViewer form)
        {
            string group = al3MatchElement.Substring(0, 4);
            string mElement = al3MatchElement.Substring(4, 2);
            string vElement = al3ValueElement.Substring(4, 2);

            // With no group of that code in the transaction, the method ends without fetching the
            // element layout.
            List<AL3Group> groups = transaction.AL3Groups.Where(g => g.AL3GroupCode == group).ToList();

            if (groups.Any())
            {
                // The layout gives each element's start and length inside a group's raw AL3 text;
                // the match element is sliced out of each group with it and compared with
                // codeToMatch.
                List<AL3Element> elements = ProxyManager.ThinDataServiceProxy.GetAL3Elements(group);

                AL3Element codeElement = elements.FirstOrDefault(e => e.Element == mElement);
                AL3Element valueElement = elements.FirstOrDefault(e => e.Element == vElement);

                // Without a definition for the match element nothing is written.
                if (codeElement == null)
                    return;

                // Only the first matching group is used; later groups with the same code are
                // ignored.
                var matchGroup = groups.Select(m => new { m, e = AL3FormattingMethods.GetGenericElement(m.AL3, codeElement.Start, codeElement.Length) }).Where(a => a.e == codeToMatch).Select(a => a.m).FirstOrDefault();

                if (matchGroup == null)
                    return;

                // FormatElement gets the whole group and the value element definition, which
                // FirstOrDefault leaves null when the layout lacks that element.
                string r = AL3FormattingMethods.FormatElement(matchGroup, valueElement);

                // An empty formatted value leaves the field as it was, so a later call for the
                // same field replaces it only with a non-empty value.
                if (!string.IsNullOrEmpty(r))
                    form.WriteToField(string.Format("{0}_{1}", eLabelName, eLabelCounter), r);
            }
        }

        /// <summary>
        /// Appends text to the slot A liability remark field after a CR LF; the line break is added
        /// whatever the field currently holds, including when it is empty.
        /// </summary>
        public static void FillDescriptionOfOperations(string descriptionOfOperations, Controls.PDFViewer form)
        {
            string dooField1 = "CertificateOfLiabilityInsurance_ACORDForm_RemarkText_A";

            string currentDoo = form.ReadFromField("CertificateOfLiabilityInsurance_ACORDForm_RemarkText_A");

            form.WriteToField(dooField1, currentDoo + "\r\n" + descriptionOfOperations);
        }
    }
}
