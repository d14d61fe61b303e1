// Namespaces that ReportMainForm imports (using lines) without naming anything in them.
namespace Reports.Filters.Constants { }
namespace Reports.Filters.ControlSet { }
namespace Reports.Filters.ControlSet.Fields { }
namespace Reports.Filters.ControlSet.Sections { }
namespace Reports.Shared.Templates { }
