using System;
using System.Collections.Generic;
using System.Text;
using ReportEntities;
using ReportEntities.Reports;

namespace Reports.Filters.Classes
{
    /// <summary>
    /// One building block of a simple filter (text, yes/no, list, date range, number range,
    /// additional fields): it writes its own SQL condition and English text, and reads them back.
    /// </summary>
    public interface IBaseFilterControl
    {
        event EventHandler EnterKeyPress;

        event EventHandler ContentChanged;

        bool ContentExists { get; }

        void ResetValues();

        bool ValidateControl();

        void GenerateSql(StringBuilder sqlBuilder, List<ParameterItem> listParameters, int parameterStartNumber, bool negative, List<string> linkTables = null, List<string> alternateKeyfields = null);

        void GenerateEnglish(StringBuilder englishBuilder, bool negative, List<string> alternateKeyfields = null);

        void ParseSQL(string sqlString, List<ParameterItem> listParameters);

        void SetRequiredField(List<ReportRequiredField> requiredFields);

        ReportRequiredField GetRequiredField();
    }
}
