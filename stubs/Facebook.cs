// Stand-in for Facebook's SDK for Unity: its namespace, named only by `using`, with no types in it.
namespace Facebook.Unity { }
