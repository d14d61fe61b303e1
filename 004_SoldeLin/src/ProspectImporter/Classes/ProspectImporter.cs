/*
 * Turns raw imported prospect rows into contact entities and describes how an import run and its
 * column mapping are stored. SetByIndexer lets a caller fill an ImportContactBlock by property
 * name, and CreateContact then normalizes those values into a caller-supplied Contact with phone,
 * email and website child records. BaseBlock supplies the shared trimming, truncating and casing
 * helpers. ProspectImportData and ProspectImportTemplate each serialize their column mapping
 * collection to XML when GetEntity builds the persisted entity.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace SoldeLin.ProspectImporter.Classes
{
    /// <summary>
    /// Button column for a DataGridView whose cells come from DataGridViewDisableButtonCell and
    /// whose header text is blank.
    /// </summary>
    public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            // The grid clones CellTemplate for every new cell in this column, so each cell is a
            // DataGridViewDisableButtonCell.
            this.CellTemplate = new DataGridViewDisableButtonCell();
            this.HeaderText = String.Empty;
        }
    }

    /// <summary>
    /// Base for import rows: reflection-based property access by name plus string helpers used when
    /// the row becomes an entity.
    /// </summary>
    public class BaseBlock
    {
        public object GetByIndexer(string name)
        {
            // GetProperty matches only a public property with this exact case-sensitive name on
            // the runtime type.
            var prop = this.GetType().GetProperty(name);

            if (prop != null)
            {
                return prop.GetValue(this, null);
            }

            // An unknown name also returns null, so the caller cannot tell a missing property from
            // one holding null.
            return null;
        }

        public void SetByIndexer(string name, object value)
        {
            var prop = this.GetType().GetProperty(name);

            // Null and DBNull are skipped, so the property keeps its previous value, and an
            // unknown name is silently ignored.
            if (prop != null && value != null && value != DBNull.Value)
            {
                if (prop.PropertyType == typeof(String))
                {
                    // String properties get ToString(), so a numeric cell such as 5551234 is
                    // stored as "5551234".
                    prop.SetValue(this, value.ToString(), null);
                }
                else
                {
                    // Non-string properties get the raw value, which must already be assignable to
                    // the property type (for ActiveStatus, a bool), or reflection throws.
                    prop.SetValue(this, value, null);
                }
            }
        }

        /// <summary>
        /// It will removed any leading/trailing spaces and it will then truncate the string if it is too long
        /// </summary>
        /// <param name="stringToBeProcessed"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        protected string ProcessStringWithLimitedLength(string stringToBeProcessed, int length)
        {
            // Null and whitespace-only input come back unchanged, not trimmed, so "   " stays "
            // ".
            if (String.IsNullOrWhiteSpace(stringToBeProcessed))
                return stringToBeProcessed;

            stringToBeProcessed = stringToBeProcessed.Trim();

            // The length applies after trimming, and the cut result is trimmed again: "Ann Lee"
            // with length 4 becomes "Ann " and then "Ann".
            if (stringToBeProcessed.Length > length)
                return stringToBeProcessed.Substring(0, length).Trim();

            return stringToBeProcessed;
        }

        /// <summary>
        /// Converts the first characters of each string to upper case
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected string ToTitleCase(string value)
        {
            if (String.IsNullOrWhiteSpace(value))
                return String.Empty;

            // Lowering first matters because TextInfo.ToTitleCase leaves all-uppercase words
            // alone, so "MCDONALD" only becomes "Mcdonald" this way.
            string lowerValue = value.ToLower();
            // Casing rules follow the current thread culture, so output can differ between
            // machines.
            TextInfo textInfo = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo;
            return textInfo.ToTitleCase(lowerValue);           
        }

        /// <summary>
        /// Removed all non digit characters from the list of original values and returns 
        /// the re-contstucted string
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        protected string RemoveNonDigitValues(string original)
        {
            if (String.IsNullOrWhiteSpace(original))
                return String.Empty;

            StringBuilder sb = new StringBuilder();

            // Char.IsDigit keeps any Unicode decimal digit; "(555) 123-4567" becomes "5551234567".
            foreach (char c in original)
            {
                if (Char.IsDigit(c))
                    sb.Append(c);
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// One imported contact row, filled by name through SetByIndexer and then turned into a Contact
    /// by CreateContact.
    /// </summary>
    public class ImportContactBlock : BaseBlock
    {
        /// <summary>
        /// Placeholder texts: CreateDisplayName treats first and last names equal to these as
        /// empty, and returns NO_DISPLAY_NAME when no name or company is usable.
        /// </summary>
        const string NO_DISPLAY_NAME = "Missing Display Name";
        const string NO_FIRST_NAME = "No First Name";
        const string NO_LAST_NAME = "No Last Name";

        public bool ActiveStatus { get; set; }
        public string Prefix { get; set; }
        public string FirstName { get; set; }
        public string MI { get; set; }
        public string LastName { get; set; }
        public string Suffix { get; set; }
        public string CompanyName { get; set; }

        public string DisplayName { get; set; }
        public string BusinessPhone { get; set; }
        public string FaxPhone { get; set; }
        public string MobilePhone { get; set; }
        public string ResidentialPhone { get; set; }
        public string EmailAddress { get; set; }
        public string Website { get; set; }

        /// <summary>
        /// The contact's PhoneNumbers, EmailAddresses and Websites collections must already exist.
        /// Each call assigns a new UID.
        /// </summary>
        public void CreateContact(Entities.MainEntity mainEntity, Entities.Contact contact)
        {
            contact.UID = Guid.NewGuid();
            contact.EntityUID = mainEntity.UID;
            contact.Active = ActiveStatus;

            // A null field leaves the contact's existing value. Trim after processing turns a
            // whitespace-only value into an empty string.
            if (this.Prefix != null)
                contact.Prefix = ProcessStringWithLimitedLength(this.Prefix, 10).Trim();
            if (this.FirstName != null)
                contact.FirstName = ToTitleCase(ProcessStringWithLimitedLength(this.FirstName, 50)).Trim();
            if (this.MI != null)
                contact.MI = ProcessStringWithLimitedLength(this.MI, 1).ToUpper().Trim();
            if (this.LastName != null)
                contact.LastName = ToTitleCase(ProcessStringWithLimitedLength(this.LastName, 50)).Trim();
            if (this.Suffix != null)
                contact.Suffix = ProcessStringWithLimitedLength(this.Suffix, 10).Trim();
            if (this.CompanyName != null)
                contact.CompanyName = ToTitleCase(ProcessStringWithLimitedLength(this.CompanyName, 100).Trim());

            // A supplied display name is only trimmed and cut to 100 characters, without title
            // casing.
            if (!String.IsNullOrWhiteSpace(this.DisplayName))
                contact.DisplayName = ProcessStringWithLimitedLength(this.DisplayName,100);
            else
                contact.DisplayName = ProcessStringWithLimitedLength(ToTitleCase(CreateDisplayName()).Trim(), 100);

            // Sequence numbers count only the phones that are present, in the order B, R, M, F. A
            // row with only mobile and fax numbers gets M=1 and F=2.
            int phoneSequence = 1;

            // Add Busines Phone               
            if (!String.IsNullOrWhiteSpace(this.BusinessPhone))
            {
                // AddPhone returns the child record's UID, so the contact's phone field points at
                // the PhoneNumber it added.
                contact.BusinessPhone = AddPhone(contact, this.BusinessPhone, "B", phoneSequence++);
            }

            // Add Residential Phone
            if (!String.IsNullOrWhiteSpace(this.ResidentialPhone))
            {
                contact.ResidentialPhone = AddPhone(contact, this.ResidentialPhone, "R", phoneSequence++);
            }

            // Add Mobile Phone
            if (!String.IsNullOrWhiteSpace(this.MobilePhone))
            {
                contact.MobilePhone = AddPhone(contact, this.MobilePhone, "M", phoneSequence++);
            }

            // Add Fax Phone
            if (!String.IsNullOrWhiteSpace(this.FaxPhone))
            {
                contact.FaxPhone = AddPhone(contact, this.FaxPhone, "F", phoneSequence++);
            }

            // Add Email Address
            if (!String.IsNullOrWhiteSpace(this.EmailAddress))
            {
                // Create a email Address
                Entities.EmailAddress email = new Entities.EmailAddress
                {
                    UID = Guid.NewGuid(),
                    SequenceNumber = 1,
                    Email = ProcessStringWithLimitedLength(this.EmailAddress, 100),
                    EmailType = (String.IsNullOrWhiteSpace(this.CompanyName))?"P":"B",
                };

                // A row yields at most one email, always with sequence 1. Its type is "P" when
                // there is no company name and "B" otherwise.
                contact.EmailAddresses.Add(email);

                contact.EmailAddress = email.UID;
            }

            // Add website
            if (!String.IsNullOrWhiteSpace(this.Website))
            {
                Entities.Website web = new Entities.Website
                {
                    UID = Guid.NewGuid(),
                    Website1 = this.Website,
                    SequenceNumber = 1,
                };

                contact.Website = web.UID;
                contact.Websites.Add(web);
            }
        }

        /// <summary>
        /// Adds a PhoneNumber to the contact and returns its UID. The number is trimmed and cut to
        /// 20 characters but keeps any punctuation.
        /// </summary>
        private Guid AddPhone(Entities.Contact contact, string number, string type, int sequence)
        {
            // Create the phone number
            Entities.PhoneNumber phone = new Entities.PhoneNumber
            {
                UID = Guid.NewGuid(),
                PhoneNumber1 = ProcessStringWithLimitedLength(number, 20),
                SequenceNumber = sequence,
                PhoneType = type
            };

            contact.PhoneNumbers.Add(phone);

            return phone.UID;
        }

        private string CreateDisplayName()
        {
            // Decide which has priority
            bool displayCompanyFirst = String.IsNullOrWhiteSpace(CompanyName);
            // Builds "Last, First M. - Suffix" from the parts that are present, or falls back to
            // the company name.
            string displayName = string.Empty;

            // Cleanup names
            if (this.FirstName == NO_FIRST_NAME)
                this.FirstName = string.Empty;

            // This appends to the block's own MI, so a second call would add another period.
            if (!String.IsNullOrWhiteSpace(this.MI))
                this.MI += ".";

            if (this.LastName == NO_LAST_NAME)
                this.LastName = string.Empty;

            // Example: LastName "smith", FirstName "john", MI "a", Suffix "Jr" build "smith, john
            // a. - Jr", which is title-cased later to "Smith, John A. - Jr".
            if (!String.IsNullOrWhiteSpace(this.LastName))
                displayName = String.Format("{0}, ", this.LastName);

            if (!String.IsNullOrWhiteSpace(this.FirstName))
                displayName += String.Format("{0} ", this.FirstName);

            if (!String.IsNullOrWhiteSpace(this.MI))
                displayName += String.Format("{0} ", this.MI);

            if (!String.IsNullOrWhiteSpace(this.Suffix))
                displayName += String.Format("- {0}", this.Suffix);

            // Carets become spaces, and a last-name-only value loses its separator: "smith, "
            // becomes "smith".
            displayName = displayName.Replace('^', ' ').Trim().TrimEnd(',').Trim();

            if (String.IsNullOrWhiteSpace(displayName) && String.IsNullOrWhiteSpace(this.CompanyName))
                return NO_DISPLAY_NAME;
            else
            {
                // Taken together, the two branches return a non-blank CompanyName first. The
                // person name is used only when there is no company.
                if (displayCompanyFirst == true)
                {
                    if (!String.IsNullOrWhiteSpace(displayName))
                        return ProcessStringWithLimitedLength(this.ToTitleCase(displayName), 100);
                    else if (!String.IsNullOrWhiteSpace(this.CompanyName))
                        return ProcessStringWithLimitedLength(this.ToTitleCase(this.CompanyName), 100);
                }
                else
                {
                    if (!String.IsNullOrWhiteSpace(this.CompanyName))
                        return ProcessStringWithLimitedLength(this.ToTitleCase(this.CompanyName), 100);
                    else if (!String.IsNullOrWhiteSpace(displayName))
                        return ProcessStringWithLimitedLength(this.ToTitleCase(displayName), 100);
                }
            }

            return NO_DISPLAY_NAME;
        }
    };

    public class ProspectComboBoxClass
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Settings and file contents of one import run. Each new instance gets a fresh UID.
    /// </summary>
    public class ProspectImportData
    {
        public Guid UID { get; set; }
        public Guid UserUID { get; set; }

        public byte[] FileData { get; set; }
        public ProspectImporterColumnMappingCollection ColumnMapping { get; set; }
        public DateTime ImportRan { get; set; }
        public bool IsCompleted { get; set; }

        public Guid CSR { get; set; }
        public Guid Producer { get; set; }
        public Guid AgnecyLocation { get; set; }

        public string TemplateUID { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public DateTime FileCreateDate { get; set; }
        public bool ReplaceColumns { get; set; }
        public bool FirstRowColumns { get; set; }

        public ProspectImportData()
        {
            this.UID = Guid.NewGuid();
        }

        public Entities.ProspectImport.ProspectImport GetEntity()
        {
            // The mapping is stored as XML text. A non-blank TemplateUID must be valid GUID text,
            // or Guid.Parse throws. A blank one becomes Guid.Empty. CreateDate is taken at each
            // call.
            return new Entities.ProspectImport.ProspectImport
                {
                    UID = this.UID,
                    UserUID = this.UserUID,
                    AgnecyLocation = this.AgnecyLocation,
                    ColumnMapping = Common.Methods.SerializeObjectToXML(this.ColumnMapping),
                    CSR = this.CSR,
                    FileData = this.FileData,
                    ImportRunDateTime = this.ImportRan,
                    IsComplete = this.IsCompleted,
                    Producer = this.Producer,
                    TemplateUID = String.IsNullOrWhiteSpace(this.TemplateUID) ? Guid.Empty : Guid.Parse(this.TemplateUID),
                    FileName = this.FileName,
                    CreateDate = DateTime.Now,
                    FileCreateDate = this.FileCreateDate,
                    FilePath = this.FilePath,
                    ReplaceColumns = this.ReplaceColumns,
                    FirstRowColumns = this.FirstRowColumns
                };
        }       
    }

    /// <summary>
    /// Ordered list of source-to-target column pairs. The constructor creates the list, so Add
    /// works immediately. Duplicate source columns are not checked.
    /// </summary>
    public class ProspectImporterColumnMappingCollection
    {
        public List<ProspectImporterColumnMapping> Mappings { get; set; }

        public ProspectImporterColumnMappingCollection()
        {
            this.Mappings = new List<ProspectImporterColumnMapping>();
        }

        public void Add(string originalCol, string imsCol)
        {
            // This overload stores an empty format string rather than null.
            this.Mappings.Add(
                new ProspectImporterColumnMapping()
                {
                    OriginalColumn = originalCol,
                    IMSColumn = imsCol,
                    ColumnFormat = ""
                });
        }

        public void Add(string originalCol, string imsCol, string format)
        {
            this.Mappings.Add(
                new ProspectImporterColumnMapping()
                {
                    OriginalColumn = originalCol,
                    IMSColumn = imsCol,
                    ColumnFormat = format
                });
        }
    }

    /// <summary>
    /// One source column from the imported file paired with its target column and an optional
    /// format string.
    /// </summary>
    public class ProspectImporterColumnMapping
    {
        public string OriginalColumn { get; set; }
        public string IMSColumn { get; set; }
        public string ColumnFormat { get; set; }
    }

    public class ProspectImportTemplateCollection
    {
        /// <summary>
        /// The list is not created by a constructor, so it stays null until assigned.
        /// </summary>
        public List<ProspectImportTemplate> Templets { get; set; }
    }

    public class ProspectImportTemplate
    {
        public Guid UID { get; set; }
        public string Description { get; set; }
        public ProspectImporterColumnMappingCollection Mapping { get; set; }

        public ProspectImportTemplate()
        {
            this.UID = Guid.NewGuid();
        }

        /// <summary>
        /// The mapping is serialized to XML here, in the same way as in
        /// ProspectImportData.GetEntity.
        /// </summary>
        public Entities.ProspectImport.ProspectImportTemplate GetEntity()
        {
            return new Entities.ProspectImport.ProspectImportTemplate
            {
                UID = this.UID,
                ColumnMapping = Common.Methods.SerializeObjectToXML(this.Mapping),
                Description = this.Description
            };
        }
    }
}
