#pragma warning disable 219 // Disable compiler warnings about variables declared but not used in THIS file.

namespace Dalsavik.Libraries.Presentation {
}
