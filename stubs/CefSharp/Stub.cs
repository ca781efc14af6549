// Stand-in for CefSharp (not served): see README.
namespace CefSharp { }
