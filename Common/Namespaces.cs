// Namespaces of this library that files of the program import (using lines) without naming
// anything in them yet.
namespace Common.DataHelpers { }
namespace Common.Media { }
namespace Common.Interfaces.Users { }
namespace Common.Model.Customers { }
namespace Common.Model.ActionPlan.TypeAheads { }
namespace Common.Static_Helper_Classes { }
