// Namespaces that NoteEditForm imports (using lines) without naming anything in them yet.
namespace SoldeLin.DataManager { }
namespace SoldeLin.Shared { }
namespace IMSLib { }
namespace LinkToMyAgent.Classes { }
namespace AdminLib.System.Shared.Data { }
