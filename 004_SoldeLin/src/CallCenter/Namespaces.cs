// A namespace that CallCenterLinesForm imports (using line) without naming anything in it yet.
namespace SoldeLin.CallCenter.Managers { }
