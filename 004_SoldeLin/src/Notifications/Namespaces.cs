// A namespace of the program that files import (using lines) without naming anything in it yet.
namespace SoldeLin.Notifications { }
