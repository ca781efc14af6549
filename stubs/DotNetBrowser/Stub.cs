// Stand-in for DotNetBrowser (not served): see README.
namespace DotNetBrowser { }
