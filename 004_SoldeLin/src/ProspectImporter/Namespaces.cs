// Namespaces the prospect importer imports that hold nothing it uses.
namespace SoldeLin.Agencies { }
