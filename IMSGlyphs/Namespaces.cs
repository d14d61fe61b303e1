// A namespace of this library that a file of the program imports (using line) without naming
// anything in it yet.
namespace IMSGlyphs.Common { }
