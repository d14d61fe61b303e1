// A namespace that UpdateManager imports (using line) without naming anything in it yet.
namespace SoldeLin.Core.Shared.Views { }
